/*
 * Runtime types for the generated state machines: a trigger carries a port id, a command and a
 * rendezvous state, and a handler carries one trigger down the tree of FSMs, regions and states
 * while recording the action each step asks for. TsmFsm offers the trigger to every region whose
 * prospect is not NOK and lets that region's current state execute it. It then runs
 * ExecuteHandler, which enters a state and keeps firing transitions while the action stays
 * TRANSITION. A reset is two calls: TsmReset1 forgets each region's current state and TsmReset2
 * enters the FSM again. Visit flags feed the never-visited report.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TsmRTE
{
  public class TsmException : Exception
  {
    public TsmException(string sMessage) : base(sMessage)
    {
    }
  }

  public class TsmTransition
  {
    public int mIndex;
    public string mName;
    public bool bVisit = false;

    public TsmTransition(int iIndex, string sName)
    {
      mIndex = iIndex;
      mName = sName;
    }
  }

  public class TsmTrigger
  {
    private int mCommand;
    public int Command
    {
      get { return mCommand; }
    }

    public int PortId = 0;
    public TsmRvState RvState = TsmRvState.IDLE;
    public bool IsForeign = false;

    public TsmTrigger(int iCommand)
    {
      mCommand = iCommand;
    }

    /// <summary>
    /// Key used in logs; port 8 with command 2 gives "8:2".
    /// </summary>
    public string Snap()
    {
      return PortId + ":" + mCommand;
    }

    // Only a synchronous caller that still waits is released; other calls stay IDLE.
    public void Ready()
    {
      if (TsmRvState.WAIT == RvState)
        RvState = TsmRvState.READY;
    }
  }

  public class TsmHandler
  {
    public TsmClass Owner;
    public TsmTrigger Trigger;
    public TsmHandlerAction Action = TsmHandlerAction.NONE;
    public int Index = 0;
    public bool bTaken = false;

    public TsmHandler(TsmClass oOwner) : this(oOwner, null)
    {
    }

    public TsmHandler(TsmClass oOwner, TsmTrigger oTrigger)
    {
      Owner = oOwner;
      Trigger = oTrigger;
    }
  }

  public class TsmState : TsmBase
  {
    public TsmTransition[] mTransitions = null;
    public int mNrTransitions = 0;
    public bool bVisit = false;

    public virtual void Initial(TsmHandler oHandler) { }
    public virtual void AtEntry(TsmHandler oHandler) { }
    public virtual void AtExit(TsmHandler oHandler) { }

    /// <summary>
    /// A region that does not override this answers NOK, and ExecuteTriggerFsm skips it.
    /// </summary>
    public virtual TsmProspect GetProspect(int PortId, int Command)
    {
      return TsmProspect.NOK;
    }
    public virtual void ExecuteTrigger(TsmHandler oHandler)
    {
      oHandler.Action = TsmHandlerAction.NOK;
    }
    public virtual bool ExecuteTransition(TsmHandler oHandler)
    {
      return false;
    }

    /// <summary>
    /// A state that answers true to ExecuteTransition is the source of the transition; the
    /// enclosing region then runs the effect and enters the target, whose Initial may ask for the
    /// next transition at once.
    /// </summary>
    public void ExecuteHandler(TsmHandler oHandler)
    {
      if (TsmHandlerAction.ENTER == oHandler.Action)
      {
        AtEntry(oHandler);
        Initial(oHandler);
      }
      // The loop ends only once a call changes Action away from TRANSITION; each pass may fire one
      // more transition.
      while (TsmHandlerAction.TRANSITION == oHandler.Action)
      {
        // The cast requires TsmParent to be a TsmState.
        if (ExecuteTransition(oHandler))
          ((TsmState)TsmParent).ExecuteTransition(oHandler);
      }
    }

    /// <summary>
    /// Logs this state's full name if it was never visited, then the name of each of its first
    /// mNrTransitions transitions that was not.
    /// </summary>
    public virtual void TsmCheckVisit()
    {
      if (!bVisit)
        Tsm.Log("  " + FullName());
      for (int i = 0; i < mNrTransitions; i++)
        if (!mTransitions[i].bVisit)
          Tsm.Log("  " + mTransitions[i].mName);
    }
  }

  public class TsmPseudo : TsmState
  {
  }

  public class TsmLeaf : TsmState
  {
  }

  public class TsmRegion : TsmState
  {
    public TsmState[] mStates = null;
    public int mNrStates = 0;
    public TsmState mCurrentState = null;
    public bool mbFinal = false;

    /// <summary>
    /// A region logs nothing of its own; it only asks each of its first mNrStates states.
    /// </summary>
    public override void TsmCheckVisit()
    {
      for (int i = 0; i < mNrStates; i++)
        mStates[i].TsmCheckVisit();
    }
  }

  public class TsmFsm : TsmState
  {
    public List<TsmRegion> mRegions = new List<TsmRegion>();

    public override void Initial(TsmHandler oHandler)
    {
      foreach (TsmRegion oRegion in mRegions)
        oRegion.Initial(oHandler);
    }

    public void ExecuteTriggerFsm(TsmHandler oHandler)
    {
      TsmTrigger oTrigger = oHandler.Trigger;
      // Every region whose prospect is not NOK acts on the same handler, so one trigger can drive
      // several regions in turn.
      foreach (TsmRegion oRegion in mRegions)
      {
        if (TsmProspect.NOK == oRegion.GetProspect(oTrigger.PortId, oTrigger.Command))
          continue;
        TsmState oState = oRegion.mCurrentState;
        oState.ExecuteTrigger(oHandler);
        oState.ExecuteHandler(oHandler);
      }
      // If no state set bTaken, the trigger is logged, as in "Not taken: 8:2 @ ( CtlrComp >
      // MyCtlrClass > CtlrClassFsm )".
      if (!oHandler.bTaken)
        Tsm.Log("Not taken: " + oTrigger.Snap() + " @ " + FullName());
    }

    public void TsmReset1(TsmHandler oHandler)
    {
      foreach (TsmRegion oRegion in mRegions)
        oRegion.mCurrentState = null;
    }

    public void TsmReset2(TsmHandler oHandler)
    {
      // ENTER on the FSM itself runs AtEntry and then Initial, which calls Initial on every region
      // in list order.
      oHandler.Action = TsmHandlerAction.ENTER;
      ExecuteHandler(oHandler);
    }

    public string TsmSnap()
    {
      // One current state name per region, joined with commas in region order; two regions both in
      // Idle give "Idle,Idle".
      return string.Join(",", mRegions.Select(oRegion => oRegion.mCurrentState.TsmName));
    }

    public override void TsmCheckVisit()
    {
      base.TsmCheckVisit();
      foreach (TsmRegion oRegion in mRegions)
        oRegion.TsmCheckVisit();
    }
  }

  public class TsmSubFsm : TsmFsm
  {
  }
}
