using TsmRTE;

namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Reactive class Fsm_0006_0009 for 
  /// ( CtlrClassFsm )
  /// </summary>
  public class Fsm_0006_0009: TsmFsm {

    private Reg_0009_0010 oReg_0009_0010;

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Fsm_0006_0009 ( TsmBase oParent ) {
      TsmName = "CtlrClassFsm";
      TsmParent = oParent;

      // The machine has one region; mNrTransitions is 0 because all transitions live inside that
      // region.
      oReg_0009_0010 = new Reg_0009_0010 ( this );
      mRegions.Add ( oReg_0009_0010 );
      mNrTransitions = 0;
    } // Fsm_0006_0009()

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// @entry state <no-lca-state> from ( CtlrClassFsm):
    /// </summary>
    public override void AtEntry ( TsmHandler oHandler ) {
      bVisit = true;
    }
  } // Fsm_0006_0009
} // Foreign
