using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TsmRTE
{
  /// <summary>
  /// The console log and the sequence trace. The trace is a file the supervisor opens for each
  /// run; lines written while none is open are dropped.
  /// </summary>
  public static class Tsm
  {
    private static object mLock = new object();
    private static StreamWriter mSeqWriter = null;
    private static Dictionary<string, int> mSeqClasses = new Dictionary<string, int>();

    public static void Log(string sText)
    {
      lock (mLock)
        Console.WriteLine(sText);
    }

    public static void ShowException(string sWhere, Exception e)
    {
      Log("Exception " + sWhere + ": " + e.GetType().Name + ": " + e.Message);
    }

    public static void SeqOpen(string sFileName)
    {
      lock (mLock)
      {
        mSeqWriter = new StreamWriter(sFileName, false);
        mSeqClasses.Clear();
      }
    }

    public static void SeqClose()
    {
      lock (mLock)
      {
        mSeqWriter.Close();
        mSeqWriter = null;
      }
    }

    public static void Seq(string sText)
    {
      lock (mLock)
        if (null != mSeqWriter)
          mSeqWriter.WriteLine(sText);
    }

    public static int SeqClass(string sFullName)
    {
      lock (mLock)
      {
        int iSeq;
        if (!mSeqClasses.TryGetValue(sFullName, out iSeq))
        {
          iSeq = mSeqClasses.Count + 1;
          mSeqClasses.Add(sFullName, iSeq);
          Seq("Class," + iSeq + "," + sFullName);
        }
        return iSeq;
      }
    }
  }

  /// <summary>
  /// Writes the calls and natives of the model to the sequence trace and counts them.
  /// </summary>
  public static class TsmRecorder
  {
    public static int NrRecords = 0;
    public static int NrCalls = 0;

    public static void AddCall(string sName, TsmClass oSource, TsmPort oMessager)
    {
      Interlocked.Increment(ref NrRecords);
      Interlocked.Increment(ref NrCalls);
      Tsm.Seq("Call," + (null == oSource ? 0 : oSource.SeqId) + "," + oMessager.Target.SeqId + "," + sName);
    }

    public static void AddNative(string sText)
    {
      Interlocked.Increment(ref NrRecords);
      Tsm.Seq("Native," + sText);
    }
  }
}
