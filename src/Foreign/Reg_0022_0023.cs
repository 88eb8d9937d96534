using System;
using TsmRTE;

namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Region class Reg_0022_0023 for 
  /// ( CtlrClassFsm > <unnamed-region 1>)
  /// </summary>
  public class Reg_0022_0023: TsmRegion {

    private Ini_0023_0024 oIni_0023_0024;
    private Lea_0023_0025 oLea_0023_0025;
    private Lea_0023_0026 oLea_0023_0026;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Reg_0022_0023 ( TsmBase oParent ) {
      TsmName = "";
      TsmParent = oParent;

      oIni_0023_0024 = new Ini_0023_0024 ( this );
      oLea_0023_0025 = new Lea_0023_0025 ( this );
      oLea_0023_0026 = new Lea_0023_0026 ( this );
      mNrStates = 3;
      mStates = new TsmState [ mNrStates ];
      mStates [ 0 ] = oIni_0023_0024;
      mStates [ 1 ] = oLea_0023_0025;
      mStates [ 2 ] = oLea_0023_0026;
    } // Reg_0022_0023()

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Reset the oHandler for <unnamed-region 1> from ( CtlrClassFsm >  <unnamed-region 1>):
    /// </summary>
    public override void Initial ( TsmHandler oHandler ) {
      // Clears the final flag and enters through the pseudo state, which chains into Idle.
      mbFinal = false;
      oHandler.Action = TsmHandlerAction.ENTER;
      oIni_0023_0024.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> InitialState ) from ( CtlrClassFsm >  <unnamed-region 1>):
    /// - ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
    /// </summary>
    public void Tra_0023_0027 ( TsmHandler oHandler ) {
      // No effect on this transition: it only switches the current state to Idle.
      mCurrentState = oLea_0023_0025;
      mCurrentState.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '>' relation of ( CtlrClassFsm >> Starting ) to ( CtlrClassFsm >  <unnamed-region 1>):
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// </summary>
    public void Tra_0023_0028 ( TsmHandler oHandler ) {
      ( (Cla_0017_0019) oHandler.Owner ).Function_1010 ( oHandler );
      // Function_1010 runs, and signals the trigger ready, before the current state becomes
      // Starting.
      mCurrentState = oLea_0023_0026;
      mCurrentState.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> Idle ) from ( CtlrClassFsm >  <unnamed-region 1>):
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public void Tra_0023_0029 ( TsmHandler oHandler ) {
      ( (Cla_0017_0019) oHandler.Owner ).Function_1011 ( oHandler );
      // The user callback and the supervisor call both run before the region is back in Idle.
      mCurrentState = oLea_0023_0025;
      mCurrentState.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Respond whether '( CtlrClassFsm > <unnamed-region 1> )' has a Prospect for oHandler:
    /// </summary>
    public override TsmProspect GetProspect ( int PortId, int Command ) {
      // The union of what Idle and Starting accept.
      switch ( PortId ) { // PortId
        case 20 : // pp_User
          switch ( Command ) { // Command
            case 1 : // Start
            return ( TsmProspect.OK );
          }
        break;

        case 21 : // rp_Driver
          switch ( Command ) { // Command
            case 2 : // CbBegin
            return ( TsmProspect.OK );
          }
        break;
      }
      return ( TsmProspect.NOK );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute a transition of '( CtlrClassFsm > <unnamed-region 1> )' from ( CtlrClassFsm >  <unnamed-region 1>):
    /// - InitialState
    /// - Idle
    /// - Starting
    /// - ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public override bool ExecuteTransition ( TsmHandler oHandler ) {
      bool bTransitionBusy = false;

      switch ( oHandler.Index ) {
        case 27 : // ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
          Tra_0023_0027 ( oHandler );
        break;
        case 28 : // ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
          Tra_0023_0028 ( oHandler );
        break;
        case 29 : // ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
          Tra_0023_0029 ( oHandler );
        break;
      default :
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }
      // Always false: the region completes each transition itself.
      return ( bTransitionBusy );
    }

  } // Reg_0022_0023
} // Foreign
