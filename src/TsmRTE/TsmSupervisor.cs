/*
 * Drives a system through its life cycle on the calling thread and, between run and halt,
 * enumerates the scenarios it can reach. Worker threads register and report their state through
 * SetState. While exploring, a worker waiting for a message or a rendezvous release blocks in
 * WaitRelease until Perform hands it a step, and WaitQuiet sleeps on the shared lock until no
 * thread is RUNNING or INTERRUPTED. At each quiet point Continue takes a snapshot and stops on a
 * cycle, a known snapshot, a deadlock or an abandon; otherwise it performs the first enabled step
 * and queues the others. Every other scenario is replayed from a two-step reset of all classes and
 * threads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace TsmRTE
{
  public class TsmThreadData
  {
    public string ThreadId = "";
    public TsmThread Thread;
    public TsmThreadType Type;
    public TsmThreadState State = TsmThreadState.RUNNING;
    // A native the supervisor hands to the callback thread together with its release.
    public TsmScenItem Native = null;

    public TsmThreadData(TsmThread oThread, TsmThreadType eType)
    {
      Thread = oThread;
      Type = eType;
    }
  }

  /// <summary>
  /// Runs a system: its phases, then the exploration of every scenario that the natives of its
  /// mocks and the interleavings of its threads allow, one step at a time, and the reports.
  /// </summary>
  public static class TsmSupervisor
  {
    /// <summary>
    /// QueueOverflow answers true once a count reaches this value, so at 1000 queued messages the
    /// next one is refused.
    /// </summary>
    public const int MaxQueueSize = 1000;

    /// <summary>
    /// Guards the thread table, the natives and the thread states, and is the monitor WaitQuiet
    /// waits on and SetState pulses.
    /// </summary>
    private static object mLock = new object();
    private static List<TsmThreadData> mThreads = new List<TsmThreadData>();
    /// <summary>
    /// The callback thread's entry; Perform hands every native to this thread.
    /// </summary>
    private static TsmThreadData mCbData = null;
    /// <summary>
    /// Natives enabled right now, each a class and an index, added by NativeEntry and removed by
    /// NativeExit.
    /// </summary>
    private static List<TsmScenItem> mNatives = new List<TsmScenItem>();
    private static List<TsmClass> mClasses = null;
    /// <summary>
    /// Each snapshot seen in this exploration with the counters and scenario at first sight;
    /// meeting it again ends a scenario as a join.
    /// </summary>
    private static Dictionary<TsmSnapshot, TsmSnapdata> mSnapshots = null;
    private static TsmScenario mScenario = null;
    /// <summary>
    /// False until Explore starts; before that SetState lets a waiting worker run on by itself.
    /// </summary>
    private static bool mbExploring = false;
    /// <summary>
    /// True during Replay, so an overflow met while redoing a prefix is not added to the scenario a
    /// second time.
    /// </summary>
    private static bool mbReplaying = false;
    /// <summary>
    /// Volatile because Abandon is called from a worker thread while the supervisor reads the flag
    /// in Continue.
    /// </summary>
    private static volatile bool mbAbandon = false;

    public static void Run(TsmExecComponent oSystem)
    {
      // Static state is reset so a second Run in the same process starts clean.
      mThreads.Clear();
      mNatives.Clear();
      mScenario = null;
      mbExploring = false;
      Tsm.SeqOpen("Tism.seq");

      // The callback thread exists before the connect phase because the system is connected to its
      // internal queue.
      TsmThread oCbThread = new TsmThread(TsmThreadType.CB_THREAD);
      oSystem.TsmInitialiseAll(null);
      oSystem.TsmConnectAll(oCbThread.IntQueue);
      oCbThread.Prepare("CB");
      oSystem.TsmPrepareAll(null);
      // Filled by TsmMentionAll; its order fixes the order of the class parts in every snapshot.
      mClasses = new List<TsmClass>();
      oSystem.TsmMentionAll(mClasses);
      // The callback thread runs before the system's run phase, whose components may already queue
      // callbacks.
      oCbThread.Run();
      oSystem.TsmRunAll(null);

      // Exploration sits between run and halt; shutdown then goes in reverse, each system phase
      // followed by the callback thread's.
      Explore();
      Tsm.Log("Never visited:");
      oSystem.TsmCheckVisitAll();
      Tsm.Log("Max queue sizes (external, internal, thread):");
      // One line per registered thread, the callback thread included, such as "  0    1
      // Tism1_CB".
      foreach (TsmThreadData oData in mThreads)
        Tsm.Log(oData.Thread.MaxQueueSizes());

      oSystem.TsmHaltAll(null);
      oCbThread.Halt();
      oSystem.TsmCeaseAll(null);
      oCbThread.Cease();
      oSystem.TsmDisconnectAll(null);
      oSystem.TsmTerminateAll(null);
      Tsm.SeqClose();
    }

    /// <summary>
    /// Depth first: the running scenario goes on with the first enabled step and each other step
    /// becomes a scenario of its own, replayed later from a reset system.
    /// </summary>
    private static void Explore()
    {
      mSnapshots = new Dictionary<TsmSnapshot, TsmSnapdata>();
      List<TsmScenario> oTodo = new List<TsmScenario>();
      lock (mLock)
        mbExploring = true;
      // From here a worker that reports a waiting state blocks in WaitRelease instead of running
      // on.
      Restart();
      // The first scenario shows as id 0 with parent -1 in the log.
      mScenario = new TsmScenario();
      // Lets the workers finish their start-up before the first snapshot.
      WaitQuiet();
      while (true)
      {
        string sEnd = Continue(oTodo);
        Tsm.Log(("Scenario " + mScenario.Id + " (parent " + mScenario.ParentId + ") ends in " + sEnd +
          Environment.NewLine + mScenario).TrimEnd());
        // Alternatives go to the front of the list, so it works as a stack and the search is depth
        // first.
        if (0 == oTodo.Count)
          break;
        mScenario = oTodo[0];
        oTodo.RemoveAt(0);
        // Rebuilds the state the alternative starts from before Continue goes on with it.
        Replay();
      }
      // Frees any thread still in a rendezvous so the halt phases can reach it.
      Settle();
    }

    private static string Continue(List<TsmScenario> oTodo)
    {
      while (true)
      {
        if (mbAbandon)
          return "Abandon";
        // Taken only at a quiet point, when no registered thread is running, so nothing changes
        // while it is built.
        TsmSnapshot oSnapshot = TakeSnapshot();
        mScenario.Update(oSnapshot);
        // Checked before the join, because a state repeated within this scenario is also in
        // mSnapshots and would otherwise read as a join.
        if (mScenario.HasCycle())
          return "Cycle";
        TsmSnapdata oKnown;
        // The counters stored at first sight give the message, as in "Join 0 after 5 records, 3
        // calls".
        if (mSnapshots.TryGetValue(oSnapshot, out oKnown))
          return "Join " + oKnown.Scenario.Id + " after " + oKnown.NrRecords + " records, " + oKnown.NrCalls + " calls";
        mSnapshots.Add(oSnapshot, new TsmSnapdata(TsmRecorder.NrRecords, TsmRecorder.NrCalls, mScenario));

        List<TsmScenItem> oSteps = EnabledSteps();
        // No step left: any thread blocked in a rendezvous makes it a Deadlock, otherwise the
        // scenario has reached its End.
        if (0 == oSteps.Count)
          return mThreads.Exists(o => TsmThreadState.WAITING_RV == o.State) ? "Deadlock" : "End";
        List<TsmScenario> oAlternatives = new List<TsmScenario>();
        // Steps 1 to n-1 each become a scenario of their own, the current prefix plus that step;
        // step 0 is performed here.
        for (int i = 1; i < oSteps.Count; i++)
          oAlternatives.Add(mScenario.Extend(oSteps[i]));
        oTodo.InsertRange(0, oAlternatives);
        mScenario.Add(oSteps[0]);
        Perform(oSteps[0]);
      }
    }

    private static void Replay()
    {
      // Threads the ended scenario left in a rendezvous are freed first, so the resets run on
      // quiet threads.
      Settle();
      foreach (TsmClass oClass in mClasses)
        oClass.TsmReset1();
      foreach (TsmThreadData oData in mThreads)
        oData.Thread.TsmReset1();
      // Cleared between the two reset rounds, so only natives entered by TsmReset2 or later
      // remain.
      lock (mLock)
        mNatives.Clear();
      foreach (TsmClass oClass in mClasses)
        oClass.TsmReset2();
      foreach (TsmThreadData oData in mThreads)
        oData.Thread.TsmReset2();
      // Counters restart, so the numbers in a later Join message count from this reset.
      Restart();

      mbReplaying = true;
      // QO entries only record an overflow and are not performed.
      foreach (TsmScenItem oItem in mScenario.Items)
        if (TsmScenItemKind.QO != oItem.Kind)
          Perform(oItem);
      mbReplaying = false;
    }

    private static void Restart()
    {
      mbAbandon = false;
      TsmRecorder.NrRecords = 0;
      TsmRecorder.NrCalls = 0;
    }

    // The threads blocked in a rendezvous are interrupted; the Worker catches that and waits for
    // a message again.
    private static void Settle()
    {
      lock (mLock)
      {
        foreach (TsmThreadData oData in mThreads)
        {
          // Only rendezvous waits are interrupted; threads waiting for a message stay where they
          // are.
          if (TsmThreadState.WAITING_RV == oData.State || TsmThreadState.WAITING_RV2 == oData.State)
          {
            // Marked RUNNING before the interrupt, so WaitQuiet below lasts until the thread
            // reports a waiting state again.
            oData.State = TsmThreadState.RUNNING;
            oData.Thread.Interrupt();
          }
        }
      }
      WaitQuiet();
    }

    private static void WaitQuiet()
    {
      lock (mLock)
      {
        // Every SetState pulses the lock, so each state change re-checks this condition.
        while (mThreads.Exists(o => TsmThreadState.RUNNING == o.State || TsmThreadState.INTERRUPTED == o.State))
          Monitor.Wait(mLock);
      }
    }

    private static void Perform(TsmScenItem oItem)
    {
      bool bNative = TsmScenItemKind.NATIVE == oItem.Kind;
      // A native is carried out by the callback thread, any other step by the thread it releases.
      TsmThreadData oData = bNative ? mCbData : oItem.ThreadData;
      lock (mLock)
      {
        // Set under the lock before the notify so WaitRelease finds it on waking; for a release it
        // is null, which ends the thread's wait.
        oData.Native = bNative ? oItem : null;
        oData.State = TsmThreadState.RUNNING;
      }
      oData.Thread.TriggerNotify();
      // Returns only when the step and all it set off have settled.
      WaitQuiet();
    }

    // Natives first, while the callback thread waits with empty queues, then the releases of the
    // callback thread, then those of the other threads.
    private static List<TsmScenItem> EnabledSteps()
    {
      List<TsmScenItem> oSteps = new List<TsmScenItem>();
      // Natives are offered only while the callback thread waits with nothing queued, so a native
      // never runs ahead of pending callbacks.
      if (TsmThreadState.WAITING_MSG == mCbData.State && !mCbData.Thread.HasMessage)
        oSteps.AddRange(mNatives);
      foreach (TsmThreadData oData in mThreads)
      {
        bool bCb = oData == mCbData;
        // A waiting thread with a message can be released, and a thread in WAITING_RV2 can be
        // released from its rendezvous; WAITING_RV gives no step.
        if (TsmThreadState.WAITING_MSG == oData.State && oData.Thread.HasMessage)
          oSteps.Add(new TsmScenItem { Kind = bCb ? TsmScenItemKind.RELEASE_CB_MSG : TsmScenItemKind.RELEASE_MSG, ThreadData = oData });
        else if (TsmThreadState.WAITING_RV2 == oData.State)
          oSteps.Add(new TsmScenItem { Kind = bCb ? TsmScenItemKind.RELEASE_CB_RV2 : TsmScenItemKind.RELEASE_RV2, ThreadData = oData });
      }
      return oSteps;
    }

    private static TsmSnapshot TakeSnapshot()
    {
      // Three parts: the snaps of all classes in mClasses order, the callback thread's state and
      // snap, then the other threads' states and snaps each led by a space.
      StringBuilder sbClasses = new StringBuilder();
      foreach (TsmClass oClass in mClasses)
        sbClasses.Append(oClass.TsmSnap());
      StringBuilder sbThreads = new StringBuilder();
      foreach (TsmThreadData oData in mThreads)
        if (oData != mCbData)
          sbThreads.Append(" " + oData.State + oData.Thread.Snap());
      return new TsmSnapshot(sbClasses.ToString(), mCbData.State + mCbData.Thread.Snap(), sbThreads.ToString());
    }

    private static TsmThreadData Find(Thread oThread)
    {
      // Null for a thread that never registered.
      return mThreads.Find(o => o.Thread.Thread == oThread);
    }

    public static int Register(TsmThread oThread, TsmThreadType eType)
    {
      lock (mLock)
      {
        TsmThreadData oData = new TsmThreadData(oThread, eType);
        mThreads.Add(oData);
        // A later CB_THREAD registration replaces mCbData.
        if (TsmThreadType.CB_THREAD == eType)
          mCbData = oData;
        // The thread's 1-based position, 1 for the first registration.
        return mThreads.Count;
      }
    }

    public static void Announce()
    {
      lock (mLock)
      {
        // Takes the last registered entry, so Announce must follow its thread's Register before
        // any other thread registers.
        TsmThreadData oData = mThreads[mThreads.Count - 1];
        oData.ThreadId = oData.Thread.Thread.Name;
      }
    }

    /// <summary>
    /// Before the exploration a worker only waits for a message. During it, a worker waits here
    /// until the supervisor releases it; a thread that is not registered passes at once.
    /// </summary>
    public static void SetState(TsmThreadState eState)
    {
      TsmThreadData oData;
      lock (mLock)
      {
        oData = Find(Thread.CurrentThread);
        if (null == oData)
          return;
        oData.State = eState;
        // Wakes WaitQuiet so the supervisor re-checks whether all is quiet.
        Monitor.PulseAll(mLock);
      }
      // Only the two waiting states can be released by a step; any other state returns at once.
      if (TsmThreadState.WAITING_MSG != eState && TsmThreadState.WAITING_RV2 != eState)
        return;
      // Before exploring, a message wait polls every millisecond until a message arrives or the
      // exploration starts.
      while (TsmThreadState.WAITING_MSG == eState && !mbExploring && !oData.Thread.HasMessage)
        Thread.Sleep(1);
      lock (mLock)
      {
        // Outside exploration the thread marks itself RUNNING again and goes on without the
        // supervisor.
        if (!mbExploring)
        {
          oData.State = TsmThreadState.RUNNING;
          Monitor.PulseAll(mLock);
          return;
        }
      }
      WaitRelease(oData, eState);
    }

    /// <summary>
    /// Marks the given thread RUNNING from any caller's thread and wakes WaitQuiet; an unregistered
    /// thread is ignored.
    /// </summary>
    public static void SetState(Thread oThread)
    {
      lock (mLock)
      {
        TsmThreadData oData = Find(oThread);
        if (null != oData)
        {
          oData.State = TsmThreadState.RUNNING;
          Monitor.PulseAll(mLock);
        }
      }
    }

    // A native runs on the released callback thread; once it is done the thread waits again.
    private static void WaitRelease(TsmThreadData oData, TsmThreadState eState)
    {
      oData.Thread.TriggerWait();
      // The loop runs one native per pass; a release leaves Native null and ends the wait.
      while (null != oData.Native)
      {
        TsmScenItem oNative = oData.Native;
        oData.Native = null;
        try
        {
          // The index may be stored negative, as -70 in the logs; the native runs with its
          // absolute value, 70.
          oNative.Receiver.ExecuteNative(Math.Abs(oNative.Index));
        }
        catch (ThreadInterruptedException)
        {
        }
        catch (Exception e)
        {
          // A failing native is logged and the thread still goes back to its waiting state, so the
          // scenario goes on.
          Tsm.ShowException("@N", e);
        }
        lock (mLock)
        {
          // Restoring the waiting state and pulsing tells the supervisor the native is done.
          oData.State = eState;
          Monitor.PulseAll(mLock);
        }
        oData.Thread.TriggerWait();
      }
    }

    public static bool QueueOverflow(int iCount)
    {
      // A count of 999 returns false; 1000 or more returns true.
      if (iCount < MaxQueueSize)
        return false;
      // A QO item is recorded only during a scenario and never while replaying, since the replayed
      // prefix already holds it.
      lock (mLock)
        if (null != mScenario && !mbReplaying)
          mScenario.Add(new TsmScenItem { Kind = TsmScenItemKind.QO });
      return true;
    }

    public static void NativeEntry(TsmClass oClass, int[] aNatives)
    {
      // Nothing checks for duplicates; entering the same index twice lists it twice.
      lock (mLock)
        foreach (int iNative in aNatives)
          mNatives.Add(new TsmScenItem { Kind = TsmScenItemKind.NATIVE, Index = iNative, Receiver = oClass });
    }

    public static void NativeExit(TsmClass oClass, int[] aNatives)
    {
      lock (mLock)
        mNatives.RemoveAll(o => o.Receiver == oClass && Array.IndexOf(aNatives, o.Index) >= 0);
    }

    public static void Abandon()
    {
      // Takes effect at the next check in Continue, after the current step has settled.
      mbAbandon = true;
    }
  }
}
