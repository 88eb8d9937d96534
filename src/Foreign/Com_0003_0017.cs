/*
 * Wraps one Cla_0017_0019 instance behind component-owned interfaces for d_pp_User and
 * d_rp_Driver, each sending through its own messenger port (TsmASPort, TsmACPort) instead of the
 * inner class's. Required interfaces pass straight through to the inner class under its port
 * names. TsmInitialise ties both messengers to the component's Thread. TsmConnect then copies the
 * inner class's port ids and message targets, so it relies on the inner class's own TsmInitialise
 * and TsmConnect having already run.
 */
using System;
using TsmRTE;


namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Class Com_0003_0017 named 'ThrCtlrComp' for 
  /// ( Xmi > Data > Repository > Controller > ThrCtlrComp )
  /// </summary>
  public class Com_0003_0017: TsmAComponent {

    private Cla_0017_0019 MyCtlrClass;
    private TsmIPort_ICtlrServer TsmPI__d_pp_User;
    private TsmASPort TsmMr__d_pp_User;
    private TsmIPort_ICbDriverServer TsmPI__d_rp_Driver;
    private TsmACPort TsmMr__d_rp_Driver;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Com_0003_0017 ( TsmBase oParent, string sInstanceName ) {
      TsmName =  sInstanceName;
      TsmParent = oParent;

      MyCtlrClass = new Cla_0017_0019 ( this, "MyCtlrClass" );

      mNrClasses = 1;
      mClasses = new TsmClass [ mNrClasses ];
      mClasses [ 0 ] = MyCtlrClass;

      // These outer interfaces, not the inner class's, are what GetProvidedInterface hands out.
      TsmPI__d_pp_User = new TsmIPort_ICtlrServer ( this );
      TsmMr__d_pp_User = new TsmASPort ();
      TsmPI__d_rp_Driver = new TsmIPort_ICbDriverServer ( this );
      TsmMr__d_rp_Driver = new TsmACPort ();
    } // Com_0003_0017()

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Return the Interface that is provided by 'ThrCtlrComp' at this point:
    /// - 'd_pp_User'
    /// - 'd_rp_Driver'
    /// </summary>
    public override TsmInterfacePort GetProvidedInterface ( string sPortName ) {
      switch ( sPortName ) {
        case "d_pp_User": return TsmPI__d_pp_User;
        case "d_rp_Driver": return TsmPI__d_rp_Driver;
      }
      // Any other name, including the inner names pp_User or rp_Driver, throws with the port and
      // model path.
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > ThrCtlrComp )";
      throw new TsmException ( Key );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Set the required Port 'sPortName' of 'ThrCtlrComp' -- Initialisation phase
    /// </summary>
    public override void SetRequiredInterface ( string sPortName, TsmInterfacePort oProvidedInterface ) {
      switch ( sPortName ) {
        // The outer name d_pp_User maps to the inner pp_User.
        case "d_pp_User": MyCtlrClass.SetRequiredInterface ( "pp_User", oProvidedInterface ); return;
        case "d_rp_Driver": MyCtlrClass.SetRequiredInterface ( "rp_Driver", oProvidedInterface ); return;
      }
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > ThrCtlrComp )";
      throw new TsmException ( Key );
    }
    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Component Initialise Action at 0. state.
    /// </summary>
    public override void TsmInitialise ( object oObject ) {
      // Base initialisation runs first, before Thread is read below.
      base.TsmInitialise ( oObject );  
      TsmMr__d_pp_User.Thread = Thread;
      TsmPI__d_pp_User.Messager = TsmMr__d_pp_User;
      TsmMr__d_rp_Driver.Thread = Thread;
      TsmPI__d_rp_Driver.Messager = TsmMr__d_rp_Driver;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Perform Component Connect Action at 1. state.
    /// </summary>
    public override void TsmConnect ( object oObject ) {
      TsmInterfacePort oProvidedInterface = MyCtlrClass.GetProvidedInterface ( "pp_User" );
      // The id is copied so triggers sent here look as if they came from the inner port. For
      // example, the inner pp_User gets PortId 20, which the Idle state's ExecuteTrigger matches.
      TsmPI__d_pp_User.PortId = oProvidedInterface.PortId;
      // This target is set to the inner class by the class's own TsmConnect.
      TsmMr__d_pp_User.Target = oProvidedInterface.Messager.Target;
      oProvidedInterface = MyCtlrClass.GetProvidedInterface ( "rp_Driver" );
      TsmPI__d_rp_Driver.PortId = oProvidedInterface.PortId;
      TsmMr__d_rp_Driver.Target = oProvidedInterface.Messager.Target;
    }

  } // Com_0003_0017
} // Foreign
