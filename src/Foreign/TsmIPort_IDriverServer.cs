/*
 * C#-Tism Export: Strikes/long_
 */ 

using TsmRTE;

namespace Foreign
{
  // ---------------------
  // --- TsmIPort_IDriverServer
  // ---------------------

  public class TsmIPort_IDriverServer : TsmInterfacePort, IDriverServer
  {
    // --------------
    // --- TsmIPort_IDriverServer - Port Constructor
    // --------------

    public TsmIPort_IDriverServer(TsmBase oParent)
    {
      TsmName = "IDriverServer";
      TsmParent = oParent;
    }

    // --------------
    // --- TsmIPort_IDriverServer - Port Calls
    // --------------

    public virtual long Begin(int iPar)
    {
      // Follows the same record-and-dispatch steps as the callback port, but for a call that
      // yields a result.
      TsmTrigger_IDriverServer___Begin oTrigger = new TsmTrigger_IDriverServer___Begin(iPar);
      TsmRecorder.AddCall("Begin", Source, Messager);
      oTrigger.PortId = PortId;
      oTrigger.IsForeign = (null == Source);
      Messager.Handle(oTrigger);
      // The result is whatever _RetVal the trigger holds once Messager.Handle returns, so the
      // handler must have filled it in by then.
      return oTrigger._RetVal;
    }
  }

  public class MyTsmIPort_IDriverServer : TsmIPort_IDriverServer
  {
    private DriverClass m_DriverClass;

    public MyTsmIPort_IDriverServer(DriverClass oParent)
     : base(oParent)
    {
      m_DriverClass = oParent;
    }

    /// <summary>
    /// Direct call into the owning DriverClass on the caller's thread, with no trigger, no
    /// recording and no use of Messager.
    /// </summary>
    public override long Begin(int iPar)
    {
      return m_DriverClass.Begin(iPar);
    }
  }
}
