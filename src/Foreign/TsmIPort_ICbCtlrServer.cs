/*
 * C#-Tism Export: User/String
 */ 

using TsmRTE;

namespace Foreign
{
  // ---------------------
  // --- TsmIPort_ICbCtlrServer
  // ---------------------

  public class TsmIPort_ICbCtlrServer : TsmInterfacePort, ICbCtlrServer
  {
    // --------------
    // --- TsmIPort_ICbCtlrServer - Port Constructor
    // --------------

    public TsmIPort_ICbCtlrServer(TsmBase oParent)
    {
      TsmName = "ICbCtlrServer";
      TsmParent = oParent;
    }

    // --------------
    // --- TsmIPort_ICbCtlrServer - Port Calls
    // --------------

    public virtual void CbStarted(float fCbStart)
    {
      // Generic path: wraps the argument in a trigger, records the call, tags the trigger with
      // this port's id, marks it foreign when no Source class is set, then hands it to Messager,
      // which must already be assigned.
      TsmTrigger_ICbCtlrServer___CbStarted oTrigger = new TsmTrigger_ICbCtlrServer___CbStarted(fCbStart);
      TsmRecorder.AddCall("CbStarted", Source, Messager);
      oTrigger.PortId = PortId;
      oTrigger.IsForeign = (null == Source);
      Messager.Handle(oTrigger);
    }
  }

  public class MyTsmIPort_ICbCtlrServer : TsmIPort_ICbCtlrServer
  {
    private UserClass m_UserClass;

    public MyTsmIPort_ICbCtlrServer(UserClass oParent)
     : base(oParent)
    {
      m_UserClass = oParent;
    }

    /// <summary>
    /// Bypasses the trigger and Messager path and calls the owning UserClass directly on the
    /// caller's thread.
    /// </summary>
    public override void CbStarted(float fCbStart)
    {
      m_UserClass.CbStarted(fCbStart);
    }
  }
}
