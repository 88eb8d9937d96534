/*
 * Wraps the CtlrClientPsm state machine as a protocol class with one port named "Port". It hands
 * out a callback port whose calls go through a TsmPCPort messager, and it uses a required server
 * port on which it calls Start. TsmInitialise gives the provided port id 63 and the messager,
 * TsmConnect points the messager back at this object and its queue, and TsmPrepare enters the
 * machine. After setup, ExecuteTrigger runs each trigger through the single state machine.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Cla_0061_0062 : TsmProtocolClass
{
  private Fsm_0062_0064 oFsm_0062_0064;

  private TsmIPort_ICtlrServer Port;
  /// <summary>
  /// Callback port handed out by GetProvidedInterface; the id 63 it gets in TsmInitialise is the
  /// port number that Lea_0065_0068 accepts for CbStarted.
  /// </summary>
  private TsmIPort_ICbCtlrServer TsmPI__Port;
  private TsmPCPort mPCMessager;
  /// <summary>
  /// Receives the result of Port.Start in Function_1003.
  /// </summary>
  private int iRv = 0;

  public Cla_0061_0062( TsmBase oParent, string sInstanceName) : base()
  {
    TsmName = sInstanceName;
    TsmParent = oParent;
    oFsm_0062_0064 = new Fsm_0062_0064( this );
    TsmPI__Port = new TsmIPort_ICbCtlrServer( this );
    mPCMessager = new TsmPCPort();
    oFsms = new TsmFsm[ 1];
    oFsms[0] = oFsm_0062_0064;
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
    // Any name other than "Port" ends in an exception rather than a null result.
    throw new TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > Ctlr > CtlrClient )" );
  }
  public override void SetRequiredInterface( string sPortName, TsmInterfacePort oProvidedInterface)
  {
    {
      switch( sPortName)
      {
        case "Port" :
          // The cast throws if the supplied port is not a TsmIPort_ICtlrServer.
          Port = (TsmIPort_ICtlrServer)oProvidedInterface;
          Port.Source = this;
          return;
      }
    }
    throw new TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > Ctlr > CtlrClient )" );
  }
  public override void ExecuteTrigger( TsmTrigger oTrigger)
  {
    // SnapCall and SnapState hold trigger data only while the machine handles this trigger, and
    // are cleared after it.
    this.SnapCall = oTrigger.Snap();
    var oHandler = new TsmHandler( this, oTrigger );
    oFsm_0062_0064.ExecuteTriggerFsm( oHandler );
    this.SnapCall = "";
    this.SnapState = null;
  }
  /// <summary>
  /// Effect of the Idle to Starting transition, called from Reg_0064_0065.Tra_0065_0070; Port is
  /// null until SetRequiredInterface has run.
  /// </summary>
  public void Function_1003( TsmHandler oHandler)
  {
    iRv = Port.Start(true);
  }
  public override void TsmInitialise( object oObject)
  {
    TsmPI__Port.PortId = 63;
    TsmPI__Port.Messager = mPCMessager;
  }
  public override void TsmConnect( object oObject)
  {
    mPCMessager.Target = this;
    // The object passed in must be a TsmIntQueue, or the cast throws.
    mPCMessager.IntQueue = (TsmIntQueue)oObject;
  }
  public override void TsmPrepare( object oObject)
  {
    // A handler with no trigger and the ENTER action starts the machine's entry path.
    var oHandler = new TsmHandler( this );
    oHandler.Action = TsmHandlerAction.ENTER;
    oFsm_0062_0064.ExecuteHandler( oHandler );
  }
}
}
