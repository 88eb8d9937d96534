using System;
using TsmRTE;


namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Class Cla_0004_0006 named 'CtlrClass' for 
  /// ( Xmi > Data > Repository > Controller > CtlrComp > CtlrClass )
  /// </summary>
  public class Cla_0004_0006: TsmClass {

    /// <summary>
    /// pp_User and rp_Driver are the required sides, set by SetRequiredInterface; the TsmPI__
    /// fields are the provided sides, made here.
    /// </summary>
    private Fsm_0006_0009 oFsm_0006_0009;
    private TsmIPort_ICtlrServer TsmPI__pp_User;
    private TsmIPort_ICbCtlrServer pp_User;
    private TsmIPort_IDriverServer rp_Driver;
    private TsmIPort_ICbDriverServer TsmPI__rp_Driver;
    private TsmPSPort mPSMessager;
    private TsmPCPort mPCMessager;
    private double MyCtlrlCbPar;
    private bool bCtrlStart = false;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Cla_0004_0006 ( TsmBase oParent, string sInstanceName ) {
      TsmName =  sInstanceName;
      TsmParent = oParent;

      oFsm_0006_0009 = new Fsm_0006_0009 ( this );

      TsmPI__pp_User = new TsmIPort_ICtlrServer ( this );
      TsmPI__rp_Driver = new TsmIPort_ICbDriverServer ( this );

      mPSMessager = new TsmPSPort ();
      mPCMessager = new TsmPCPort ();
      oFsms = new TsmFsm [ 1 ];
      oFsms [ 0 ] = oFsm_0006_0009;
    } // Cla_0004_0006()

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Return the Interface that is provided by 'CtlrClass' at this point named '<sPortName>':
    /// - 'pp_User'
    /// - 'rp_Driver'
    /// </summary>
    public override TsmInterfacePort GetProvidedInterface ( string sPortName ) {
      switch ( sPortName ) {
        case "pp_User": return TsmPI__pp_User;
        case "rp_Driver": return TsmPI__rp_Driver;
      }
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > CtlrComp > CtlrClass )";
      // Any name other than the two ports throws, so a wiring spelling mistake shows up during
      // setup.
      throw new TsmException ( Key );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Set the required [provided] Interface for 'CtlrClass' at this point named '<sPortName>':
    /// - 'pp_User'
    /// - 'rp_Driver'
    /// </summary>
    public override void SetRequiredInterface ( string sPortName, TsmInterfacePort oProvidedInterface ) {
      switch ( sPortName ) {
        case "pp_User" :
          // The cast throws if the given port is not the callback interface; Source lets the port
          // know who is calling.
          pp_User = (TsmIPort_ICbCtlrServer) oProvidedInterface;
          pp_User.Source = this;
        return;

        case "rp_Driver" :
          rp_Driver = (TsmIPort_IDriverServer) oProvidedInterface;
          rp_Driver.Source = this;
        return;
      }
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > CtlrComp > CtlrClass )";
      throw new TsmException ( Key );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute the trigger at this class named 'CtlrClass'.
    /// </summary>
    public override void ExecuteTrigger ( TsmTrigger oTrigger ) {
      // SnapCall describes the trigger only while it is handled and is cleared afterwards, so it
      // is empty between triggers.
      SnapCall = oTrigger.Snap ();
      TsmHandler oHandler = new TsmHandler ( this, oTrigger );
      oFsm_0006_0009.ExecuteTriggerFsm ( oHandler );
      SnapCall = "";
      SnapState = null;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Function: 'rp_Driver->Begin'
    /// </summary>
    public void Function_1008 ( TsmHandler oHandler ) {
      // bCtrlStart selects the code sent to the driver: 1 when true, 2 when false.
      rp_Driver.Begin ( bCtrlStart ? 1: 2 );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Function: 'pp_User->CbStarted'
    /// </summary>
    public void Function_1009 ( TsmHandler oHandler ) {
      // The stored double is narrowed to float for the callback, so precision beyond float is
      // lost.
      pp_User.CbStarted ( (float) MyCtlrlCbPar );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Class Initialise Action at 0. state.
    /// </summary>
    public override void TsmInitialise ( object oObject ) {
      // Port ids 7 and 8 must match the PortId cases in the states and the region, or every
      // trigger is refused with NOK.
      TsmPI__pp_User.PortId = 7;
      TsmPI__pp_User.Messager = mPSMessager;
      TsmPI__rp_Driver.PortId = 8;
      TsmPI__rp_Driver.Messager = mPCMessager;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Class Connect Action at 1. state.
    /// </summary>
    public override void TsmConnect ( object oObject ) {
      mPSMessager.Target = this;
      mPCMessager.Target = this;
      // oObject must be a TsmIntQueue; anything else makes the cast throw.
      mPCMessager.IntQueue = (TsmIntQueue) oObject;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Class Prepare Action at 2. state.
    /// </summary>
    public override void TsmPrepare ( object oObject ) {
      // ENTER on the machine runs region Initial, which leaves the machine in Idle before any
      // trigger arrives.
      TsmHandler oHandler = new TsmHandler ( this );
      oHandler.Action = TsmHandlerAction.ENTER;
      oFsm_0006_0009.ExecuteHandler ( oHandler );
    }

  } // Cla_0004_0006
} // Foreign
