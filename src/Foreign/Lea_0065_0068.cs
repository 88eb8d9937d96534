/*
 * Starting state of CtlrClientPsm, entered by transition 70 after Start has been called on the
 * server. It accepts only command 4 on port 63, the CbStarted callback, and answers it by
 * requesting transition 71 back to Idle. It has no natives, so entering only marks it visited and
 * leaving needs no exit work.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Lea_0065_0068 : TsmLeaf
{
  public Lea_0065_0068( TsmBase oParent) : base()
  {
    TsmName = "Starting";
    TsmParent = oParent;
    mNrTransitions = 1;
    mTransitions = new TsmTransition[ mNrTransitions ];
    mTransitions[0] = new TsmTransition( 71, "( CtlrClientPsm >> Starting ) => ( CtlrClientPsm >> Idle ) : CbStarted");
  }
  public override void Initial( TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.OK;
  }
  /// <summary>
  /// Entry path for transition 70 from Idle: marks the state visited, then sets the handler to OK.
  /// </summary>
  public void Tra_0065_0070( TsmHandler oHandler)
  {
    this.AtEntry( oHandler );
    this.Initial( oHandler );
  }
  /// <summary>
  /// Turns the callback into transition 71 by writing Action, Index and bTaken into the handler
  /// that ExecuteTrigger received.
  /// </summary>
  public void Port___CbStarted( Single fCbStart, TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.TRANSITION;
    oHandler.Index = 71;
    oHandler.bTaken = true;
    mTransitions[0].bVisit = true;
  }
  public override void AtEntry( TsmHandler oHandler)
  {
    bVisit = true;
  }
  /// <summary>
  /// 63 is the id Cla_0061_0062 gives its callback port in TsmInitialise; command 4 is the only one
  /// accepted there.
  /// </summary>
  public override TsmProspect GetProspect( int PortId, int Command)
  {
    {
      int _CS_SWITCH_VAR_4 = PortId;
      switch( _CS_SWITCH_VAR_4)
      {
        case 63 :
          {
            int _CS_SWITCH_VAR_5 = Command;
            switch( _CS_SWITCH_VAR_5)
            {
              case 4 :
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
      int _CS_SWITCH_VAR_6 = oHandler.Trigger.PortId;
      switch( _CS_SWITCH_VAR_6)
      {
        case 63 :
          {
            int _CS_SWITCH_VAR_7 = oHandler.Trigger.Command;
            switch( _CS_SWITCH_VAR_7)
            {
              case 4 :
              {
                // Command 4 on port 63 must carry a CbStarted trigger, or this cast throws.
                TsmTrigger_ICbCtlrServer___CbStarted oTrigger = (TsmTrigger_ICbCtlrServer___CbStarted)oHandler.Trigger;
                Port___CbStarted( oTrigger.fCbStart, oHandler );
                break;
              }
              default :
                oHandler.Action = TsmHandlerAction.NOK;
                break;
            }
          }
          break;
        default :
          // Other ports and commands give NOK and leave Index and bTaken untouched.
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
      case 70 :
        this.Tra_0065_0070( oHandler );
        break;
      case 71 :
        // Since no natives were registered, leaving through 71 only returns true.
        bBreak = true;
        break;
      default :
        // Indexes other than 70 and 71 throw.
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
