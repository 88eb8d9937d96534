/*
 * Checks how the exploration branches, fails and abandons. The first runs the whole program and
 * expects two scenarios that split at the callback thread's rendezvous release and both end in
 * Abandon. The second wires threaded components partly or not at all. A handler that fails after
 * Ready lets its caller go on to End, while one that fails before Ready leaves it in Deadlock.
 * Flood and the last test check that a queue pushed past its limit logs a QO step and holds at
 * most the limit.
 */
using Foreign;
using TsmRTE;
using Xunit;

namespace Tism.Tests
{
  public class ExplorationTests
  {
    [Fact]
    public void XmiScenariosBranchOnTheCallbackRendezVousAndEndInAbandon()
    {
      string sOut = Composition.Console(() => Program.Main());

      Assert.StartsWith(
        "Scenario 0 (parent -1) ends in Abandon\n" +
        "  0 NATIVE  -70 ( Xmi > ThreadedExecEnv5 > ThrUser5 > InsCtlrClient )\n" +
        "  1 MSG Tism3_ThrCtlr5\n" +
        "  2 MSG Tism2_ThrDriver5\n" +
        "  3 RV2 Tism3_ThrCtlr5\n" +
        "  4 CB_RV2\n" +
        "  5 MSG Tism3_ThrCtlr5\n" +
        "Scenario 1 (parent 0) ends in Abandon\n" +
        "  0 NATIVE  -70 ( Xmi > ThreadedExecEnv5 > ThrUser5 > InsCtlrClient )\n" +
        "  1 MSG Tism3_ThrCtlr5\n" +
        "  2 MSG Tism2_ThrDriver5\n" +
        "  3 RV2 Tism3_ThrCtlr5\n" +
        "  4 MSG Tism3_ThrCtlr5\n" +
        "Never visited:\n" +
        "  ( CtlrClientPsm >> Starting ) => ( CtlrClientPsm >> Idle ) : CbStarted\n" +
        "Max queue sizes (external, internal, thread):\n" +
        "  0    1  Tism1_CB\n", sOut);
    }

    [Fact]
    public void HandlerThatFailsReleasesItsCallerOnlyWhenItHadAnswered()
    {
      // With the driver listed before the controller, the log names them Tism2_ThrDriver5 and
      // Tism3_ThrCtlr5; in the second system the controller becomes Tism2_ThrCtlr5.
      Com_0138_0017 oUser = new Com_0138_0017(null, "ThrUser5");
      Com_0003_0017 oCtlr = new Com_0003_0017(null, "ThrCtlr5");
      Com_0035_0048 oDriver = new Com_0035_0048(null, "ThrDriver5");
      // The driver's callback port stays unwired, so its Begin fails after Ready.
      Composition oSystem = new Composition(oUser, oDriver, oCtlr)
        .Wire(oUser, "d_rp_User", oCtlr, "d_pp_User")
        .Assemble(oCtlr, "d_rp_Driver", oDriver, "d_pp_Driver");

      string sOut = oSystem.Run();

      Assert.StartsWith(
        "Exception @Q: NullReferenceException: Object reference not set to an instance of an object\n" +
        "Scenario 0 (parent -1) ends in End\n" +
        "  0 NATIVE  -70 ( ThrUser5 > InsCtlrClient )\n" +
        "  1 MSG Tism3_ThrCtlr5\n" +
        "  2 MSG Tism2_ThrDriver5\n" +
        "  3 RV2 Tism3_ThrCtlr5\n" +
        "  4 CB_RV2\n" +
        "Never visited:\n", sOut);

      oUser = new Com_0138_0017(null, "ThrUser5");
      oCtlr = new Com_0003_0017(null, "ThrCtlr5");
      // Without a driver the controller's Start fails before Ready: its caller is left waiting.
      oSystem = new Composition(oUser, oCtlr).Wire(oUser, "d_rp_User", oCtlr, "d_pp_User");

      sOut = oSystem.Run();

      Assert.StartsWith(
        "Exception @Q: NullReferenceException: Object reference not set to an instance of an object\n" +
        "Scenario 0 (parent -1) ends in Deadlock\n" +
        "  0 NATIVE  -70 ( ThrUser5 > InsCtlrClient )\n" +
        "  1 MSG Tism2_ThrCtlr5\n" +
        "Never visited:\n", sOut);
    }

    /// <summary>
    /// Its native puts one message more than the limit on the callback thread's queue; handling
    /// one of them abandons the scenario.
    /// </summary>
    private class Flood : TsmClass
    {
      /// <summary>
      /// The queue passed to TsmConnect.
      /// </summary>
      private TsmIntQueue mQueue;
      private int[] aNatives = new int[] { 1 };

      public Flood()
      {
        TsmName = "Flood";
        oFsms = new TsmFsm[0];
      }
      public override void TsmConnect(object oObject)
      {
        mQueue = (TsmIntQueue)oObject;
      }
      public override void TsmPrepare(object oObject)
      {
        // Native 1 is enabled at prepare, so it is the first step the exploration sees.
        TsmSupervisor.NativeEntry(this, aNatives);
      }
      public override void ExecuteTrigger(TsmTrigger oTrigger)
      {
        // Any trigger not from the native port is one of the flooded messages, and handling it
        // abandons the scenario.
        if (NativePortId != oTrigger.PortId)
        {
          TsmSupervisor.Abandon();
          return;
        }
        // The native is removed first, so it is offered only once.
        TsmSupervisor.NativeExit(this, aNatives);
        // i runs from 0 to MaxQueueSize, which makes 1001 puts, one past the limit of 1000.
        for (int i = 0; i <= TsmSupervisor.MaxQueueSize; i++)
          mQueue.Put(new TsmEnvelope(this, new TsmTrigger(2)));
      }
    }

    [Fact]
    public void QueuePastTheLimitDropsTheMessageAndRecordsQO()
    {
      Composition oSystem = new Composition();
      oSystem.mNrClasses = 1;
      oSystem.mClasses = new TsmClass[] { new Flood() };

      string sOut = oSystem.Run();

      // QO comes before the CB_MSG release because the overflow happens while the native runs.
      Assert.StartsWith(
        "Scenario 0 (parent -1) ends in Abandon\n" +
        "  0 NATIVE    1 ( Flood )\n" +
        "  1 QO\n" +
        "  2 CB_MSG\n", sOut);
      // The callback thread's internal queue peaked at the limit, 1000.
      Assert.EndsWith("  0  1000  Tism1_CB\n", sOut);
    }
  }
}
