using TsmRTE;

namespace Foreign {
  // ////////////////////////////////////////////////////////////
  /// <summary>
  /// Package Pac_0002_0003 named 'Controller' for 
  /// ( Xmi > Data > Repository > Controller )
  /// </summary>
  public class Pac_0002_0003: TsmPackage {

    // ////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor
    /// </summary>
    public Pac_0002_0003 ( TsmBase oParent ) {
      // The package only names the grouping and holds no state of its own.
      TsmName = "Controller";
      TsmParent = oParent;
    }

  } // Pac_0002_0003
} // Foreign
