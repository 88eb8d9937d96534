/*
 * Single region of CtlrServerPsm, holding the initial pseudostate and the Idle and Starting
 * leaves. Initial clears the final flag and enters the pseudostate. Each transition method makes
 * its target leaf current and runs the handler on it, after any effect on the owning class.
 * Transition 80, Idle to Starting, runs Function_1017 to store Start's return value on the
 * trigger, and transition 81, back to Idle, runs Function_1004 to send CbStarted. GetProspect
 * accepts native 81, and command 1 on port 73.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Reg_0074_0075 : TsmRegion
{
  private Ini_0075_0076 oIni_0075_0076;
  private Lea_0075_0077 oLea_0075_0077;
  private Lea_0075_0078 oLea_0075_0078;

  public Reg_0074_0075( TsmBase oParent) : base()
  {
    TsmName = "";
    TsmParent = oParent;
    oIni_0075_0076 = new Ini_0075_0076( this );
    oLea_0075_0077 = new Lea_0075_0077( this );
    oLea_0075_0078 = new Lea_0075_0078( this );
    // mStates holds the pseudostate, Idle and Starting in that order; the count of 3 sizes the
    // array filled below.
    mNrStates = 3;
    mStates = new TsmState[ mNrStates ];
    mStates[0] = oIni_0075_0076;
    mStates[1] = oLea_0075_0077;
    mStates[2] = oLea_0075_0078;
  }
  public override void Initial( TsmHandler oHandler)
  {
    // Clearing mbFinal lets the region be entered again from its start.
    mbFinal = false;
    oHandler.Action = TsmHandlerAction.ENTER;
    oIni_0075_0076.ExecuteHandler( oHandler );
  }
  public void Tra_0075_0079( TsmHandler oHandler)
  {
    // Target of transition 79 from the initial pseudostate is Idle.
    mCurrentState = oLea_0075_0077;
    mCurrentState.ExecuteHandler( oHandler );
  }
  public void Tra_0075_0081( TsmHandler oHandler)
  {
    ((Cla_0061_0072)oHandler.Owner).Function_1004( oHandler );
    // The CbStarted callback has been sent before Idle becomes current again.
    mCurrentState = oLea_0075_0077;
    mCurrentState.ExecuteHandler( oHandler );
  }
  public void Tra_0075_0080( TsmHandler oHandler)
  {
    ((Cla_0061_0072)oHandler.Owner).Function_1017( oHandler );
    // The return value is written to the Start trigger before Starting is entered.
    mCurrentState = oLea_0075_0078;
    mCurrentState.ExecuteHandler( oHandler );
  }
  public override TsmProspect GetProspect( int PortId, int Command)
  {
    {
      int _CS_SWITCH_VAR_19 = PortId;
      switch( _CS_SWITCH_VAR_19)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_20 = Command;
            switch( _CS_SWITCH_VAR_20)
            {
              case 81 :
                return TsmProspect.OK;
            }
          }
          break;
        // Port 73 with command 1 is the Start call that Idle handles.
        case 73 :
          {
            int _CS_SWITCH_VAR_21 = Command;
            switch( _CS_SWITCH_VAR_21)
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
  /// <summary>
  /// All three known indexes return false; an unknown index throws.
  /// </summary>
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
        this.Tra_0075_0080( oHandler );
        break;
      default :
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
