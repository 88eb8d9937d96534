/*
 * Tests that drive generated components without the exploration, and one that runs the whole
 * program. The first composes a controller and a passive driver and runs only the initialise,
 * connect and prepare phases against a queue the test owns. It then calls Begin directly and
 * checks the return value, the driver's state and the one callback envelope queued for the
 * controller. The others check the error text for an unknown port and the first lines of the
 * sequence trace.
 */
using System.IO;
using System.Linq;
using Foreign;
using TsmRTE;
using Xunit;

namespace Tism.Tests
{
  public class ComponentTests
  {
    [Fact]
    public void PassiveDriverAnswersBeginAndQueuesItsCallback()
    {
      Com_0003_0004 oCtlr = new Com_0003_0004(null, "CtlrComp");
      Com_0035_0036 oDriver = new Com_0035_0036(null, "DriverComp");
      Composition oSystem = new Composition(oCtlr, oDriver).Wire(oCtlr, "d_rp_Driver", oDriver, "d_pp_Driver");
      TsmIntQueue oQueue = new TsmIntQueue();
      oSystem.TsmInitialiseAll(null);
      oSystem.TsmConnectAll(oQueue);
      oSystem.TsmPrepareAll(null);

      // Begin answers with 55, while its callback is only queued and not yet delivered.
      long lRv = ((TsmIPort_IDriverServer)oDriver.GetProvidedInterface("d_pp_Driver")).Begin(1);

      Assert.Equal(55, lRv);
      Assert.Equal("{MyDriverClass/Idle}", oDriver.mClasses[0].TsmSnap());
      TsmEnvelope oEnvelope = oQueue.Dequeue();
      // A second Dequeue giving null shows that exactly one callback was queued.
      Assert.Null(oQueue.Dequeue());
      Assert.Same(oCtlr.mClasses[0], oEnvelope.Target);
      Assert.Equal(4.5, ((TsmTrigger_ICbDriverServer___CbBegin)oEnvelope.Trigger).dPar);

      // CtlrComp was never started, so its Idle state does not take the callback.
      string sLog = Composition.Console(() => oEnvelope.Target.ExecuteTrigger(oEnvelope.Trigger));

      Assert.Equal("{MyCtlrClass/Idle}", oCtlr.mClasses[0].TsmSnap());
      // "8:2" is the callback trigger's port id and command; the log names the FSM by its full
      // path.
      Assert.Equal("Not taken: 8:2 @ ( CtlrComp > MyCtlrClass > CtlrClassFsm )\n", sLog);
    }

    [Fact]
    public void UnknownPortNamesTheModelPath()
    {
      Com_0003_0004 oCtlr = new Com_0003_0004(null, "CtlrComp");

      TsmException e = Assert.Throws<TsmException>(() => oCtlr.SetRequiredInterface("d_pp_Driver", null));

      Assert.Equal("No port 'd_pp_Driver' @ ( Xmi > Data > Repository > Controller > CtlrComp )", e.Message);
    }

    [Fact]
    public void ProgramTracesTheComponentsWithTheirThreadsAndTheClasses()
    {
      // Main writes Tism.seq; its first eight lines list the components in nesting order, the
      // threaded ones with a thread name, and each class with the number SeqClass gave it.
      Composition.Console(() => Program.Main());

      Assert.Equal(new string[] {
        "Comp,( Xmi )",
        "Comp,( Xmi > ThreadedExecEnv5 )",
        "Comp,( Xmi > ThreadedExecEnv5 > ThrUser5 )",
        "Class,1,( Xmi > ThreadedExecEnv5 > ThrUser5 > InsCtlrClient )",
        "Comp,( Xmi > ThreadedExecEnv5 > ThrDriver5 ),Tism2_ThrDriver5",
        "Class,2,( Xmi > ThreadedExecEnv5 > ThrDriver5 > MyDriverClass )",
        "Comp,( Xmi > ThreadedExecEnv5 > ThrCtlr5 ),Tism3_ThrCtlr5",
        "Class,3,( Xmi > ThreadedExecEnv5 > ThrCtlr5 > MyCtlrClass )" }, File.ReadAllLines("Tism.seq").Take(8));
    }
  }
}
