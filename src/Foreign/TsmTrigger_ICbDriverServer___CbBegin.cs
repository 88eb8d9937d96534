/*
 * Trigger carrying the double argument of a CbBegin callback in its public field dPar.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class TsmTrigger_ICbDriverServer___CbBegin : TsmTrigger
{
  public Double dPar;

  public TsmTrigger_ICbDriverServer___CbBegin( Double dPar) : base(2)
  {
    this.dPar = dPar;
  }
}
}
