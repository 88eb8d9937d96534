/*
 * Trigger for a Begin call, carrying the int argument iPar and a long _RetVal that starts at zero.
 */
using System;
using TsmRTE;
using SiLA_RTE;

namespace Foreign
{
public class TsmTrigger_IDriverServer___Begin : TsmTrigger
{
  public Int64 _RetVal = 0;
  public Int32 iPar;

  public TsmTrigger_IDriverServer___Begin( Int32 iPar) : base(3)
  {
    this.iPar = iPar;
  }
}
}
