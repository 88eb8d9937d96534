/*
 * C#-Tism Export: User/String
 */
 
using System;
using System.Threading;
using TsmRTE;

namespace Foreign
{
  // ---------------
  // --- UserClass
  // ---------------

  public class UserClass : TsmClass, ICbCtlrServer
  {
    // ------------------
    // --- UserClass - Ports
    // ------------------

    MyTsmIPort_ICbCtlrServer TsmPI__Port;
    /// <summary>
    /// Required port on which TsmRun issues Start; it is attached by SetRequiredInterface under the
    /// name UserPort.
    /// </summary>
    TsmIPort_ICtlrServer Port;

    // ------------------
    // --- UserClass - Private data
    // ------------------

    int iRv;
    /// <summary>
    /// Set by CbStarted when the callback arrives; TsmRun polls it to learn that it may finish.
    /// </summary>
    bool bCallback = false;

    // -------------------
    // --- UserClass - Constructor
    // -------------------

    public UserClass(TsmBase oParent, string sInstanceName)
    {
      TsmName = sInstanceName;
      TsmParent = oParent;
      // Provided port whose CbStarted override forwards straight to this object's CbStarted.
      TsmPI__Port = new MyTsmIPort_ICbCtlrServer(this);
    }

    // --------------
    // --- UserClass - Port attachment
    // --------------

    public override TsmInterfacePort GetProvidedInterface(string sPortName)
    {
      switch (sPortName)
      {
        case "UserPort": return TsmPI__Port;
      }
      string sMessage = "No port '" + sPortName + "' @ UserClass";
      throw new TsmException(sMessage);
    }
    public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
    {
      switch (sPortName)
      {
        case "UserPort":
          // The cast throws InvalidCastException for a port of any other type.
          Port = (TsmIPort_ICtlrServer) oProvidedInterface;
          return;
      }
      string sMessage = "No port '" + sPortName + "' @ UserClass";
      throw new TsmException(sMessage);
    }

    // --------------
    // --- UserClass - Trigger execution
    // --------------

    public override void TsmRun(Object oObject)
    {
      // Port must have been attached before this call. After Start returns, the loop polls every
      // 100 ms, with no time limit, until CbStarted sets bCallback.
      iRv = Port.Start(true);
      while (!bCallback) Thread.Sleep(100);
      Thread.Sleep(1000);	// Allow trace in lifeline to be completed
    }

    // --------------
    // --- UserClass - Constituent Functions
    // --------------

    public void CbStarted(float fCbStart)
    {
      Tsm.Log("CbStarted");
      // Logs first, then releases the wait loop in TsmRun.
      bCallback = true;
    }
  }

}
