/*
 * C#-Tism Export: Strikes/long_
 */ 

using TsmRTE;

namespace Foreign
{

  /// <summary>
  /// Serves Begin calls that arrive on its provided port, and answers each one with a callback on
  /// its required port before returning.
  /// </summary>
  public class DriverClass : TsmClass, IDriverServer 
  {
    // ------------------
    // --- DriverClass - Ports
    // ------------------

    MyTsmIPort_IDriverServer TsmPI__Port;
    /// <summary>
    /// Required callback port, null until SetRequiredInterface attaches it; Begin calls through it,
    /// so the wiring must come first.
    /// </summary>
    TsmIPort_ICbDriverServer Port;

    // ------------------
    // --- DriverClass - Private data
    // ------------------

    double dPar = 1.0; // dummy double value as parameter
    long L10 = 55; // dummy long value to return

    // -------------------
    // --- DriverClass - Constructor
    // -------------------

    public DriverClass(TsmBase oParent, string sInstanceName)
    {
      TsmName = sInstanceName;
      TsmParent = oParent;
      TsmPI__Port = new MyTsmIPort_IDriverServer(this);
    }

    // --------------
    // --- DriverClass - Port attachment
    // --------------

    public override TsmInterfacePort GetProvidedInterface(string sPortName)
    {
      switch (sPortName)
      {
        case "DriverPort": return TsmPI__Port;
      }
      string sMessage = "No port '" + sPortName + "' @ DriverClass";
      throw new TsmException(sMessage);
    }
    public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
    {
      switch (sPortName)
      {
        case "DriverPort":
          // The cast throws InvalidCastException if the supplied port is not a
          // TsmIPort_ICbDriverServer.
          Port = (TsmIPort_ICbDriverServer) oProvidedInterface;
          return;
      }
      string sMessage = "No port '" + sPortName + "' @ DriverClass";
      throw new TsmException(sMessage);
    }

    // ------------------
    // --- DriverClass - Port Calls - <unconstrained>, ...
    // ------------------

    public long Begin(int iPar)
    {
      // The callback is issued before the return, so the caller's callback handler runs while
      // Begin is still in progress; Begin returns L10, which is 55 as initialised.
      Port.CbBegin(dPar);
      return L10;
    }
  }
}
