/*
 * Gives every model node a name and a parent link, from which display names are built by walking
 * up to the root.
 */
namespace TsmRTE
{
  public class TsmBase
  {
    public TsmBase TsmParent = null;
    public string TsmName = "";

    // User can (re)define extra display items.
    //
    public virtual string TotalName()
    {
      string sTotalName = "";
      if (null != TsmParent)
      {
        sTotalName = TsmParent.TotalName();
        // Reads the last character of the parent's total name, so that name must not be empty; for
        // example, parent "A" and name "B" give "A > B", while a parent name already ending in ">"
        // gets no space before the new ">".
        string sLastC = sTotalName.Substring(sTotalName.Length-1, 1);
        if (">" != sLastC) sTotalName += " ";
        sTotalName += ">";
        if(!string.IsNullOrEmpty(TsmName)) sTotalName += " ";
      }
      // Children of a TsmSubFsm show their name in braces, for example "A > {B}".
      if (TsmParent is TsmSubFsm)
        return sTotalName + "{" + TsmName + "}";
      else
        return sTotalName + TsmName;
    }

    public virtual string FullName()
    {
      return "( " + TotalName() + " )";
    }
  }

  /// <summary>
  /// A named node of the model only.
  /// </summary>
  public class TsmPackage : TsmBase
  {
  }
}
