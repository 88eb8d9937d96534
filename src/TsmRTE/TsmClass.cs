/*
 * Base for model classes. It provides default port hooks that throw, empty lifecycle hooks that
 * components call phase by phase, and state snapshots built from the class's state machines. The
 * oFsms array drives reset, snapshot and visit checks, so it must be set before any of those run.
 * TsmReset1 clears the cached SnapState, so the next TsmSnap rebuilds it.
 */
using System.Collections.Generic;
using System.Linq;  // needed for Count()

namespace TsmRTE
{
  public class TsmClass : TsmBase
  {
    public const int NativePortId = -1;

    public TsmFsm[] oFsms;
    public int SeqId;
    public bool IsMock = false;
    public string SnapState = null;
    public string SnapCall = "";

    public virtual void SetProxyUser(TsmProxyUser oProxyUser) { }

    public virtual TsmInterfacePort GetProvidedInterface(string sPortName)
    {
      throw new TsmException("9500: GetProvidedInterface should be overridden for '" + sPortName + "' @ '" + this);
    }
    public virtual void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
    {
      throw new TsmException("9510: SetRequiredInterface should be overridden for '" + sPortName + "' @ '" + this);
    }

    public virtual void ExecuteTrigger(TsmTrigger oTrigger)
    {
    }

    /// <summary>
    /// Marks the trigger with NativePortId (-1) and dispatches it through ExecuteTrigger, which
    /// does nothing unless overridden.
    /// </summary>
    public void ExecuteNative(int iCmd)
    {
      TsmTrigger oTrigger = new TsmTrigger(iCmd);
      oTrigger.PortId = NativePortId;
      ExecuteTrigger(oTrigger);

    }

    public virtual void TsmInitialise(object oObject) { }
    public virtual void TsmConnect(object oObject) { }
    public virtual void TsmPrepare(object oObject) { }
    public virtual void TsmRun(object oObject) { }
    public virtual void TsmHalt(object oObject) { }
    public virtual void TsmCease(object oObject) { }
    public virtual void TsmDisconnect(object oObject) { }
    public virtual void TsmTerminate(object oObject) { }
    public void TsmMention(object oObject)
    {
      // The argument must be a List<TsmClass>, or the cast throws; the class adds itself to the
      // list and takes its sequence id from its full name.
      List<TsmClass> oClasses = (List<TsmClass>)oObject;
      oClasses.Add(this);
      SeqId = Tsm.SeqClass(FullName());
    }
    public void TsmReset1()
    {
      for (int i = 0; i < oFsms.Count(); i++)
        oFsms[i].TsmReset1(new TsmHandler(this));
      SnapState = null;
    }
    public void TsmReset2()
    {
      for (int i = 0; i < oFsms.Count(); i++)
        oFsms[i].TsmReset2(new TsmHandler(this));
    }
    public string TsmSnap()
    {
      // The snapshot is built once and then cached; for example, name "C" with state machines
      // snapping "s1" and "s2" gives "{C/s1/s2}". SnapCall is appended fresh on each call.
      if (null == SnapState)
      {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{" + TsmName);
        for (int i = 0; i < oFsms.Count(); i++)
          sb.Append("/" + oFsms[i].TsmSnap());
        SnapState = sb.ToString() + "}";
      }
      return SnapState + SnapCall;
    }
    public virtual void TsmCheckVisit()
    {
      for (int i = 0; i < oFsms.Count(); i++)
      {
        oFsms[i].TsmCheckVisit();
      }
    }
  }

  /// <summary>
  /// The class of a protocol, used as a mock.
  /// </summary>
  public class TsmProtocolClass : TsmClass
  {
  }
}
