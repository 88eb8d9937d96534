/*
 * Holds a port's id, the Messager that dispatches its triggers and its Source class; the generated
 * ports mark a call foreign when Source is null.
 */
namespace TsmRTE
{
  public class TsmInterfacePort : TsmBase
  {
    private int mPortId = -1;
    public int PortId
    {
      get { return mPortId; }
      set { mPortId = value; }
    }

    private TsmPort mMessager = null;
    public TsmPort Messager
    {
      get { return mMessager; }
      set { mMessager = value; }
    }

    private TsmClass mSource = null;
    public TsmClass Source
    {
      get { return mSource; }
      set { mSource = value; }
    }

    public void SetProxyUser(TsmProxyUser oProxyUser)
    {
      // Messager must be assigned first.
      mMessager.SetProxyUser(oProxyUser);
    }
  }
}
