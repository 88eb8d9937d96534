/*
 * Package node named Ctlr that only records its name and parent.
 */
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class Pac_0060_0061 : TsmPackage
{
  public Pac_0060_0061( TsmBase oParent) : base()
  {
    TsmName = "Ctlr";
    TsmParent = oParent;
  }
}
}
