/*
 * Carries an integer X and Y pair; each setter also raises the matching __isset flag, so assigning
 * even zero marks that value as present.
 */
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public partial class NAChar : TBase, TAbstractBase
  {

    private int _x;

    private int _y;

    public int X
    {
      get
      {
        return _x;
      }
      set
      {
        __isset.x = true;
        this._x = value;
      }
    }

    public int Y
    {
      get
      {
        return _y;
      }
      set
      {
        __isset.y = true;
        this._y = value;
      }
    }
  }
}
