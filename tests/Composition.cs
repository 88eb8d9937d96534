/*
 * A test helper that turns any set of components into a system the supervisor can run. The
 * constructor sets the component list, and Wire and Assemble record connections that TsmConnect
 * replays through DoAssembly during the connect phase, in the order they were recorded. Console
 * captures standard output around an action and turns "\r\n" into "\n", which is how the tests
 * compare logs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TsmRTE;
using Xunit;

// The supervisor and the console are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tism.Tests
{
  /// <summary>
  /// A system composed by a caller: its components, wired both ways with DoAssembly as
  /// Com_0105_0138 wires its own.
  /// </summary>
  public class Composition : TsmExecComponent
  {
    private List<Tuple<TsmComponent, string, TsmComponent, string>> mWires = new List<Tuple<TsmComponent, string, TsmComponent, string>>();

    public Composition(params TsmComponent[] aComponents)
    {
      TsmName = "Test";
      mComponents = aComponents;
      mNrComponents = aComponents.Length;
    }

    public Composition Wire(TsmComponent oClient, string sRequired, TsmComponent oServer, string sProvided)
    {
      // Records the wire both ways, client to server and server to client.
      return Assemble(oClient, sRequired, oServer, sProvided).Assemble(oServer, sProvided, oClient, sRequired);
    }

    public Composition Assemble(TsmComponent oClient, string sRequired, TsmComponent oServer, string sProvided)
    {
      mWires.Add(Tuple.Create(oClient, sRequired, oServer, sProvided));
      return this;
    }

    public override void TsmConnect(object oObject)
    {
      foreach (Tuple<TsmComponent, string, TsmComponent, string> oWire in mWires)
        DoAssembly(oWire.Item1, oWire.Item2, oWire.Item3, oWire.Item4);
    }

    public static string Console(Action oRun)
    {
      StringWriter oOut = new StringWriter();
      TextWriter oOld = System.Console.Out;
      System.Console.SetOut(oOut);
      try
      {
        oRun();
      }
      finally
      {
        // Output is restored even when the action throws.
        System.Console.SetOut(oOld);
      }
      return oOut.ToString().Replace("\r\n", "\n");
    }

    public string Run()
    {
      // The whole run, exploration and reports included, comes back as one string.
      return Console(() => TsmSupervisor.Run(this));
    }
  }
}
