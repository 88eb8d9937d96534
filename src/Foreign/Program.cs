/*
 * Starts the supervisor on a new TsmSystem built with a null argument.
 */
using TsmRTE;

namespace Foreign
{
  public static class Program
  {
    public static void Main()
    {
      TsmSupervisor.Run(new TsmSystem(null));
    }
  }
}
