using System;
using TsmRTE;


namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Class Cla_0017_0019 named 'CtlrClass' for 
  /// ( Xmi > Data > Repository > Controller > ThrCtlrComp > CtlrClass )
  /// </summary>
  public class Cla_0017_0019: TsmClass {

    private Fsm_0019_0022 oFsm_0019_0022;
    private TsmIPort_ICtlrServer TsmPI__pp_User;
    private TsmIPort_ICbCtlrServer pp_User;
    private TsmIPort_IDriverServer rp_Driver;
    private TsmIPort_ICbDriverServer TsmPI__rp_Driver;
    private TsmPSPort mPSMessager;
    private TsmPCPort mPCMessager;
    private double MyCtlrlCbPar;
    /// <summary>
    /// Starts true here, unlike the caller-thread class, so Begin gets 3 unless this is changed.
    /// </summary>
    private bool bCtrlStart = true;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Cla_0017_0019 ( TsmBase oParent, string sInstanceName ) {
      TsmName =  sInstanceName;
      TsmParent = oParent;

      oFsm_0019_0022 = new Fsm_0019_0022 ( this );

      TsmPI__pp_User = new TsmIPort_ICtlrServer ( this );
      TsmPI__rp_Driver = new TsmIPort_ICbDriverServer ( this );

      mPSMessager = new TsmPSPort ();
      mPCMessager = new TsmPCPort ();
      oFsms = new TsmFsm [ 1 ];
      oFsms [ 0 ] = oFsm_0019_0022;
    } // Cla_0017_0019()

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
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > ThrCtlrComp > CtlrClass )";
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
          pp_User = (TsmIPort_ICbCtlrServer) oProvidedInterface;
          pp_User.Source = this;
        return;

        case "rp_Driver" :
          rp_Driver = (TsmIPort_IDriverServer) oProvidedInterface;
          rp_Driver.Source = this;
        return;
      }
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > ThrCtlrComp > CtlrClass )";
      throw new TsmException ( Key );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute the trigger at this class named 'CtlrClass'.
    /// </summary>
    public override void ExecuteTrigger ( TsmTrigger oTrigger ) {
      // SnapCall is set only while the trigger is being handled.
      SnapCall = oTrigger.Snap ();
      TsmHandler oHandler = new TsmHandler ( this, oTrigger );
      oFsm_0019_0022.ExecuteTriggerFsm ( oHandler );
      SnapCall = "";
      SnapState = null;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Function: 'rp_Driver->Begin'
    /// </summary>
    public void Function_1010 ( TsmHandler oHandler ) {
      // Codes 3 and 4 differ from the 1 and 2 of the caller-thread variant, so the driver can tell
      // the variants apart.
      rp_Driver.Begin ( bCtrlStart ? 3: 4 );
      // Marks the Start trigger as handled once Begin is sent, which is the signal the caller of
      // the threaded component waits for.
      oHandler.Trigger.Ready (); 
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Function: 'pp_User->CbStarted'
    /// </summary>
    public void Function_1011 ( TsmHandler oHandler ) {
      // Narrowed to float for the callback.
      pp_User.CbStarted ( (float) MyCtlrlCbPar );
      // Runs after the user callback, so the callback is always sent before the supervisor is told
      // to abandon.
      TsmSupervisor.Abandon ();
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Class Initialise Action at 0. state.
    /// </summary>
    public override void TsmInitialise ( object oObject ) {
      // Ids 20 and 21 must match the PortId cases in the states and the region.
      TsmPI__pp_User.PortId = 20;
      TsmPI__pp_User.Messager = mPSMessager;
      TsmPI__rp_Driver.PortId = 21;
      TsmPI__rp_Driver.Messager = mPCMessager;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Class Connect Action at 1. state.
    /// </summary>
    public override void TsmConnect ( object oObject ) {
      mPSMessager.Target = this;
      mPCMessager.Target = this;
      // oObject must be a TsmIntQueue, or the cast throws.
      mPCMessager.IntQueue = (TsmIntQueue) oObject;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Class Prepare Action at 2. state.
    /// </summary>
    public override void TsmPrepare ( object oObject ) {
      // ENTER leaves the machine in Idle before any trigger arrives.
      TsmHandler oHandler = new TsmHandler ( this );
      oHandler.Action = TsmHandlerAction.ENTER;
      oFsm_0019_0022.ExecuteHandler ( oHandler );
    }

  } // Cla_0017_0019
} // Foreign
