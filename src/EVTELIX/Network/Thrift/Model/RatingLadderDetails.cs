/*
 * Groups two long values (LastModified and PlayerCarId) with a map from Distance to
 * RatingLadderOpponentDetails, stored as Thrift fields 1, 2 and 4. Read and Write walk the map
 * entry by entry, encoding each Distance key as a 32-bit integer and delegating each value to
 * RatingLadderOpponentDetails' own Read or Write. The setters flag fields in __isset, and only
 * flagged fields take part in Write, Equals, GetHashCode and ToString. Write and ToString also
 * skip the map when it is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class RatingLadderDetails : TBase
  {
    private long _lastModified;
    private long _playerCarId;
    private Dictionary<Distance, RatingLadderOpponentDetails> _opponents;

    public long LastModified
    {
      get
      {
        return _lastModified;
      }
      set
      {
        __isset.lastModified = true;
        this._lastModified = value;
      }
    }

    public long PlayerCarId
    {
      get
      {
        return _playerCarId;
      }
      set
      {
        __isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    public Dictionary<Distance, RatingLadderOpponentDetails> Opponents
    {
      get
      {
        return _opponents;
      }
      set
      {
        __isset.opponents = true;
        this._opponents = value;
      }
    }


    /// <summary>
    /// Flags start false and turn true only through the setters, including when the map is set to
    /// null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool lastModified;
      public bool playerCarId;
      public bool opponents;
    }

    public RatingLadderDetails() {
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
        // Only IDs 1, 2 and 4 are read. Any other ID, or one of these with an unexpected wire
        // type, is skipped.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I64) {
              LastModified = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                // The dictionary is replaced on each occurrence of field 4. Entries go in through
                // the indexer, so a key that appears twice in the stream keeps the later value
                // instead of throwing, as Add would.
                Opponents = new Dictionary<Distance, RatingLadderOpponentDetails>();
                TMap _map68 = iprot.ReadMapBegin();
                for( int _i69 = 0; _i69 < _map68.Count; ++_i69)
                {
                  Distance _key70;
                  RatingLadderOpponentDetails _val71;
                  // Any int becomes a Distance key, whether or not it matches a declared member.
                  _key70 = (Distance)iprot.ReadI32();
                  _val71 = new RatingLadderOpponentDetails();
                  _val71.Read(iprot);
                  Opponents[_key70] = _val71;
                }
                iprot.ReadMapEnd();
              }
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
      TStruct struc = new TStruct("RatingLadderDetails");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.lastModified) {
        field.Name = "lastModified";
        field.Type = TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LastModified);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      // A flagged but null map is omitted, because the loop below would otherwise enumerate null.
      if (Opponents != null && __isset.opponents) {
        field.Name = "opponents";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header states key type I32, value type Struct and the entry count, which the
          // reading loop in Read uses as its bound.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Opponents.Count));
          // Each key is looked up again to get its value, and entries appear in the output in
          // whatever order Opponents.Keys yields them.
          foreach (Distance _iter72 in Opponents.Keys)
          {
            oprot.WriteI32((int)_iter72);
            Opponents[_iter72].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      RatingLadderDetails other = that as RatingLadderDetails;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Scalar fields are compared by value, and the map is compared through TCollections.Equals,
      // only when flagged on both sides.
      return ((__isset.lastModified == other.__isset.lastModified) && ((!__isset.lastModified) || (System.Object.Equals(LastModified, other.LastModified))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.opponents == other.__isset.opponents) && ((!__isset.opponents) || (TCollections.Equals(Opponents, other.Opponents))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.lastModified ? 0 : LastModified.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : PlayerCarId.GetHashCode());
        // A flagged map contributes TCollections.GetHashCode(Opponents), the same helper family
        // that Equals uses for the map.
        hashcode = (hashcode * 397) ^ (!__isset.opponents ? 0 : TCollections.GetHashCode(Opponents));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists the flagged fields in declaration order, separated by commas; a null map is left out
    /// just like an unset one.
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("RatingLadderDetails(");
      bool __first = true;
      if (__isset.lastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastModified: ");
        __sb.Append(LastModified);
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      if (Opponents != null && __isset.opponents) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Opponents: ");
        __sb.Append((ICollection)Opponents);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
