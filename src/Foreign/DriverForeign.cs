/*
 * Wraps one DriverClass instance, named "DriverClass", as a component. It maps the component's
 * external port name d_pp_Driver onto that class's DriverPort, for both the provided and the
 * required side. Any other port name throws a TsmException that names the component.
 */
using TsmRTE;

namespace Foreign
{
  public class DriverForeign : TsmPComponent
  {
    private DriverClass m_DriverClass;

    public DriverForeign(TsmBase oParent, string sInstanceName)
    {
      TsmName = sInstanceName;
      TsmParent = oParent;
      m_DriverClass = new DriverClass(this, "DriverClass");
    }

    public override TsmInterfacePort GetProvidedInterface(string sPortName)
    {
      switch (sPortName)
      {
        case "d_pp_Driver": return m_DriverClass.GetProvidedInterface("DriverPort");
      }
      string sMessage = "No port '" + sPortName + "' @ DriverForeign";
      throw new TsmException(sMessage);
    }
    public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
    {
      switch (sPortName)
      {
        case "d_pp_Driver":
          // Both directions use the same outer name, so one connection wires both the Begin
          // service and its callback.
          m_DriverClass.SetRequiredInterface("DriverPort", oProvidedInterface);
          return;
      }
      string sMessage = "No port '" + sPortName + "' @ DriverForeign";
      throw new TsmException(sMessage);
    }
  }
}
