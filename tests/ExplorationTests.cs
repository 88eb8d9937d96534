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
        "  0 NATIVE  -70 ( ThreadedExecEnv5 > ThrUser5 > InsCtlrClient )\n" +
        "  1 MSG Tism3_ThrCtlr5\n" +
        "  2 MSG Tism2_ThrDriver5\n" +
        "  3 RV2 Tism3_ThrCtlr5\n" +
        "  4 CB_RV2\n" +
        "  5 MSG Tism3_ThrCtlr5\n" +
        "Scenario 1 (parent 0) ends in Abandon\n" +
        "  0 NATIVE  -70 ( ThreadedExecEnv5 > ThrUser5 > InsCtlrClient )\n" +
        "  1 MSG Tism3_ThrCtlr5\n" +
        "  2 MSG Tism2_ThrDriver5\n" +
        "  3 RV2 Tism3_ThrCtlr5\n" +
        "  4 MSG Tism3_ThrCtlr5\n" +
        "Never visited:\n" +
        "Not visited: ( CtlrClientPsm >> Starting ) => ( CtlrClientPsm >> Idle ) : CbStarted\n" +
        "Max queue sizes (external, internal, thread):\n" +
        "  0    1  Tism1_CB\n", sOut);
    }

    /// <summary>
    /// Its native puts one message more than the limit on the callback thread's queue; handling
    /// one of them abandons the scenario.
    /// </summary>
    private class Flood : TsmClass
    {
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
        TsmSupervisor.NativeEntry(this, aNatives);
      }
      public override void ExecuteTrigger(TsmTrigger oTrigger)
      {
        if (NativePortId != oTrigger.PortId)
        {
          TsmSupervisor.Abandon();
          return;
        }
        TsmSupervisor.NativeExit(this, aNatives);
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

      Assert.StartsWith(
        "Scenario 0 (parent -1) ends in Abandon\n" +
        "  0 NATIVE    1 ( Flood )\n" +
        "  1 QO\n" +
        "  2 CB_MSG\n", sOut);
      Assert.EndsWith("  0  1000  Tism1_CB\n", sOut);
    }
  }
}
