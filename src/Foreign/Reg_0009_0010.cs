using System;
using TsmRTE;

namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Region class Reg_0009_0010 for 
  /// ( CtlrClassFsm > <unnamed-region 1>  )
  /// </summary>
  public class Reg_0009_0010: TsmRegion {

    /// <summary>
    /// The region owns its three states and keeps them for its lifetime; mStates order puts the
    /// pseudo state first.
    /// </summary>
    private Ini_0010_0011 oIni_0010_0011;
    private Lea_0010_0012 oLea_0010_0012;
    private Lea_0010_0013 oLea_0010_0013;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Reg_0009_0010 ( TsmBase oParent ) {
      TsmName = "";
      TsmParent = oParent;

      oIni_0010_0011 = new Ini_0010_0011 ( this );
      oLea_0010_0012 = new Lea_0010_0012 ( this );
      oLea_0010_0013 = new Lea_0010_0013 ( this );
      mNrStates = 3;
      mStates = new TsmState [ mNrStates ];
      mStates [ 0 ] = oIni_0010_0011;
      mStates [ 1 ] = oLea_0010_0012;
      mStates [ 2 ] = oLea_0010_0013;
    } // Reg_0009_0010()

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Reset the oHandler for <unnamed-region 1> from ( CtlrClassFsm >  <unnamed-region 1>):
    /// </summary>
    public override void Initial ( TsmHandler oHandler ) {
      // Clears the final flag so the region can run again, then enters through the pseudo state,
      // which chains transition 14 into Idle.
      mbFinal = false;
      oHandler.Action = TsmHandlerAction.ENTER;
      oIni_0010_0011.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> InitialState ) from ( CtlrClassFsm >  <unnamed-region 1>):
    /// - ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
    /// </summary>
    public void Tra_0010_0014 ( TsmHandler oHandler ) {
      // InitialState to Idle has no effect, so it only switches the current state and runs Idle's
      // handler.
      mCurrentState = oLea_0010_0012;
      mCurrentState.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '>' relation of ( CtlrClassFsm >> Starting ) to ( CtlrClassFsm >  <unnamed-region 1>):
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// </summary>
    public void Tra_0010_0015 ( TsmHandler oHandler ) {
      ( (Cla_0004_0006) oHandler.Owner ).Function_1008 ( oHandler );
      // The driver's Begin is called before the current state becomes Starting, so Starting is
      // entered only after the request is made.
      mCurrentState = oLea_0010_0013;
      mCurrentState.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> Idle ) from ( CtlrClassFsm >  <unnamed-region 1>):
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public void Tra_0010_0016 ( TsmHandler oHandler ) {
      ( (Cla_0004_0006) oHandler.Owner ).Function_1009 ( oHandler );
      // The user callback runs first, then the region returns to Idle, which is ready for the next
      // Start.
      mCurrentState = oLea_0010_0012;
      mCurrentState.ExecuteHandler ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Respond whether '( CtlrClassFsm > <unnamed-region 1> )' has a Prospect for oHandler:
    /// </summary>
    public override TsmProspect GetProspect ( int PortId, int Command ) {
      // The union of what Idle and Starting accept, so the region answers OK for any trigger one
      // of its states can take.
      switch ( PortId ) { // PortId
        case 7 : // pp_User
          switch ( Command ) { // Command
            case 1 : // Start
            return ( TsmProspect.OK );
          }
        break;

        case 8 : // rp_Driver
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
        case 14 : // ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
          Tra_0010_0014 ( oHandler );
        break;
        case 15 : // ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
          Tra_0010_0015 ( oHandler );
        break;
        case 16 : // ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
          Tra_0010_0016 ( oHandler );
        break;
      default :
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }
      // Always false: the region finishes each transition itself, so nothing is left pending.
      return ( bTransitionBusy );
    }

  } // Reg_0009_0010
} // Foreign
