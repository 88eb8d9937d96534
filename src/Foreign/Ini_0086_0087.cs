/*
 * Initial pseudostate of the DriverClientPsm region. Initial requests transition 90 to Idle, and
 * ExecuteTransition accepts only that index.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Ini_0086_0087 : TsmPseudo
{
  public Ini_0086_0087( TsmBase oParent) : base()
  {
    TsmName = "InitialState";
    TsmParent = oParent;
    mNrTransitions = 1;
    mTransitions = new TsmTransition[ mNrTransitions ];
    mTransitions[0] = new TsmTransition( 90, "( DriverClientPsm >> InitialState ) => ( DriverClientPsm >> Idle )");
  }
  public override void Initial( TsmHandler oHandler)
  {
    oHandler.Action = TsmHandlerAction.TRANSITION;
    oHandler.Index = 90;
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
      case 90 :
        bBreak = true;
        break;
      default :
        // Any index other than 90 is an error for this pseudostate.
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
