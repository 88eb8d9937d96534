/*
 * Top-level state machine of CtlrClientPsm, with one region, Reg_0064_0065, and no transitions of
 * its own; entering it only marks it visited.
 */
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Fsm_0062_0064 : TsmFsm
{
  private Reg_0064_0065 oReg_0064_0065;

  public Fsm_0062_0064( TsmBase oParent) : base()
  {
    TsmName = "CtlrClientPsm";
    TsmParent = oParent;
    oReg_0064_0065 = new Reg_0064_0065( this );
    mRegions.Add( oReg_0064_0065 );
    mNrTransitions = 0;
  }
  public override void AtEntry( TsmHandler oHandler)
  {
    bVisit = true;
  }
}
}
