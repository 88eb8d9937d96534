/*
 * Runs small systems through the full supervisor and compares the whole console output. The first
 * puts mock user and driver components around the passive controller. Its exploration branches on
 * the driver's two natives, 102 and 103: one scenario cycles back to a state it has already seen,
 * and the other joins it. The second puts foreign user and driver classes around the threaded
 * controller. It checks that the start callback arrives during the run phase, before the single
 * scenario, and that the foreign components appear in the trace.
 */
using System.IO;
using System.Linq;
using Foreign;
using TsmRTE;
using Xunit;

namespace Tism.Tests
{
  public class CompositionTests
  {
    [Fact]
    public void MocksAroundThePassiveControllerComeBackToTheFirstState()
    {
      Com_0130_0013 oUser = new Com_0130_0013(null, "User5");
      Com_0003_0004 oCtlr = new Com_0003_0004(null, "CtlrComp");
      Com_0122_0007 oDriver = new Com_0122_0007(null, "Driver3");
      Composition oSystem = new Composition(oUser, oCtlr, oDriver)
        .Wire(oUser, "d_rp_User", oCtlr, "d_pp_User")
        .Wire(oCtlr, "d_rp_Driver", oDriver, "d_pp_Driver");

      string sOut = oSystem.Run();

      Assert.Equal(
        "Scenario 0 (parent -1) ends in Cycle\n" +
        "  0 NATIVE  -70 ( User5 > InsCtlrClient )\n" +
        "  1 NATIVE  102 ( Driver3 > InsDriverServer )\n" +
        "  2 CB_MSG\n" +
        "  3 CB_MSG\n" +
        "Scenario 1 (parent 0) ends in Join 0 after 5 records, 3 calls\n" +
        "  0 NATIVE  -70 ( User5 > InsCtlrClient )\n" +
        "  1 NATIVE  103 ( Driver3 > InsDriverServer )\n" +
        "Never visited:\n" +
        "Max queue sizes (external, internal, thread):\n" +
        "  0    1  Tism1_CB\n", sOut);
    }

    [Fact]
    public void ForeignUserStartsTheThreadedControllerInTheRunPhase()
    {
      Com_0003_0017 oCtlr = new Com_0003_0017(null, "ThrCtlrComp");
      DriverForeign oDriver = new DriverForeign(null, "DriverForeign");
      UserForeign oUser = new UserForeign(null, "UserForeign");
      Composition oSystem = new Composition(oCtlr, oDriver, oUser)
        .Wire(oUser, "d_rp_User", oCtlr, "d_pp_User")
        .Wire(oCtlr, "d_rp_Driver", oDriver, "d_pp_Driver");

      string sOut = oSystem.Run();

      // CbStarted reaches UserClass on the controller's thread before TsmRun returns and the
      // exploration starts from a controller back in Idle.
      Assert.Equal(
        "CbStarted\n" +
        "Scenario 0 (parent -1) ends in End\n" +
        "Never visited:\n" +
        "Max queue sizes (external, internal, thread):\n" +
        "  0    0  Tism1_CB\n" +
        "  1    0  Tism2_ThrCtlrComp\n", sOut);
      Assert.Equal(new string[] { "Comp,( DriverForeign )", "Comp,( UserForeign )" },
        File.ReadAllLines("Tism.seq").Skip(3).Take(2));
    }
  }
}
