/*
 * Wraps the CtlrServerPsm state machine as a protocol class. It provides an ICtlrServer port with
 * id 73, whose calls go through a TsmPSPort messager, and it requires a callback port. A Start
 * call moves Lea_0075_0077 toward Starting, and on that transition Function_1017 stores a return
 * value on the trigger. Leaving Starting runs Function_1004, which sends CbStarted back.
 * TsmInitialise, TsmConnect and TsmPrepare set up the port, aim the messager at this object and
 * enter the machine.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Cla_0061_0072 : TsmProtocolClass
{
  private Fsm_0072_0074 oFsm_0072_0074;

  private TsmIPort_ICbCtlrServer Port;
  private TsmIPort_ICtlrServer TsmPI__Port;
  /// <summary>
  /// TsmConnect only sets this messager's Target; unlike the client's messager it is given no
  /// queue.
  /// </summary>
  private TsmPSPort mPSMessager;

  public Cla_0061_0072( TsmBase oParent, string sInstanceName) : base()
  {
    TsmName = sInstanceName;
    TsmParent = oParent;
    oFsm_0072_0074 = new Fsm_0072_0074( this );
    TsmPI__Port = new TsmIPort_ICtlrServer( this );
    mPSMessager = new TsmPSPort();
    oFsms = new TsmFsm[ 1];
    oFsms[0] = oFsm_0072_0074;
  }
  public override TsmInterfacePort GetProvidedInterface( string sPortName)
  {
    {
      switch( sPortName)
      {
        case "Port" :
          return this.TsmPI__Port;
      }
    }
    throw new TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > Ctlr > CtlrServer )" );
  }
  public override void SetRequiredInterface( string sPortName, TsmInterfacePort oProvidedInterface)
  {
    {
      switch( sPortName)
      {
        case "Port" :
          // The cast throws if the supplied port is not a TsmIPort_ICbCtlrServer.
          Port = (TsmIPort_ICbCtlrServer)oProvidedInterface;
          Port.Source = this;
          return;
      }
    }
    throw new TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > Ctlr > CtlrServer )" );
  }
  public override void ExecuteTrigger( TsmTrigger oTrigger)
  {
    this.SnapCall = oTrigger.Snap();
    var oHandler = new TsmHandler( this, oTrigger );
    oFsm_0072_0074.ExecuteTriggerFsm( oHandler );
    this.SnapCall = "";
    this.SnapState = null;
  }
  public void Function_1004( TsmHandler oHandler)
  {
    // Effect of the Starting to Idle transition in Reg_0074_0075; sends CbStarted with the fixed
    // value 3.14 on the callback port.
    Port.CbStarted(3.14f);
  }
  /// <summary>
  /// Return value for a Start call; bStart is not read and the result is always 83.
  /// </summary>
  public int Function_1016( Boolean bStart)
  {
    return 83;
  }
  public void Function_1017( TsmHandler oHandler)
  {
    // The handler's trigger must be a Start trigger, or this cast throws.
    TsmTrigger_ICtlrServer___Start oCurrentTrigger = (TsmTrigger_ICtlrServer___Start)oHandler.Trigger;
    // The result is taken from the handler's owner, not from this, and written into the trigger's
    // _RetVal.
    oCurrentTrigger._RetVal = ((Cla_0061_0072)oHandler.Owner).Function_1016( oCurrentTrigger.bStart );
  }
  public override void TsmInitialise( object oObject)
  {
    // 73 is the port number that Lea_0075_0077 and Reg_0074_0075 match for Start, command 1.
    TsmPI__Port.PortId = 73;
    TsmPI__Port.Messager = mPSMessager;
  }
  public override void TsmConnect( object oObject)
  {
    mPSMessager.Target = this;
  }
  public override void TsmPrepare( object oObject)
  {
    var oHandler = new TsmHandler( this );
    oHandler.Action = TsmHandlerAction.ENTER;
    oFsm_0072_0074.ExecuteHandler( oHandler );
  }
}
}
