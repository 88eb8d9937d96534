/*
 * Idle state of CtlrClientPsm. It accepts no port calls and leaves only on native command 70 on
 * TsmClass.NativePortId, which records the Start step and requests transition 70 to Starting.
 * Entering hands its native list to TsmSupervisor.NativeEntry, and leaving through 70 hands it to
 * NativeExit. In ExecuteTransition, indexes 69 and 71 run this state's entry path and 70 runs its
 * exit.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Lea_0065_0067 : TsmLeaf
{
  /// <summary>
  /// The same array goes to NativeEntry and NativeExit, so both calls see identical contents.
  /// </summary>
  private int[] aNatives = new int[] { -70 };

  public Lea_0065_0067( TsmBase oParent) : base()
  {
    TsmName = "Idle";
    TsmParent = oParent;
    mNrTransitions = 1;
    mTransitions = new TsmTransition[ mNrTransitions ];
    mTransitions[0] = new TsmTransition( 70, "( CtlrClientPsm >> Idle ) => ( CtlrClientPsm >> Starting )");
  }
  /// <summary>
  /// Entry path for transition 69: AtEntry marks the state visited and registers its natives, then
  /// Initial sets the handler to OK.
  /// </summary>
  public void Tra_0065_0069( TsmHandler oHandler)
  {
    this.AtEntry( oHandler );
    this.Initial( oHandler );
  }
  public override void Initial( TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.OK;
  }
  /// <summary>
  /// Entry path for transition 71, the return from Starting after CbStarted, with the same steps as
  /// for 69.
  /// </summary>
  public void Tra_0065_0071( TsmHandler oHandler)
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
  /// OK only for native command 70; every port command gives NOK, so CbStarted is not accepted
  /// while Idle is current.
  /// </summary>
  public override TsmProspect GetProspect( int PortId, int Command)
  {
    {
      int _CS_SWITCH_VAR_0 = PortId;
      switch( _CS_SWITCH_VAR_0)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_1 = Command;
            switch( _CS_SWITCH_VAR_1)
            {
              case 70 :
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
      int _CS_SWITCH_VAR_2 = oHandler.Trigger.PortId;
      switch( _CS_SWITCH_VAR_2)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_3 = oHandler.Trigger.Command;
            switch( _CS_SWITCH_VAR_3)
            {
              case 70 :
                // Records the native step, then sets TRANSITION with index 70 and bTaken; only
                // this case sets bTaken.
                TsmRecorder.AddNative( "( CtlrClientPsm >> Idle ) => ( CtlrClientPsm >> Starting ) # iRv=Start(true);" );
                oHandler.Action = TsmHandlerAction.TRANSITION;
                oHandler.Index = 70;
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
          // Any other port, like any other native command, gives NOK without changing Index.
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
      case 69 :
        this.Tra_0065_0069( oHandler );
        break;
      case 70 :
        // Leaving Idle calls AtExit so the natives registered on entry are passed to NativeExit;
        // only 70 returns true, while 69 and 71 return false.
        AtExit( oHandler );
        bBreak = true;
        break;
      case 71 :
        this.Tra_0065_0071( oHandler );
        break;
      default :
        // Indexes other than 69, 70 and 71 throw.
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
