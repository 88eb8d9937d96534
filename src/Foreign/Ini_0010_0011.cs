using System;
using TsmRTE;

namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Pseudo Class Ini_0010_0011 for 
  /// ( CtlrClassFsm >> InitialState ) @ ( Rse > CtlrComp > CtlrClass > CtlrClassFsm > <unnamed-region 1> > <unnamed-state 2>)
  /// </summary>
  public class Ini_0010_0011: TsmPseudo {

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Ini_0010_0011 ( TsmBase oParent ) {
      // Pseudo state that starts the region: its only move is transition 14 into Idle, so it never
      // waits for a trigger.
      TsmName = "InitialState";
      TsmParent = oParent;

      mNrTransitions = 1;
      mTransitions = new TsmTransition [ mNrTransitions ];
      // Index 14 must match the case in ExecuteTransition here, in Idle and in Reg_0009_0010, or
      // the handler throws "Unknown Index".
      mTransitions [ 0 ] = new TsmTransition ( 14, "( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )" );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Reset the oHandler for InitialState from ( CtlrClassFsm > <unnamed-region 1>  > <unnamed-state 2>):
    /// - ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
    /// </summary>
    public override void Initial ( TsmHandler oHandler ) {
      // Sets the handler to take transition 14 straight away rather than report OK, so the region
      // moves on to Idle within the same ENTER.
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 14;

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
      // Only index 14 can leave this state; returning true marks it as the source, and the target
      // side runs in Idle and the region.
      bool bTransitionBusy = false;

      switch ( oHandler.Index ) {
        case 14 :
          bTransitionBusy = true;
        break;
      default :
      // Any other index means the tables of the states and the region disagree, which is a model
      // error, so it throws instead of being ignored.
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }

      return ( bTransitionBusy );
    }

  } // Ini_0010_0011


  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Leaf class Lea_0010_0012 for 
  /// ( CtlrClassFsm >> Idle ) @ ( Rse > CtlrComp > CtlrClass > CtlrClassFsm > <unnamed-region 1> > Idle)
  /// </summary>
  public class Lea_0010_0012: TsmLeaf {

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Lea_0010_0012 ( TsmBase oParent ) {
      // Idle waits for pp_User->Start; the index 15 here must match Starting and Reg_0009_0010.
      TsmName = "Idle";
      TsmParent = oParent;

      mNrTransitions = 1;
      mTransitions = new TsmTransition [ mNrTransitions ];
      mTransitions [ 0 ] = new TsmTransition ( 15, "( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start" );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> Idle ) from ( CtlrClassFsm > <unnamed-region 1>  >):
    /// - ( CtlrClassFsm >> InitialState ) => (  )
    /// </summary>
    public void Tra_0010_0014 ( TsmHandler oHandler ) {
      // Entry runs before Initial, so bVisit is set before the handler is reset to OK for this
      // state.
      AtEntry ( oHandler );
      Initial ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Reset the oHandler for Idle from ( CtlrClassFsm > <unnamed-region 1>  > Idle):
    /// </summary>
    public override void Initial ( TsmHandler oHandler ) {
      // OK ends the handler walk, so Idle settles and waits for the next trigger.
      oHandler.Action = TsmHandlerAction.OK;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute the handler for the OUT Port 'pp_User->Start' in ( CtlrClassFsm > <unnamed-region 1> )
    /// - ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
    /// </summary>
    public void pp_User___Start ( bool bStart, TsmHandler oHandler ) {
      // Only records transition 15; the driver call and the switch to Starting happen later, in
      // the region's ExecuteTransition.
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 15;
      oHandler.bTaken = true;

      mTransitions [ 0 ].bVisit = true;
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Exe '<' relation of ( CtlrClassFsm >> Idle ) from ( CtlrClassFsm > <unnamed-region 1>  >):
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public void Tra_0010_0016 ( TsmHandler oHandler ) {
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
      // Must list the same port and command pairs that ExecuteTrigger handles; port 7 is the id
      // Cla_0004_0006 gives pp_User in TsmInitialise.
      switch ( PortId ) { // PortId
        case 7 : // pp_User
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
        case 7 : // pp_User
          switch ( oHandler.Trigger.Command ) { // Command
            case 1 : // Start
              // The cast holds only while command 1 on port 7 is always carried by
              // TsmTrigger_ICtlrServer___Start; any other trigger type throws
              // InvalidCastException.
              TsmTrigger_ICtlrServer___Start oAction_Start = (TsmTrigger_ICtlrServer___Start) oHandler.Trigger;
              pp_User___Start ( oAction_Start.bStart, oHandler );
            break;

            default :
              // Unknown commands set NOK rather than throw, so an unexpected trigger in Idle is
              // refused and the state does not change.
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

      // Idle is the source of 15 (returns true) and the target of 14 and 16 (runs entry and
      // reset).
      switch ( oHandler.Index ) {
        case 14 : // ( CtlrClassFsm >> InitialState ) => ( CtlrClassFsm >> Idle )
          Tra_0010_0014 ( oHandler );
        break;
        case 15 : // ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
          bTransitionBusy = true;
        break;
        case 16 : // ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
          Tra_0010_0016 ( oHandler );
        break;
      default :
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }

      return ( bTransitionBusy );
    }

  } // Lea_0010_0012


  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Leaf class Lea_0010_0013 for 
  /// ( CtlrClassFsm >> Starting ) @ ( Rse > CtlrComp > CtlrClass > CtlrClassFsm > <unnamed-region 1> > Starting)
  /// </summary>
  public class Lea_0010_0013: TsmLeaf {

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Lea_0010_0013 ( TsmBase oParent ) {
      // Starting waits only for rp_Driver->CbBegin, index 16, port 8, command 2.
      TsmName = "Starting";
      TsmParent = oParent;

      mNrTransitions = 1;
      mTransitions = new TsmTransition [ mNrTransitions ];
      mTransitions [ 0 ] = new TsmTransition ( 16, "( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin" );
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
    public void Tra_0010_0015 ( TsmHandler oHandler ) {
      AtEntry ( oHandler );
      Initial ( oHandler );
    }

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Execute the handler for the OUT Port 'rp_Driver->CbBegin' in ( CtlrClassFsm > <unnamed-region 1> )
    /// - ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
    /// </summary>
    public void rp_Driver___CbBegin ( double dPar, TsmHandler oHandler ) {
      // Records transition 16; the user callback and the return to Idle run in the region.
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 16;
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
      // Only CbBegin is accepted while Starting, so a second Start from the user gets NOK until
      // the driver answers.
      switch ( PortId ) { // PortId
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
    /// Execute the given trigger in the state Starting of ( CtlrClassFsm > <unnamed-region 1>  > Starting):
    /// </summary>
    public override void ExecuteTrigger ( TsmHandler oHandler ) {
      switch ( oHandler.Trigger.PortId ) { // PortId
        case 8 : // rp_Driver
          switch ( oHandler.Trigger.Command ) { // Command
            case 2 : // CbBegin
              // The cast assumes command 2 on port 8 is always a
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

      // Starting is the target of 15 (runs entry and reset) and the source of 16 (returns true).
      switch ( oHandler.Index ) {
        case 15 : // ( CtlrClassFsm >> Idle ) => ( CtlrClassFsm >> Starting ) : pp_User->Start
          Tra_0010_0015 ( oHandler );
        break;
        case 16 : // ( CtlrClassFsm >> Starting ) => ( CtlrClassFsm >> Idle ) : rp_Driver->CbBegin
          bTransitionBusy = true;
        break;
      default :
      throw new TsmException ("Unknown Index " + oHandler.Index);
      }

      return ( bTransitionBusy );
    }

  } // Lea_0010_0013
} // Foreign
