/*
 * Holds a Thrift struct with two int fields and one nested CarSeriesSets struct, and converts it
 * to and from a Thrift protocol stream. Each property setter raises a matching flag in __isset.
 * Those flags, not the values, decide what Write sends, what Equals compares, what GetHashCode
 * mixes in and what ToString prints. Read fills the object through the same setters, so a field
 * found on the wire with the expected type ends up flagged as set.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public partial class CarSeriesData : TBase
  {
    private int _currentSet;
    private int _currentSerie;
    private EVTELIX.Network.Thrift.Model.CarSeriesSets _carSeriesSets;

    public int CurrentSet
    {
      get
      {
        return _currentSet;
      }
      set
      {
        __isset.currentSet = true;
        this._currentSet = value;
      }
    }

    public int CurrentSerie
    {
      get
      {
        return _currentSerie;
      }
      set
      {
        __isset.currentSerie = true;
        this._currentSerie = value;
      }
    }

    public EVTELIX.Network.Thrift.Model.CarSeriesSets CarSeriesSets
    {
      get
      {
        return _carSeriesSets;
      }
      set
      {
        __isset.carSeriesSets = true;
        this._carSeriesSets = value;
      }
    }


    /// <summary>
    /// The flag struct is public, so setting a flag to false by hand hides that field from Write,
    /// Equals, GetHashCode and ToString without changing the stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool currentSet;
      public bool currentSerie;
      public bool carSeriesSets;
    }

    public CarSeriesData() {
    }

    /// <summary>
    /// Reads fields in any order until the Stop marker. A field whose wire type doesn't match is
    /// skipped, and its flag stays as it was. Flags are never cleared, so reading into a reused
    /// instance keeps earlier values for fields absent from the stream.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              CurrentSet = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              CurrentSerie = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              CarSeriesSets = new EVTELIX.Network.Thrift.Model.CarSeriesSets();
              CarSeriesSets.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any other ID, 3 included, is skipped, so a stream carrying extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarSeriesData");
      oprot.WriteStructBegin(struc);
      // A single TField is reused, and each branch overwrites its name, type and ID before
      // writing.
      TField field = new TField();
      if (__isset.currentSet) {
        field.Name = "currentSet";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentSet);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentSerie) {
        field.Name = "currentSerie";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentSerie);
        oprot.WriteFieldEnd();
      }
      // The nested struct is written only when it is both non-null and flagged; setting
      // CarSeriesSets to null raises the flag yet writes nothing.
      if (CarSeriesSets != null) {
        if (__isset.carSeriesSets) {
          field.Name = "carSeriesSets";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          CarSeriesSets.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when each field has the same flag on both sides and, where set,
    /// equal values. Unset values are ignored, so objects that differ only in an unset field
    /// compare equal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarSeriesData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.currentSet == other.__isset.currentSet) && ((!__isset.currentSet) || (System.Object.Equals(CurrentSet, other.CurrentSet))))
        && ((__isset.currentSerie == other.__isset.currentSerie) && ((!__isset.currentSerie) || (System.Object.Equals(CurrentSerie, other.CurrentSerie))))
        && ((__isset.carSeriesSets == other.__isset.carSeriesSets) && ((!__isset.carSeriesSets) || (System.Object.Equals(CarSeriesSets, other.CarSeriesSets))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Uses multiply-by-397 then xor over each field in ID order, and unset fields add 0. With
        // only CurrentSet = 5 set: 0*397 ^ 5 = 5, then 5*397 = 1985, then 1985*397 = 788045.
        hashcode = (hashcode * 397) ^ ((!__isset.currentSet) ? 0 : CurrentSet.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.currentSerie) ? 0 : CurrentSerie.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carSeriesSets || CarSeriesSets == null) ? 0 : CarSeriesSets.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("CarSeriesData(");
      // __first puts commas only between printed fields; with nothing set the result is
      // CarSeriesData().
      bool __first = true;
      if (__isset.currentSet) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentSet: ");
        __sb.Append(CurrentSet);
      }
      if (__isset.currentSerie) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentSerie: ");
        __sb.Append(CurrentSerie);
      }
      if (CarSeriesSets != null && __isset.carSeriesSets) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarSeriesSets: ");
        __sb.Append(CarSeriesSets== null ? "<null>" : CarSeriesSets.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
