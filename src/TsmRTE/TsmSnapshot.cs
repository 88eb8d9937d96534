/*
 * Records exploration scenarios as lists of release and choice steps, each tied to a chain of
 * state snapshots. Extend makes a child scenario and ExtendChoice a sibling under the same parent;
 * both copy the item list and share a snapshot. Update pushes a new snapshot onto the chain, and
 * HasCycle looks back along the chain for an equal one, with equality and hashing based on the
 * three snapshot strings.
 */
using System.Collections.Generic;
using System.Text;

namespace TsmRTE
{
  public class TsmScenItem
  {
    public TsmScenItemKind Kind;
    public int Index;
    public TsmClass Receiver;
    public TsmThreadData ThreadData;

    public override string ToString()
    {
      switch (Kind)
      {
        case TsmScenItemKind.RELEASE_CB_MSG:
          return "CB_MSG";
        case TsmScenItemKind.RELEASE_CB_RV2:
          return "CB_RV2";
        case TsmScenItemKind.RELEASE_MSG:
          return "MSG " + ThreadData.ThreadId;
        case TsmScenItemKind.RELEASE_RV2:
          return "RV2 " + ThreadData.ThreadId;
        case TsmScenItemKind.NATIVE:
          // Index is padded to five characters; for example, index 7 gives "NATIVE    7 " followed
          // by the receiver's full name.
          return string.Format("NATIVE{0,5} ", Index) + Receiver.FullName();
        case TsmScenItemKind.CHOICE:
          return "CHOICE " + Index;
        case TsmScenItemKind.QO:
          return "QO";
      }
      return "TismBUG";
    }
  }

  public class TsmScenario
  {
    public int Id;
    public TsmScenario Parent;
    public List<TsmScenItem> Items = new List<TsmScenItem>();
    public TsmSnapshot Snapshot = null;

    /// <summary>
    /// Shared by all scenarios; the root constructor resets it to 0 and takes id 0, so numbering
    /// restarts with each new root.
    /// </summary>
    public static int ScenarioId = 0;

    // First Ctor
    public TsmScenario()
    {
      TsmScenario.ScenarioId = 0;
      Id = TsmScenario.ScenarioId++;
      Parent = null;
    }

    // Extend Ctor
    public TsmScenario(TsmScenario oParent)
    {
      Id = TsmScenario.ScenarioId++;
      Parent = oParent;
    }

    public int ParentId
    {
      get { return Parent == null ? -1 : Parent.Id; }
    }

    public TsmScenario Extend(TsmScenItem oTsmScenItem)
    {
      TsmScenario oTsmScenario = new TsmScenario(this);

      // copy items
      oTsmScenario.Items = new List<TsmScenItem>(Items);
      // The new list holds the same item objects, so appending here leaves this scenario's own
      // list unchanged.
      oTsmScenario.Items.Add(oTsmScenItem);

      // share the snapshot
      oTsmScenario.Snapshot = Snapshot;

      return oTsmScenario;
    }

    public TsmScenario ExtendChoice(TsmScenItem oTsmScenItem)
    {
      // The sibling takes this scenario's parent and that parent's snapshot, so this scenario must
      // not be a root; the item list still extends this scenario's own items.
      TsmScenario oTsmScenario = new TsmScenario(Parent);

      // copy items
      oTsmScenario.Items = new List<TsmScenItem>(Items);
      oTsmScenario.Items.Add(oTsmScenItem);

      // share the snapshot
      oTsmScenario.Snapshot = Parent.Snapshot;

      return oTsmScenario;
    }

    public void Add(TsmScenItem oTsmScenItem)
    {
      Items.Add(oTsmScenItem);
    }

    public void Update(TsmSnapshot oSnapshot)
    {
      oSnapshot.Parent = Snapshot;
      Snapshot = oSnapshot;
    }

    public bool HasCycle()
    {
      TsmSnapshot oSnapshot = Snapshot;
      // The comparison begins at the current snapshot's parent, and Snapshot must be non-null; for
      // example, a chain S2 → S1 → S0 where S0 equals S2 returns true.
      while(null != (oSnapshot = oSnapshot.Parent))
      {
        if (oSnapshot.Equals(Snapshot))
          return true;
      }
      return false;
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      int i = 0;
      foreach (TsmScenItem oTsmScenItem in Items)
      {
        sb.Append(string.Format("{0,3} ", i++));
        sb.AppendLine(oTsmScenItem.ToString());
      }
      return sb.ToString();
    }
  }

  public class TsmSnapshot
  {

    public string SnapClasses;
    public string SnapCbThread;
    public string SnapThreads;
    public TsmSnapshot Parent = null;

    private int MyHash = 0;

    public TsmSnapshot(string sSnapClasses, string sSnapCbThread, string sSnapThreads)
    {
      SnapClasses = sSnapClasses;
      SnapCbThread = sSnapCbThread;
      SnapThreads = sSnapThreads;
      // The hash is fixed here from the three strings, so they must not change after construction,
      // or equal snapshots could hash differently.
      MyHash = ToString().GetHashCode();
    }

    public override string ToString()
    {
      return "{" + SnapClasses + " &" + SnapCbThread + " &" + SnapThreads + "}";
    }
    public override bool Equals(object o2)
    {
      TsmSnapshot oTsmSnapshot = (TsmSnapshot)o2;
      // Parent is not compared, so snapshots reached by different paths count as equal when their
      // strings match.
      return (SnapClasses == oTsmSnapshot.SnapClasses) && (SnapCbThread == oTsmSnapshot.SnapCbThread) && (SnapThreads == oTsmSnapshot.SnapThreads);
    }
    public override int GetHashCode()
    {
      return MyHash;
    }
  }

  public class TsmSnapdata
  {
    public int NrRecords;
    public int NrCalls;
    public TsmScenario Scenario;
    public TsmSnapdata(int iNrRecords, int iNrCalls, TsmScenario oScenario)
    {
      NrRecords = iNrRecords;
      NrCalls = iNrCalls;
      Scenario = oScenario;
    }
  }
}
