/*
 * Top-level state machine of CtlrServerPsm, with one region, Reg_0074_0075, and no transitions of
 * its own; entering it only marks it visited.
 */
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Fsm_0072_0074 : TsmFsm
{
  private Reg_0074_0075 oReg_0074_0075;

  public Fsm_0072_0074( TsmBase oParent) : base()
  {
    TsmName = "CtlrServerPsm";
    TsmParent = oParent;
    oReg_0074_0075 = new Reg_0074_0075( this );
    mRegions.Add( oReg_0074_0075 );
    mNrTransitions = 0;
  }
  public override void AtEntry( TsmHandler oHandler)
  {
    bVisit = true;
  }
}
}
