/*
 * Composes classes and subcomponents into a tree and runs each lifecycle phase over it
 * recursively. Each *All method visits the contained classes first, then each subcomponent's *All,
 * and the component's own hook last, so that hook runs only after its contents have gone through
 * the phase. DoAssembly wires ports by asking the server for a provided port and handing it to the
 * client. The active variant creates a TsmThread when initialising, passes that thread's internal
 * queue down when connecting, and then names, starts, halts and ceases the thread in the later
 * phases.
 */
using System.Collections.Generic; // needed for List<>
using System.Linq;  // needed for Count()

namespace TsmRTE
{
  public class TsmComponent : TsmClass
  {
    /// <summary>
    /// mNrClasses and mNrComponents bound the loops, so they must not exceed the array lengths; an
    /// array may stay null only while its count is zero.
    /// </summary>
    public int mNrClasses = 0;
    public TsmClass[] mClasses = null;

    public int mNrComponents = 0;
    public TsmComponent[] mComponents = null;

    // Low level connection
    //
    // NB Subcomponents and ports
    // can (/might not) be connected by component only
    protected void DoAssembly(TsmClass Client, string sRequired, TsmClass Server, string sProvided)
    {
      // The provided port is fetched from the server first, so a bad provided name throws before
      // the client is touched.
      TsmInterfacePort oProvidedInterface = Server.GetProvidedInterface(sProvided);
      Client.SetRequiredInterface(sRequired, oProvidedInterface);
    }

    public virtual bool IsActive()
    {
      return false;
    }

    public virtual string ThreadId()
    {
      return "";
    }

    // High level: executes Initialise() of pred, then itself
    //
    public virtual void TsmInitialiseAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmInitialise(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmInitialiseAll(oObject);
      TsmInitialise(oObject);
    }
    public virtual void TsmConnectAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmConnect(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmConnectAll(oObject);
      TsmConnect(oObject);
    }
    public virtual void TsmPrepareAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmPrepare(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmPrepareAll(oObject);
      TsmPrepare(oObject);
    }
    public virtual void TsmRunAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmRun(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmRunAll(oObject);
      TsmRun(oObject);
    }
    public virtual void TsmHaltAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmHalt(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmHaltAll(oObject);
      TsmHalt(oObject);
    }
    public virtual void TsmCeaseAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmCease(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmCeaseAll(oObject);
      TsmCease(oObject);
    }
    public virtual void TsmDisconnectAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmDisconnect(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmDisconnectAll(oObject);
      TsmDisconnect(oObject);
    }
    public virtual void TsmTerminateAll(object oObject)
    {
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmTerminate(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmTerminateAll(oObject);
      TsmTerminate(oObject);
    }
    public virtual void TsmMentionAll(object oObject)
    {
      // Logs the component before its contents; unlike the other phases, it does not call
      // TsmMention on itself.
      Tsm.Seq("Comp," + FullName() + ThreadId());
      for (int i = 0; i < mNrClasses; i++)
        mClasses[i].TsmMention(oObject);
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmMentionAll(oObject);
    }
    public virtual void TsmCheckVisitAll()
    {
      for (int i = 0; i < mNrClasses; i++)
      {
        mClasses[i].TsmCheckVisit();
      }
      for (int i = 0; i < mNrComponents; i++)
        mComponents[i].TsmCheckVisitAll();
    }
  }

  public class TsmPComponent : TsmComponent
  {
  }

  public class TsmLComponent : TsmComponent
  {
  }

  /// <summary>
  /// The system at the top, which the supervisor runs.
  /// </summary>
  public class TsmExecComponent : TsmComponent
  {
  }

  /// <summary>
  /// Its classes, and the passive components inside it, run on its own thread: they are connected
  /// to that thread's internal queue.
  /// </summary>
  public class TsmAComponent : TsmComponent
  {
    private TsmThread mThread = null;
    public TsmThread Thread
    {
      get { return mThread; }
    }

    public override bool IsActive()
    {
      return true;
    }

    public override string ThreadId()
    {
      // Valid only after TsmPrepare, because TsmThread.Prepare creates the thread object; for
      // example, sequence 3 and name Ctl give ",Tism3_Ctl".
      return "," + mThread.Thread.Name;
    }

    public override void TsmInitialise(object oObject)
    {
      // Because *All runs the component's own hook last, the thread exists only after all contents
      // have initialised, but before any connect phase.
      mThread = new TsmThread();
    }
    public override void TsmConnectAll(object oObject)
    {
      // Replaces the incoming argument with this thread's internal queue, so contained classes,
      // subcomponents and this component's own TsmConnect all receive that queue instead of the
      // outer one.
      base.TsmConnectAll(mThread.IntQueue);
    }
    public override void TsmPrepare(object oObject)
    {
      mThread.Prepare(TsmName);
    }
    public override void TsmRun(object oObject)
    {
      // Runs after all contents' TsmRun and starts the worker with this TsmThread as its argument.
      mThread.Run();
    }
    public override void TsmHalt(object oObject)
    {
      // Aborts the worker and waits for it to end before returning.
      mThread.Halt();
    }
    public override void TsmCease(object oObject)
    {
      mThread.Cease();
    }
  }
}
