namespace TsmRTE
{
  public class TsmProxyUser
  {
  }

  public class TsmEnvelope
  {
    public TsmClass Target;
    public TsmTrigger Trigger;

    public TsmEnvelope(TsmClass oTarget, TsmTrigger oTrigger)
    {
      Target = oTarget;
      Trigger = oTrigger;
    }

    public string Snap()
    {
      return Target.SeqId + "/" + Trigger.Snap();
    }
  }

  public class TsmPort
  {
    public TsmClass Target = null;

    public virtual void Handle(TsmTrigger oTrigger) { }

    public void SetProxyUser(TsmProxyUser oProxyUser) { }
  }

  /// <summary>
  /// Passive server: the target runs on the caller's thread, so a return value is set when Handle
  /// returns.
  /// </summary>
  public class TsmPSPort : TsmPort
  {
    public override void Handle(TsmTrigger oTrigger)
    {
      Target.ExecuteTrigger(oTrigger);
    }
  }

  /// <summary>
  /// Passive client: a callback goes to the internal queue of the thread that runs the target.
  /// </summary>
  public class TsmPCPort : TsmPort
  {
    public TsmIntQueue IntQueue = null;

    public override void Handle(TsmTrigger oTrigger)
    {
      IntQueue.Put(new TsmEnvelope(Target, oTrigger));
    }
  }

  public class TsmASPort : TsmPort
  {
    public TsmThread Thread = null;

    public override void Handle(TsmTrigger oTrigger)
    {
      Thread.SyncCall(new TsmEnvelope(Target, oTrigger));
    }
  }

  public class TsmACPort : TsmPort
  {
    public TsmThread Thread = null;

    public override void Handle(TsmTrigger oTrigger)
    {
      Thread.ASyncCall(new TsmEnvelope(Target, oTrigger));
    }
  }
}
