using System;
using System.Threading;
using System.Runtime.Remoting.Contexts;

namespace TsmRTE {
  public class TsmRzVousSem
  {
    private Semaphore mSem;
    private bool mbRendezVous = false;
    
    public TsmRzVousSem()
    {
      // Initial count 0 and maximum 1, so WaitOne blocks until one Release; a second Release
      // before a wait throws SemaphoreFullException.
      mSem = new Semaphore(0, 1);
    }

    public void WaitOne()
    {
      mbRendezVous = true;
      mSem.WaitOne();
      mbRendezVous = false;
    }

    public void Release()
    {
      mSem.Release();
    }

    /// <summary>
    /// A waiter that is stuck is dropped by replacing the semaphore. The old waiter stays blocked
    /// on the old object.
    /// </summary>
    public void Reset()
    {
      if (mbRendezVous)
      {
        mbRendezVous = false;
        mSem = new Semaphore(0, 1);
      }
    }
  }

  public class TsmTriggerSem
  {
    private Semaphore mSem;

    public TsmTriggerSem()
    {
      mSem = new Semaphore(0, 1);
    }

    public void WaitOne()
    {
      mSem.WaitOne();
    }

    public void Release()
    {
      // Extra releases while one is already pending are swallowed, so many notifies collapse into
      // a single wake-up.
      try { mSem.Release(); }
      catch (SemaphoreFullException) { }
    }
  }

  [Synchronization()]
  public class TsmQueue : System.Collections.Generic.Queue<TsmEnvelope>
  {
    private int mMaxQueueSize = 0;	// Max number of elements needed in external queue

    public int MaxQueueSize
    {	
      get { return mMaxQueueSize; }
    }

    private int mSeqId;

    public int SeqId {   // will be assigned by thread
      get { return mSeqId; }
      set { mSeqId = value; }
    }

