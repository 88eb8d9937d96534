/*
 * Idle state of DriverClientPsm. It accepts no port calls and leaves only on native command 91 on
 * TsmClass.NativePortId, which records the Begin step and requests transition 91 to Beginning.
 * Entering hands its native list to TsmSupervisor.NativeEntry, and leaving through 91 hands it to
 * NativeExit. Indexes 90, the transition from Ini_0086_0087, and 92 run this state's entry path.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Lea_0086_0088 : TsmLeaf
{
  /// <summary>
  /// The same array goes to NativeEntry and NativeExit, so both calls see identical contents.
  /// </summary>
  private int[] aNatives = new int[] { -91 };

  public Lea_0086_0088( TsmBase oParent) : base()
  {
    TsmName = "Idle";
    TsmParent = oParent;
    mNrTransitions = 1;
    mTransitions = new TsmTransition[ mNrTransitions ];
    mTransitions[0] = new TsmTransition( 91, "( DriverClientPsm >> Idle ) => ( DriverClientPsm >> Beginning )");
  }
  /// <summary>
  /// Entry path for transition 90: AtEntry marks the state visited and registers natives, then
  /// Initial sets OK.
  /// </summary>
  public void Tra_0086_0090( TsmHandler oHandler)
  {
    this.AtEntry( oHandler );
    this.Initial( oHandler );
  }
  public override void Initial( TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.OK;
  }
  /// <summary>
  /// Entry path for transition 92, with the same steps as for 90.
  /// </summary>
  public void Tra_0086_0092( TsmHandler oHandler)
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
  /// OK only for native command 91; every port command gives NOK.
  /// </summary>
  public override TsmProspect GetProspect( int PortId, int Command)
  {
    {
      int _CS_SWITCH_VAR_22 = PortId;
      switch( _CS_SWITCH_VAR_22)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_23 = Command;
            switch( _CS_SWITCH_VAR_23)
            {
              case 91 :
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
      int _CS_SWITCH_VAR_24 = oHandler.Trigger.PortId;
      switch( _CS_SWITCH_VAR_24)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_25 = oHandler.Trigger.Command;
            switch( _CS_SWITCH_VAR_25)
            {
              case 91 :
                // Records the native step, then sets TRANSITION with index 91 and bTaken; only
                // this case sets bTaken.
                TsmRecorder.AddNative( "( DriverClientPsm >> Idle ) => ( DriverClientPsm >> Beginning ) # lRv = Begin(iBeginPar);" );
                oHandler.Action = TsmHandlerAction.TRANSITION;
                oHandler.Index = 91;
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
          oHandler.Action = TsmHandlerAction.NOK;
          // Any other port, like any other native command, gives NOK without changing Index.
          break;
      }
    }
  }
  public override Boolean ExecuteTransition( TsmHandler oHandler)
  {
    bool bBreak = false;
    switch( oHandler.Index)
    {
      case 90 :
        this.Tra_0086_0090( oHandler );
        break;
      case 91 :
        // Leaving Idle calls AtExit so the registered natives go to NativeExit; only 91 returns
        // true, while 90 and 92 return false.
        AtExit( oHandler );
        bBreak = true;
        break;
      case 92 :
        this.Tra_0086_0092( oHandler );
        break;
      default :
        // Indexes other than 90, 91 and 92 throw.
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
