/*
 * Concurrency tests of the queues and threads, outside any supervised run. The first has one
 * thread put 200000 envelopes on an external queue while the test thread dequeues, and checks that
 * every one is taken. The second fills a thread's queue to the limit with asynchronous calls and
 * checks that a synchronous call then returns within five seconds without being queued.
 */
using System.Threading;
using TsmRTE;
using Xunit;

namespace Tism.Tests
{
  public class ThreadTests
  {
    [Fact]
    public void QueueLosesNothingBetweenAPutterAndADequeuer()
    {
      const int iNrPuts = 200000;
      TsmExtQueue oQueue = new TsmExtQueue();
      TsmEnvelope oEnvelope = new TsmEnvelope(null, new TsmTrigger(1));
      Thread oPutter = new Thread(() =>
      {
        for (int i = 0; i < iNrPuts; i++)
        {
          // Stays below the limit, so no message is dropped on purpose.
          while (oQueue.Count > TsmSupervisor.MaxQueueSize / 2)
            Thread.Yield();
          oQueue.Put(oEnvelope);
        }
      });

      int iTaken = 0;
      oPutter.Start();
      // Ends only once the putter has finished and the queue is drained, so no late put is missed.
      while (oPutter.IsAlive || oQueue.Count > 0)
        if (null != oQueue.Dequeue())
          iTaken++;

      Assert.Equal(iNrPuts, iTaken);
    }

    [Fact]
    public void SyncCallOnAFullQueueReturnsWithoutARendezVous()
    {
      TsmThread oThread = new TsmThread();
      for (int i = 0; i < TsmSupervisor.MaxQueueSize; i++)
        oThread.ASyncCall(new TsmEnvelope(null, new TsmTrigger(1)));
      TsmEnvelope oEnvelope = new TsmEnvelope(null, new TsmTrigger(2));
      // A background thread, so a caller that hangs does not keep the test process alive.
      Thread oCaller = new Thread(() => oThread.SyncCall(oEnvelope)) { IsBackground = true };

      oCaller.Start();

      Assert.True(oCaller.Join(5000));
      // Still 1000: the synchronous call's envelope was not added.
      Assert.Equal(TsmSupervisor.MaxQueueSize, oThread.ExtQueue.Count);
    }
  }
}
