/*
 * Wraps one optional RatingLadderRaceInfo, sent as Thrift field 3, and reads or writes it through
 * a TProtocol. Setting Race raises the __isset.race flag. Write, Equals, GetHashCode and ToString
 * all consult that flag, so a race counts only once it has been assigned, either directly or by
 * Read.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class RatingLadderInfo : TBase
  {
    private RatingLadderRaceInfo _race;

    /// <summary>
    /// Tracks which fields were assigned; the flag stays true even if Race is later set to null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool race;
    }

    public RatingLadderInfo() {
    }

    public RatingLadderRaceInfo Race {
      get {
        return _race;
      }
      set {
        __isset.race = true;
        this._race = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop field ends the struct; without this check the loop would never exit.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 3:
            if (field.Type == TType.Struct) {
              Race = new RatingLadderRaceInfo();
              Race.Read(iprot);
            } else { 
              // Field 3 with a non-struct wire type is skipped rather than misread, which keeps
              // the stream aligned for the next field.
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
      TStruct struc = new TStruct("RatingLadderInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both checks are needed: a Race set to null keeps its flag but writes nothing.
      if (Race != null && __isset.race) {
        field.Name = "race";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Race.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as RatingLadderInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Unset races compare equal whatever value is stored; when both are set, Object.Equals
      // defers to RatingLadderRaceInfo's own Equals for two non-null values.
      return ((__isset.race == other.__isset.race) && ((!__isset.race) || (global::System.Object.Equals(Race, other.Race))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((__isset.race && Race != null) ? Race.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      var sb = new StringBuilder("RatingLadderInfo(");
      bool __first = true;
      if (Race != null && __isset.race) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("Race: ");
        sb.Append(Race== null ? "<null>" : Race.ToString());
      }
      sb.Append(")");
      return sb.ToString();
    }
  }
}
