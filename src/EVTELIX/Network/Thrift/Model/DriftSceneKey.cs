/*
 * Identifies a drift scene by race track and version and carries that pair through a Thrift
 * protocol. Setters mark a field present in __isset, and Write, Equals, GetHashCode and ToString
 * consult those flags.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class DriftSceneKey : TBase, TAbstractBase
  {

    private RaceTrack _raceTrack;
    private TVersion _version;

    public RaceTrack RaceTrack
    {
      get
      {
        return _raceTrack;
      }
      set
      {
        __isset.raceTrack = true;
        this._raceTrack = value;
      }
    }

    public TVersion Version
    {
      get
      {
        return _version;
      }
      set
      {
        __isset.version = true;
        this._version = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool raceTrack;
      public bool version;
    }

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
              // The integer is cast to RaceTrack without a range check, so a value the enum does
              // not name is kept as is and written back unchanged.
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new TVersion is created each time field 2 is read and fills itself from the
              // stream.
              Version = new TVersion();
              Version.Read(iprot);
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
      TStruct struc = new TStruct("DriftSceneKey");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // RaceTrack is a value type, so only the flag is tested; an unset key writes no field 1 at
      // all rather than a default track.
      if (__isset.raceTrack) {
        field.Name = "raceTrack";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RaceTrack);
        oprot.WriteFieldEnd();
      }
      if (Version != null && __isset.version) {
        field.Name = "version";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Version.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftSceneKey;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Set flags must match first; set values are then compared through Object.Equals, so Version
      // equality rests on TVersion's own Equals.
      return ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (global::System.Object.Equals(RaceTrack, other.RaceTrack))))
        && ((__isset.version == other.__isset.version) && ((!__isset.version) || (global::System.Object.Equals(Version, other.Version))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.raceTrack) ? 0 : (RaceTrack.GetHashCode()));
        // Unlike the RaceTrack line, this also guards against null, so a set-but-null Version
        // hashes as 0.
        hashcode = (hashcode * 397) ^ ((!__isset.version || Version == null) ? 0 : (Version.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("DriftSceneKey(");
      bool __first = true;
      if (__isset.raceTrack) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTrack: ");
        __sb.Append(RaceTrack);
      }
      if (Version != null && __isset.version) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Version: ");
        __sb.Append(Version== null ? "<null>" : Version.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
