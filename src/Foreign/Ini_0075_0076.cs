/*
 * Initial pseudostate of the CtlrServerPsm region. Initial requests transition 79 to Idle, and
 * ExecuteTransition accepts only that index.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Ini_0075_0076 : TsmPseudo
{
  public Ini_0075_0076( TsmBase oParent) : base()
  {
    TsmName = "InitialState";
    TsmParent = oParent;
    mNrTransitions = 1;
    mTransitions = new TsmTransition[ mNrTransitions ];
    mTransitions[0] = new TsmTransition( 79, "( CtlrServerPsm >> InitialState ) => ( CtlrServerPsm >> Idle )");
  }
  public override void Initial( TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.TRANSITION;
    oHandler.Index = 79;
    // Marks the single transition as visited each time the initial step runs.
    mTransitions[0].bVisit = true;
  }
  public override void AtEntry( TsmHandler oHandler)
  {
    bVisit = true;
  }
  public override Boolean ExecuteTransition( TsmHandler oHandler)
  {
    bool bBreak = false;
    switch( oHandler.Index)
    {
      case 79 :
        bBreak = true;
        break;
      default :
        // Any index other than 79 is an error for this pseudostate.
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
