/*
 * Single region of CtlrClientPsm, holding the initial pseudostate and the Idle and Starting
 * leaves. Initial clears the final flag and enters the pseudostate. Each transition method makes
 * its target leaf the current state and runs the handler on it. Transition 70, Idle to Starting,
 * first calls Function_1003 on the owning class, which calls Start on the server. GetProspect
 * accepts the union of the leaves' events: native 70, and command 4 on port 63.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Reg_0064_0065 : TsmRegion
{
  private Ini_0065_0066 oIni_0065_0066;
  private Lea_0065_0067 oLea_0065_0067;
  private Lea_0065_0068 oLea_0065_0068;

  public Reg_0064_0065( TsmBase oParent) : base()
  {
    TsmName = "";
    TsmParent = oParent;
    oIni_0065_0066 = new Ini_0065_0066( this );
    oLea_0065_0067 = new Lea_0065_0067( this );
    oLea_0065_0068 = new Lea_0065_0068( this );
    // mStates holds the pseudostate, Idle and Starting in that order; the count of 3 sizes the
    // array filled below.
    mNrStates = 3;
    mStates = new TsmState[ mNrStates ];
    mStates[0] = oIni_0065_0066;
    mStates[1] = oLea_0065_0067;
    mStates[2] = oLea_0065_0068;
  }
  public override void Initial( TsmHandler oHandler)
  {
    // Clearing mbFinal lets the region be entered again from its start.
    mbFinal = false;
    oHandler.Action = TsmHandlerAction.ENTER;
    oIni_0065_0066.ExecuteHandler( oHandler );
  }
  public void Tra_0065_0069( TsmHandler oHandler)
  {
    // Target of transition 69 is Idle; the handler then runs Idle's entry path.
    mCurrentState = oLea_0065_0067;
    mCurrentState.ExecuteHandler( oHandler );
  }
  public void Tra_0065_0070( TsmHandler oHandler)
  {
    ((Cla_0061_0062)oHandler.Owner).Function_1003( oHandler );
    // Start has already been called on the server when Starting becomes current.
    mCurrentState = oLea_0065_0068;
    mCurrentState.ExecuteHandler( oHandler );
  }
  public void Tra_0065_0071( TsmHandler oHandler)
  {
    // Transition 71 from Starting makes Idle current again.
    mCurrentState = oLea_0065_0067;
    mCurrentState.ExecuteHandler( oHandler );
  }
  public override TsmProspect GetProspect( int PortId, int Command)
  {
    {
      int _CS_SWITCH_VAR_8 = PortId;
      switch( _CS_SWITCH_VAR_8)
      {
        case TsmClass.NativePortId :
          {
            int _CS_SWITCH_VAR_9 = Command;
            switch( _CS_SWITCH_VAR_9)
            {
              case 70 :
                return TsmProspect.OK;
            }
          }
          break;
        // Port 63 with command 4 is the CbStarted callback that Starting handles.
        case 63 :
          {
            int _CS_SWITCH_VAR_10 = Command;
            switch( _CS_SWITCH_VAR_10)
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
  /// <summary>
  /// All three known indexes return false; an unknown index throws.
  /// </summary>
  public override Boolean ExecuteTransition( TsmHandler oHandler)
  {
    bool bBreak = false;
    switch( oHandler.Index)
    {
      case 69 :
        this.Tra_0065_0069( oHandler );
        break;
      case 70 :
        this.Tra_0065_0070( oHandler );
        break;
      case 71 :
        this.Tra_0065_0071( oHandler );
        break;
      default :
        throw new TsmException( "Unknown Index " + oHandler.Index);
    }
    return bBreak;
  }
}
}
