using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class SuspensionTuneResponse : TBase
  {
    private ResponseError _error;
    private PlayerCars _playerCars;

    public ResponseError Error
    {
      get
      {
        return _error;
      }
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    public PlayerCars PlayerCars
    {
      get
      {
        return _playerCars;
      }
      set
      {
        __isset.playerCars = true;
        this._playerCars = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool error;
      public bool playerCars;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SuspensionTuneResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuneResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : PlayerCars.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var tmp26 = new TStringBuilder("SuspensionTuneResponse(");
      bool __first = true;
      if (__isset.error)
      {
        if(!__first) { tmp26.Append(", "); }
        __first = false;
        tmp26.Append("Error: ");
        tmp26.Append(Error);
      }
      if (PlayerCars != null && __isset.playerCars)
      {
        if(!__first) { tmp26.Append(", "); }
        __first = false;
        tmp26.Append("PlayerCars: ");
        tmp26.Append(PlayerCars == null ? "<null>" : PlayerCars.ToString());
      }
      tmp26.Append(")");
      return tmp26.ToString();
    }

  }

}
