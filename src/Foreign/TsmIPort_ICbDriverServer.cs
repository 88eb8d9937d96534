/*
 * Port object implementing ICbDriverServer. CbBegin records the call, wraps its argument in a
 * CbBegin trigger stamped with this port's id and hands it to the messager. The trigger is marked
 * foreign when no Source has been set on the port.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class TsmIPort_ICbDriverServer : TsmInterfacePort , ICbDriverServer
{
  public TsmIPort_ICbDriverServer( TsmBase oParent) : base()
  {
    TsmName = "ICbDriverServer";
    TsmParent = oParent;
  }
  public virtual void CbBegin( Double dPar)
  {
    TsmRecorder.AddCall( "CbBegin", Source, Messager );
    var oTrigger = new TsmTrigger_ICbDriverServer___CbBegin( dPar );
    oTrigger.PortId = this.PortId;
    oTrigger.IsForeign = ( Source == null );
    // Messager must be assigned before CbBegin is called, or this call throws.
    Messager.Handle( oTrigger );
  }
}
}
