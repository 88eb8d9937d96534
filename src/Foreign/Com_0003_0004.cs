using TsmRTE;


namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Class Com_0003_0004 named 'CtlrComp' for 
  /// ( Xmi > Data > Repository > Controller > CtlrComp )
  /// </summary>
  public class Com_0003_0004: TsmLComponent {

    private Cla_0004_0006 MyCtlrClass;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Com_0003_0004 ( TsmBase oParent, string sInstanceName ) {
      TsmName =  sInstanceName;
      TsmParent = oParent;

      // The component owns exactly one class instance and forwards all its ports to it.
      MyCtlrClass = new Cla_0004_0006 ( this, "MyCtlrClass" );

      mNrClasses = 1;
      mClasses = new TsmClass [ mNrClasses ];
      mClasses [ 0 ] = MyCtlrClass;
    } // Com_0003_0004()

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Return the Interface that is provided by 'CtlrComp' at this point:
    /// - 'd_pp_User'
    /// - 'd_rp_Driver'
    /// </summary>
    public override TsmInterfacePort GetProvidedInterface ( string sPortName ) {
      switch ( sPortName ) {
        // The d_ names are the component's outer port names; each maps to the class port of the
        // same suffix, and both directions share this mapping.
        case "d_pp_User": return MyCtlrClass.GetProvidedInterface ( "pp_User" );
        case "d_rp_Driver": return MyCtlrClass.GetProvidedInterface ( "rp_Driver" );
      }
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > CtlrComp )";
      // Unknown names throw so a wrong connection name fails during setup.
      throw new TsmException ( Key );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Set the required Port 'sPortName' of 'CtlrComp' -- Initialisation phase
    /// </summary>
    public override void SetRequiredInterface ( string sPortName, TsmInterfacePort oProvidedInterface ) {
      switch ( sPortName ) {
        case "d_pp_User": MyCtlrClass.SetRequiredInterface ( "pp_User", oProvidedInterface ); return;
        case "d_rp_Driver": MyCtlrClass.SetRequiredInterface ( "rp_Driver", oProvidedInterface ); return;
      }
      string Key = "No port '" + sPortName + "' @ ( Xmi > Data > Repository > Controller > CtlrComp )";
      throw new TsmException ( Key );
    }

  } // Com_0003_0004
} // Foreign
