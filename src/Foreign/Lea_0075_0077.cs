/*
 * Idle state of CtlrServerPsm. It accepts only command 1 on port 73, the Start call, and turns it
 * into transition 80 toward Starting. On that transition Reg_0074_0075 runs Function_1017 to fill
 * the call's return value. The state is entered through 79 from the initial pseudostate or through
 * 81 back from Starting, and has no natives or exit work.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Lea_0075_0077 : TsmLeaf
{
  public Lea_0075_0077( TsmBase oParent) : base()
  {
    TsmName = "Idle";
    TsmParent = oParent;
    mNrTransitions = 1;
    mTransitions = new TsmTransition[ mNrTransitions ];
    mTransitions[0] = new TsmTransition( 80, "( CtlrServerPsm >> Idle ) => ( CtlrServerPsm >> Starting ) : Start");
  }
  /// <summary>
  /// Entry path for transition 79 from the initial pseudostate: marks the state visited and sets
  /// OK.
  /// </summary>
  public void Tra_0075_0079( TsmHandler oHandler)
  {
    this.AtEntry( oHandler );
    this.Initial( oHandler );
  }
  public override void Initial( TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.OK;
  }
  /// <summary>
  /// Entry path for transition 81, which returns from Starting after the callback is sent.
  /// </summary>
  public void Tra_0075_0081( TsmHandler oHandler)
  {
    this.AtEntry( oHandler );
    this.Initial( oHandler );
  }
  /// <summary>
  /// bStart is not read here; only the port and command decide the transition.
  /// </summary>
  public void Port___Start( Boolean bStart, TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.TRANSITION;
    oHandler.Index = 80;
    oHandler.bTaken = true;
    mTransitions[0].bVisit = true;
  }
  public override void AtEntry( TsmHandler oHandler)
  {
    bVisit = true;
  }
  /// <summary>
  /// 73 matches the PortId Cla_0061_0072 gives its provided port, so only Start calls through that
  /// port are accepted.
  /// </summary>
  public override TsmProspect GetProspect( int PortId, int Command)
  {
    {
      int _CS_SWITCH_VAR_11 = PortId;
      switch( _CS_SWITCH_VAR_11)
      {
        case 73 :
          {
            int _CS_SWITCH_VAR_12 = Command;
            switch( _CS_SWITCH_VAR_12)
            {
              case 1 :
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
      int _CS_SWITCH_VAR_13 = oHandler.Trigger.PortId;
      switch( _CS_SWITCH_VAR_13)
      {
        case 73 :
          {
            int _CS_SWITCH_VAR_14 = oHandler.Trigger.Command;
            switch( _CS_SWITCH_VAR_14)
            {
              case 1 :
              {
                // Command 1 on port 73 must carry a Start trigger, or this cast throws.
                TsmTrigger_ICtlrServer___Start oTrigger = (TsmTrigger_ICtlrServer___Start)oHandler.Trigger;
                Port___Start( oTrigger.bStart, oHandler );
                break;
              }
              default :
                oHandler.Action = TsmHandlerAction.NOK;
                break;
            }
          }
          break;
        default :
          // Other ports and commands give NOK without setting Index or bTaken.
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
      case 79 :
        this.Tra_0075_0079( oHandler );
        break;
      case 81 :
        this.Tra_0075_0081( oHandler );
        break;
      case 80 :
        // Leaving through 80 needs no AtExit call because no natives were registered; only 80
        // returns true.
        bBreak = true;
        break;
      default :
        // Indexes other than 79, 80 and 81 throw.
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