    /// <summary>
    /// When the supervisor reports an overflow for the current count, the envelope is dropped and
    /// false returned. The high-water mark counts only accepted items.
    /// </summary>
    public bool Put(TsmEnvelope oEnvelope)
    {
      // [Synchronization] guards no Queue<T>: the caller's thread puts while the worker dequeues.
      lock (this)
      {
        bool bPut = !TsmSupervisor.QueueOverflow(Count);
        if (bPut)
        {
          Enqueue(oEnvelope);
          mMaxQueueSize = System.Math.Max(mMaxQueueSize, Count);
        }
        return bPut;
      }
    }
    /// <summary>
    /// Returns null instead of throwing on an empty queue, so the worker can poll both queues
    /// without checking Count first.
    /// </summary>
    public new TsmEnvelope Dequeue()
    {
      lock (this)
      {
        if (0 == Count)
          return null;
        else
          return base.Dequeue();
      }
    }
    public string Snap()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      foreach (TsmEnvelope oTsmEnvelope in this)
        sb.Append(oTsmEnvelope.Snap() + ",");
      return sb.ToString();
    }
  }

  [Synchronization()]
  public class TsmExtQueue : TsmQueue
  {
  }

  [Synchronization()]
  public class TsmIntQueue : TsmQueue
  {
  }

  [Synchronization()]
  public class TsmThread
  {
    public TsmThreadType mType;
    public int mSequence;

    protected Thread mThread;

    protected TsmExtQueue mExternalQueue = new TsmExtQueue();
    protected TsmIntQueue mInternalQueue;

    protected Mutex mExclusiveMutex = new Mutex();
    protected bool mbExclusive = false;

    protected Thread mRendezVousThread;
    protected TsmRzVousSem mRendezVousSem = new TsmRzVousSem();

    protected TsmTriggerSem mTriggerSem = new TsmTriggerSem();

    public TsmThread() : this(TsmThreadType.THREAD)
    {
    }

    public TsmThread(TsmThreadType Type)
    {
      mType = Type;
      mInternalQueue = new TsmIntQueue();
    }

    public Thread Thread
    {
      get { return mThread; }
    }

    public TsmExtQueue ExtQueue
    {
      get { return mExternalQueue; }
    }

    public TsmIntQueue IntQueue
    {
      get { return mInternalQueue; }
    }

    // Max int queue size and thread assigned by Prepare()
    //
    public int MaxExtQueueSize
    {
      get { return mExternalQueue.MaxQueueSize; }
    }
    public int MaxIntQueueSize
    {
      get { return mInternalQueue.MaxQueueSize; }
    }

    public bool HasMessage
    {
      get { return mExternalQueue.Count + mInternalQueue.Count > 0; }
    }

    // Display max queue sizes and full thread name
    //
    public string MaxQueueSizes()
    {
      return string.Format("{0,3}  {1,3}  {2}",
        MaxExtQueueSize, MaxIntQueueSize, Thread.Name);
    }

    // phase 1: just initialize the thread
    // NB Each thread has a number of internal and external threads
    // NB Profiling occurs on all of these threads
    public virtual void Prepare(string sName)
    {
      mThread = new Thread(new ParameterizedThreadStart(Worker));
      // The queues take the supervisor's sequence number, and it also appears in the thread name,
      // so log lines, queue snapshots and thread names all share one id.
      mSequence = TsmSupervisor.Register(this, mType);  // NB May assign different types to each instance
      mExternalQueue.SeqId = mSequence;
      mInternalQueue.SeqId = mSequence;
      mThread.Name = "Tism" + mSequence + "_" + sName;
      TsmSupervisor.Announce();
    }

    // Phase 2: Initiate the thread's handling loop
    // NB each thread has an external and an internal lifeline.
    // Note passing of this thread's addresss in Start()
    public virtual void Run()
    {
      mThread.Start(this);
    }

    public virtual void Halt()
    {
      // Thread.Abort is not supported on .NET Core; the Join then waits for the abort to finish.
      mThread.Abort();
      mThread.Join();
    }

    // This method is used to end the thread when the whole simulation exits.
    public virtual void Interrupt()
    {
      mThread.Interrupt();
    }

    // Phase 3: At termination the thread can close down resources such as connections
    //
    public virtual void Cease()
    {
    }

    // This call should not note the start or end of the exclusive access.
    // Subsequent rendezvous calls will show an exclusive access indirectly since
    // the call does not return immediately.
    public void ExclusiveLock()
    {
      mExclusiveMutex.WaitOne();
      mbExclusive = true;
    }
    public void ExclusiveUnlock()
    {
      mbExclusive = false;
      mExclusiveMutex.ReleaseMutex();
    }
    public void ExclusiveReset()
    {
      mbExclusive = false;
      // The old mutex is dropped along with any owner it has; blocked waiters stay on the old
      // object.
      mExclusiveMutex = new Mutex();
    }

    // This call should not note the start or end of the dependency.
    // Subsequent rendezvous calls will show a dependency indirectly since
    // the call does not return immediately.
    public void RendezVousWait()
    {
      mRendezVousSem.WaitOne();
    }

    public void RendezVousNotify()
    {
      Tsm.Seq("R," + mExternalQueue.SeqId);
      TsmSupervisor.SetState(mRendezVousThread);
      mRendezVousSem.Release();
    }

    public void TriggerWait()
    {
      mTriggerSem.WaitOne();
    }

    public void TriggerNotify()
    {
      mTriggerSem.Release();
    }

    // The caller does not need to queue for the thread, so that
    // methods can be called on a proxy thread.
    public void ASyncCall(TsmEnvelope oEnvelope)
    {
      mExternalQueue.Put(oEnvelope);
    }

    /// <summary>
    /// The order matters. The envelope is marked WAIT before it is queued so the worker sees it as
    /// a rendezvous, and the caller blocks until a handler sets READY and the worker releases it.
    /// </summary>
    public void SyncCall(TsmEnvelope oEnvelope)
    {
      ExclusiveLock();
      oEnvelope.Trigger.RvState = TsmRvState.WAIT;
      // Saves the waiting caller's thread so RendezVousNotify can update that thread's state in
      // the supervisor before releasing it; the handler may do so as soon as the envelope is queued.
      mRendezVousThread = Thread.CurrentThread;
      // A dropped envelope reaches no handler, so no rendezvous will come.
      if (mExternalQueue.Put(oEnvelope))
      {
        TsmSupervisor.SetState(TsmThreadState.WAITING_RV);
        RendezVousWait();
        TsmSupervisor.SetState(TsmThreadState.WAITING_RV2);
      }
      ExclusiveUnlock();
    }

    protected TsmRvState Handle(TsmEnvelope oEnvelope)
    {
      // A READY result releases the blocked synchronous caller and resets the state to IDLE, so
      // that caller is released only once.
      oEnvelope.Target.ExecuteTrigger(oEnvelope.Trigger);
      if (oEnvelope.Trigger.RvState == TsmRvState.READY)
      {
        // NB
        // Could be problematic when thread already ready
        // due to queue overrun/asynchronous behaviour
        // so check aborts if signalling ready does not succeed
        RendezVousNotify();
        oEnvelope.Trigger.RvState = TsmRvState.IDLE;
      }
      return oEnvelope.Trigger.RvState;
      // After a priority wait the next thread will continue
      // again at the prioritry wait, but now with a signal
      // from an interrupted function that has completed its work.
    }

    // A handler that failed after READY has answered its synchronous caller all the same; nothing
    // else would release it.
    protected TsmRvState HandleFailed(TsmEnvelope oEnvelope, TsmRvState RvState)
    {
      if (oEnvelope.Trigger.RvState != TsmRvState.READY)
        return RvState;
      RendezVousNotify();
      return TsmRvState.IDLE;
    }

    /// <summary>
    /// Internal messages always go before external ones. RvState is carried from one message to the
    /// next, so a WAIT from a synchronous call stays in force for the messages that follow until a
    /// handler reaches READY. The loop never returns; it ends only through abort or interrupt.
    /// </summary>
    public static void Worker(Object oObject)
    {
      TsmThread oThread = (TsmThread)oObject;

      TsmEnvelope oEnvelope;
      TsmRvState RvState = TsmRvState.IDLE;
      while (true)
      {
        TsmSupervisor.SetState(TsmThreadState.WAITING_MSG);

        oEnvelope = oThread.mInternalQueue.Dequeue();
        if (null != oEnvelope)
        {
          // For internal lifelines, the envelope does not contain
          // the proper state of the rendezvous.
          //
          // For external lifelines, the envelope contains the proper
          // state of the call. Nevertheless this state needs to be
          // propgated to the envelope as an 'envelope-less'
          // call to Handle() can occur (peek-queuing).
          //
          oEnvelope.Trigger.RvState = RvState;
          // Foreign-sourced triggers are left out of the sequence log.
          if (!oEnvelope.Trigger.IsForeign)
            Tsm.Seq("I," + oThread.mSequence);
          try
          {
            RvState = oThread.Handle(oEnvelope);
          }
          catch (ThreadInterruptedException) // NB This should not be necessary, treated below already...
          {
            RvState = TsmRvState.IDLE;
            TsmSupervisor.SetState(TsmThreadState.INTERRUPTED);
          }
          catch (Exception e)
          {
            Tsm.ShowException("@S", e);
            RvState = oThread.HandleFailed(oEnvelope, RvState);
          }
        }
        else
        {
          // Note that this only contained exception control in a global handler;
          // an overrun of the queue (ie more than 1000 messages) or the exception of
          // a locally-called function could still have led to a thread crash.
          oEnvelope = oThread.mExternalQueue.Dequeue();
          if (null != oEnvelope)
          {
            if (oEnvelope.Trigger.RvState == TsmRvState.WAIT) // OK dit is dus peek-queuing...
            {
              RvState = TsmRvState.WAIT;
            }
            else
            {
              // NB In practice we effectively do not overwrite the peek-queuing state with the 
              // event on the Async queue; could be problematic for the case of a call to 'Handle' that
              // (still) returns WAIT while it has lost its rendezvous with the driver, causing
              // it to re-obtain exclusive use without rendezvous in interrupt route...??
              oEnvelope.Trigger.RvState = RvState;
            }
            if (!oEnvelope.Trigger.IsForeign)
              Tsm.Seq("E," + oThread.mSequence);
            try
            {
              RvState = oThread.Handle(oEnvelope);
            }
            catch (ThreadInterruptedException) // NB ditto...
            {
              RvState = TsmRvState.IDLE;
              TsmSupervisor.SetState(TsmThreadState.INTERRUPTED);
            }
            catch (Exception e)
            {
              Tsm.ShowException("@Q", e);
              RvState = oThread.HandleFailed(oEnvelope, RvState);
            }
          }
        } 
      }
    }

    /// <summary>
    /// Only the queues are emptied here. The semaphores and mutex are reset in TsmReset2, after
    /// every thread has been cleared.
    /// </summary>
    public void TsmReset1()
    {
      mExternalQueue.Clear();
      mInternalQueue.Clear();
    }

    public void TsmReset2()
    {
      mRendezVousSem.Reset();
      ExclusiveReset();
    }

    /// <summary>
    /// The " Q:" and " S:" labels appear only for non-empty queues, so two threads whose queues are
    /// both empty produce the same text.
    /// </summary>
    public string Snap()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      if (mExternalQueue.Count > 0)
        sb.Append(" Q:");
      sb.Append(mExternalQueue.Snap());
      if (mInternalQueue.Count > 0)
        sb.Append(" S:");
      sb.Append(mInternalQueue.Snap());
      return sb.ToString();
    }
  }

}
