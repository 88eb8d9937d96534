/*
 * Starting state of CtlrServerPsm. It accepts no port calls and leaves only on native command 81
 * on TsmClass.NativePortId, which records the CbStarted step and requests transition 81 back to
 * Idle. On that transition Reg_0074_0075 sends the callback. Entering registers the native list
 * with TsmSupervisor, and leaving through 81 passes it to NativeExit.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Lea_0075_0078 : TsmLeaf
{
  /// <summary>
  /// Holds 81, the same number as the outgoing transition and the native command this state
  /// accepts.
  /// </summary>
  private int[] aNatives = new int[] { 81 };

  public Lea_0075_0078( TsmBase oParent) : base()
  {
    TsmName = "Starting";
    TsmParent = oParent;
    mNrTransitions = 1;
    mTransitions = new TsmTransition[ mNrTransitions ];
    mTransitions[0] = new TsmTransition( 81, "( CtlrServerPsm >> Starting ) => ( CtlrServerPsm >> Idle )");
  }
  public override void Initial( TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.OK;
  }
  /// <summary>
  /// Entry path for transition 80 from Idle: AtEntry registers the natives before Initial sets OK.
  /// </summary>
  public void Tra_0075_0080( TsmHandler oHandler)
  {
    this.AtEntry( oHandler );
    this.Initial( oHandler );
  }
  public override void AtEntry( TsmHandler oHandler)
  {
    bVisit = true;
    TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
  }
  public override void AtExit( TsmHandler oHandler)
  {
    TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
  }
  /// <summary>
  /// OK only for native command 81; Start calls on port 73 give NOK while this state is current.
  /// </summary>
  public override TsmProspect GetProspect( int PortId, int Command)
  {
    {
      int _CS_SWITCH_VAR_15 = PortId;
      switch( _CS_SWITCH_VAR_15)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_16 = Command;
            switch( _CS_SWITCH_VAR_16)
            {
              case 81 :
                return TsmProspect.OK;
            }
          }
          break;
      }
    }
    return TsmProspect.NOK;
  }
  public override void ExecuteTrigger( TsmHandler oHandler)
  {
    {
      int _CS_SWITCH_VAR_17 = oHandler.Trigger.PortId;
      switch( _CS_SWITCH_VAR_17)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_18 = oHandler.Trigger.Command;
            switch( _CS_SWITCH_VAR_18)
            {
              case 81 :
                // Records the native step, then sets TRANSITION with index 81 and bTaken; only
                // this case sets bTaken.
                TsmRecorder.AddNative( "( CtlrServerPsm >> Starting ) => ( CtlrServerPsm >> Idle ) # CbStarted((float)3.14);" );
                oHandler.Action = TsmHandlerAction.TRANSITION;
                oHandler.Index = 81;
                oHandler.bTaken = true;
                mTransitions[0].bVisit = true;
                break;
              default :
                oHandler.Action = TsmHandlerAction.NOK;
                break;
            }
          }
          break;
        default :
          // Other ports and native commands give NOK without changing Index.
          oHandler.Action = TsmHandlerAction.NOK;
          break;
      }
    }
  }
  public override Boolean ExecuteTransition( TsmHandler oHandler)
  {
    bool bBreak = false;
    switch( oHandler.Index)
    {
      case 81 :
        // AtExit passes the natives registered by AtEntry to NativeExit when the state is left;
        // only 81 returns true.
        AtExit( oHandler );
        bBreak = true;
        break;
      case 80 :
        this.Tra_0075_0080( oHandler );
        break;
      default :
        // Indexes other than 80 and 81 throw.
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
