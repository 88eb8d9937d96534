/*
 * Wraps one UserClass instance as a component, mapping the external port name d_rp_User onto the
 * class's UserPort in both directions and passing the run phase on to that class. Any other port
 * name throws a TsmException.
 */
using TsmRTE;

namespace Foreign
{
  public class UserForeign : TsmPComponent
  {
    private UserClass m_UserClass;

    public UserForeign(TsmBase oParent, string sInstanceName)
    {
      TsmName = sInstanceName;
      TsmParent = oParent;
      m_UserClass = new UserClass(this, "UserClass");
    }

    public override TsmInterfacePort GetProvidedInterface(string sPortName)
    {
      switch (sPortName)
      {
        case "d_rp_User": return m_UserClass.GetProvidedInterface("UserPort");
      }
      string sMessage = "No port '" + sPortName + "' @ UserComponent";
      throw new TsmException(sMessage);
    }
    public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
    {
      switch (sPortName)
      {
        case "d_rp_User":
          m_UserClass.SetRequiredInterface("UserPort", oProvidedInterface);
          return;
      }
      string sMessage = "No port '" + sPortName + "' @ UserComponent";
      throw new TsmException(sMessage);
    }

    public override void TsmRun(object oObject)
    {
      // Blocks for as long as UserClass.TsmRun does, that is, until its callback arrives plus one
      // more second.
      m_UserClass.TsmRun(oObject);
    }
  }
}
