using TsmRTE;

namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Reactive class Fsm_0019_0022 for 
  /// ( CtlrClassFsm )
  /// </summary>
  public class Fsm_0019_0022: TsmFsm {

    private Reg_0022_0023 oReg_0022_0023;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Fsm_0019_0022 ( TsmBase oParent ) {
      TsmName = "CtlrClassFsm";
      TsmParent = oParent;

      // One region; the machine itself has no transitions.
      oReg_0022_0023 = new Reg_0022_0023 ( this );
      mRegions.Add ( oReg_0022_0023 );
      mNrTransitions = 0;
    } // Fsm_0019_0022()

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// @entry state CtlrClassFsm from ( CtlrClassFsm):
    /// </summary>
    public override void AtEntry ( TsmHandler oHandler ) {
      bVisit = true;
    }
  } // Fsm_0019_0022
} // Foreign
