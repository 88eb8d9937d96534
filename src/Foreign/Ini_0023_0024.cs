using System;
using TsmRTE;

namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Pseudo Class Ini_0023_0024 for 
  /// ( CtlrClassFsm >> InitialState ) @ ( Rse > ThrCtlrComp > CtlrClass > CtlrClassFsm > <unnamed-region 1> > <unnamed-state 2> )
  /// </summary>
  public class Ini_0023_0024: TsmPseudo {

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Ini_0023_0024 ( TsmBase oParent ) {
      // Threaded variant of the pseudo state; it uses indices 27 to 29 instead of 14 to 16, so the
      // two variants never share index values.
      TsmName = "InitialState";
      TsmParent = oParent;

      mNrTransitions = 1;
      mTransitions = new TsmTransition [ mNrTransitions ];
      // Index 27 must match the cases in ExecuteTransition here, in Idle and in Reg_0022_0023.
      mTransitions [ 0 ] = new TsmTransition ( 27, "( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )" );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Reset the oHandler for InitialState from ( CtlrClassFsm > <unnamed-region 1>  > <unnamed-state 2>):
    /// - ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
    /// </summary>
    public override void Initial ( TsmHandler oHandler ) {
      // Makes the region take transition 27 at once on ENTER, which leaves the machine in Idle.
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 27;

      mTransitions [ 0 ].bVisit = true;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// @entry state InitialState from ( CtlrClassFsm > <unnamed-region 1>):
    /// </summary>
    public override void AtEntry ( TsmHandler oHandler ) {
      bVisit = true;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute a transition of '( CtlrClassFsm > <unnamed-region 1> )' from ( CtlrClassFsm > <unnamed-region 1>  > <unnamed-state 2>):
    /// - InitialState
    /// </summary>
    public override bool ExecuteTransition ( TsmHandler oHandler ) {
      // Only 27 leaves this state; any other index means the tables disagree, and it throws.
      bool bTransitionBusy = false;

      switch ( oHandler.Index ) {
        case 27 :
          bTransitionBusy = true;
        break;
      default :
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }

      return ( bTransitionBusy );
    }

  } // Ini_0023_0024


  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Leaf class Lea_0023_0025 for 
  /// ( CtlrClassFsm >> Idle ) @ ( Rse > ThrCtlrComp > CtlrClass > CtlrClassFsm > <unnamed-region 1> > Idle )
  /// </summary>
  public class Lea_0023_0025: TsmLeaf {

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Lea_0023_0025 ( TsmBase oParent ) {
      // Idle waits for pp_User->Start, index 28, on port 20.
      TsmName = "Idle";
      TsmParent = oParent;

      mNrTransitions = 1;
      mTransitions = new TsmTransition [ mNrTransitions ];
      mTransitions [ 0 ] = new TsmTransition ( 28, "( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start" );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> Idle ) from ( CtlrClassFsm > <unnamed-region 1>  >):
    /// - ( CtlrClassFsm >> InitialState ) => (  )
    /// </summary>
    public void Tra_0023_0027 ( TsmHandler oHandler ) {
      // Entry runs before Initial so bVisit is set before the handler is reset to OK.
      AtEntry ( oHandler );
      Initial ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Reset the oHandler for Idle from ( CtlrClassFsm > <unnamed-region 1>  > Idle):
    /// </summary>
    public override void Initial ( TsmHandler oHandler ) {
      oHandler.Action = TsmHandlerAction.OK;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute the handler for the OUT Port 'pp_User->Start' in ( CtlrClassFsm > <unnamed-region 1> )
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// </summary>
    public void pp_User___Start ( bool bStart, TsmHandler oHandler ) {
      // Only records transition 28; the driver call and the switch to Starting run in the region.
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 28;
      oHandler.bTaken = true;

      mTransitions [ 0 ].bVisit = true;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> Idle ) from ( CtlrClassFsm > <unnamed-region 1>  >):
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public void Tra_0023_0029 ( TsmHandler oHandler ) {
      AtEntry ( oHandler );
      Initial ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// @entry state Idle from ( CtlrClassFsm > <unnamed-region 1>):
    /// </summary>
    public override void AtEntry ( TsmHandler oHandler ) {
      bVisit = true;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Respond whether this state/class (oHandler) has a Prospect on the given Port:Command:
    /// </summary>
    public override TsmProspect GetProspect ( int PortId, int Command ) {
      // Port 20 is the id Cla_0017_0019 gives pp_User; this list must match ExecuteTrigger.
      switch ( PortId ) { // PortId
        case 20 : // pp_User
          switch ( Command ) { // Command
            case 1 : // Start
            return ( TsmProspect.OK );
          }
        break;
      }
      return ( TsmProspect.NOK );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute the given trigger in the state Idle of ( CtlrClassFsm > <unnamed-region 1>  > Idle):
    /// </summary>
    public override void ExecuteTrigger ( TsmHandler oHandler ) {
      switch ( oHandler.Trigger.PortId ) { // PortId
        case 20 : // pp_User
          switch ( oHandler.Trigger.Command ) { // Command
            case 1 : // Start
              // The cast assumes command 1 on port 20 is always a TsmTrigger_ICtlrServer___Start.
              TsmTrigger_ICtlrServer___Start oAction_Start = (TsmTrigger_ICtlrServer___Start) oHandler.Trigger;
              pp_User___Start ( oAction_Start.bStart, oHandler );
            break;

            default :
              // Unknown commands set NOK rather than throw, so the state does not change.
              oHandler.Action = TsmHandlerAction.NOK;
            break;
          }
        break;

        default :
          oHandler.Action = TsmHandlerAction.NOK;
        break;
      }
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute a transition of '( CtlrClassFsm > <unnamed-region 1> )' from ( CtlrClassFsm > <unnamed-region 1>  > Idle):
    /// - Idle
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public override bool ExecuteTransition ( TsmHandler oHandler ) {
      bool bTransitionBusy = false;

      // Idle is the source of 28 and the target of 27 and 29.
      switch ( oHandler.Index ) {
        case 27 : // ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
          Tra_0023_0027 ( oHandler );
        break;
        case 28 : // ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
          bTransitionBusy = true;
        break;
        case 29 : // ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
          Tra_0023_0029 ( oHandler );
        break;
      default :
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }

      return ( bTransitionBusy );
    }

  } // Lea_0023_0025


  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Leaf class Lea_0023_0026 for 
  /// ( CtlrClassFsm >> Starting ) @ ( Rse > ThrCtlrComp > CtlrClass > CtlrClassFsm > <unnamed-region 1> > Starting )
  /// </summary>
  public class Lea_0023_0026: TsmLeaf {

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Lea_0023_0026 ( TsmBase oParent ) {
      // Starting waits only for rp_Driver->CbBegin, index 29, port 21, command 2.
      TsmName = "Starting";
      TsmParent = oParent;

      mNrTransitions = 1;
      mTransitions = new TsmTransition [ mNrTransitions ];
      mTransitions [ 0 ] = new TsmTransition ( 29, "( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin" );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Reset the oHandler for Starting from ( CtlrClassFsm > <unnamed-region 1>  > Starting):
    /// </summary>
    public override void Initial ( TsmHandler oHandler ) {
      oHandler.Action = TsmHandlerAction.OK;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> Starting ) from ( CtlrClassFsm > <unnamed-region 1>  >):
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// </summary>
    public void Tra_0023_0028 ( TsmHandler oHandler ) {
      AtEntry ( oHandler );
      Initial ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute the handler for the OUT Port 'rp_Driver->CbBegin' in ( CtlrClassFsm > <unnamed-region 1> )
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public void rp_Driver___CbBegin ( double dPar, TsmHandler oHandler ) {
      // Records transition 29; the callback and the return to Idle run in the region.
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 29;
      oHandler.bTaken = true;

      mTransitions [ 0 ].bVisit = true;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// @entry state Starting from ( CtlrClassFsm > <unnamed-region 1>):
    /// </summary>
    public override void AtEntry ( TsmHandler oHandler ) {
      bVisit = true;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Respond whether this state/class (oHandler) has a Prospect on the given Port:Command:
    /// </summary>
    public override TsmProspect GetProspect ( int PortId, int Command ) {
      // While Starting, a second Start gets NOK until the driver's CbBegin arrives.
      switch ( PortId ) { // PortId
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
    /// Execute the given trigger in the state Starting of ( CtlrClassFsm > <unnamed-region 1>  > Starting):
    /// </summary>
    public override void ExecuteTrigger ( TsmHandler oHandler ) {
      switch ( oHandler.Trigger.PortId ) { // PortId
        case 21 : // rp_Driver
          switch ( oHandler.Trigger.Command ) { // Command
            case 2 : // CbBegin
              // The cast assumes command 2 on port 21 is always a
              // TsmTrigger_ICbDriverServer___CbBegin.
              TsmTrigger_ICbDriverServer___CbBegin oAction_CbBegin = (TsmTrigger_ICbDriverServer___CbBegin) oHandler.Trigger;
              rp_Driver___CbBegin ( oAction_CbBegin.dPar, oHandler );
            break;

            default :
              oHandler.Action = TsmHandlerAction.NOK;
            break;
          }
        break;

        default :
          oHandler.Action = TsmHandlerAction.NOK;
        break;
      }
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute a transition of '( CtlrClassFsm > <unnamed-region 1> )' from ( CtlrClassFsm > <unnamed-region 1>  > Starting):
    /// - Starting
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public override bool ExecuteTransition ( TsmHandler oHandler ) {
      bool bTransitionBusy = false;

      // Starting is the target of 28 and the source of 29.
      switch ( oHandler.Index ) {
        case 28 : // ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
          Tra_0023_0028 ( oHandler );
        break;
        case 29 : // ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
          bTransitionBusy = true;
        break;
      default :
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }

      return ( bTransitionBusy );
    }

  } // Lea_0023_0026
} // Foreign
