/*
 * Wraps a list of TickerParameter entries; assigning the list, even as null or empty, raises its
 * __isset flag so the field counts as present.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public partial class TickerParameters : TBase, TAbstractBase
  {
    private List<TickerParameter> _tickerParameter;

    public List<TickerParameter> TickerParameter
    {
      get
      {
        return this._tickerParameter;
      }
      set
      {
        this.__isset.tickerParameter = true;
        this._tickerParameter = value;
      }
    }
  }
}
