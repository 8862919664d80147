/*
 * Carries an opponent's id (field 1, i64), a generated name (field 2, string) and a generated
 * country id (field 3, i32) for Thrift transport. Each property setter marks its __isset flag, and
 * Read assigns fields through those setters, so the flags record which fields arrived or were
 * assigned. Write emits only flagged fields and drops a flagged but null name. Equals, GetHashCode
 * and ToString follow the same flags, so two objects whose unset fields hold different values
 * still match.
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
  public class RatingLadderOpponentDetails : TBase
  {
    private long _opponentId;
    private string _generatedOpponentName;
    private int _generatedOpponentCountryId;

    /// <summary>
    /// Value-type fields cannot be null, so these flags are the only way to tell an unsent id from
    /// a sent 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool opponentId;
      public bool generatedOpponentName;
      public bool generatedOpponentCountryId;
    }

    public RatingLadderOpponentDetails() {
    }

    public long OpponentId {
      get {
        return _opponentId;
      }
      set {
        __isset.opponentId = true;
        this._opponentId = value;
      }
    }

    public string GeneratedOpponentName {
      get {
        return _generatedOpponentName;
      }
      set {
        __isset.generatedOpponentName = true;
        this._generatedOpponentName = value;
      }
    }

    public int GeneratedOpponentCountryId {
      get {
        return _generatedOpponentCountryId;
      }
      set {
        __isset.generatedOpponentCountryId = true;
        this._generatedOpponentCountryId = value;
      }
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
        // Fields may arrive in any order; each one is dispatched by ID and checked against its
        // expected wire type before it is read.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I64) {
              OpponentId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              GeneratedOpponentName = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              GeneratedOpponentCountryId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, so a stream that carries extra fields still
          // parses.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RatingLadderOpponentDetails");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The id and the country id are written whenever they are flagged, even when their value is
      // 0; only the flag decides.
      if (__isset.opponentId) {
        field.Name = "opponentId";
        field.Type = TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(OpponentId);
        oprot.WriteFieldEnd();
      }
      // A name that was flagged but assigned null is left out, so reading the output back yields
      // an unflagged name.
      if (GeneratedOpponentName != null && __isset.generatedOpponentName) {
        field.Name = "generatedOpponentName";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneratedOpponentName);
        oprot.WriteFieldEnd();
      }
      if (__isset.generatedOpponentCountryId) {
        field.Name = "generatedOpponentCountryId";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneratedOpponentCountryId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as RatingLadderOpponentDetails;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // For each field, both flags must match, and the values are compared only when the field is
      // set; for example, two objects with no fields set are equal.
      return ((__isset.opponentId == other.__isset.opponentId) && ((!__isset.opponentId) || (global::System.Object.Equals(OpponentId, other.OpponentId))))
        && ((__isset.generatedOpponentName == other.__isset.generatedOpponentName) && ((!__isset.generatedOpponentName) || (global::System.Object.Equals(GeneratedOpponentName, other.GeneratedOpponentName))))
        && ((__isset.generatedOpponentCountryId == other.__isset.generatedOpponentCountryId) && ((!__isset.generatedOpponentCountryId) || (global::System.Object.Equals(GeneratedOpponentCountryId, other.GeneratedOpponentCountryId))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Each step multiplies the running value by 397 and XORs in one field's hash, or 0 when
        // the field is unset. With only OpponentId set to hash h, the result is h after the first
        // step, then h*397 and h*397*397, wrapping in unchecked arithmetic.
        hashcode = (hashcode * 397) ^ ((__isset.opponentId) ? OpponentId.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.generatedOpponentName && GeneratedOpponentName != null) ? GeneratedOpponentName.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.generatedOpponentCountryId) ? GeneratedOpponentCountryId.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      var sb = new StringBuilder("RatingLadderOpponentDetails(");
      bool __first = true;
      if (__isset.opponentId) {
        // __first keeps the separator off the first printed field; with only the country id 7 set,
        // the output is RatingLadderOpponentDetails(GeneratedOpponentCountryId: 7).
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("OpponentId: ");
        sb.Append(OpponentId);
      }
      if (GeneratedOpponentName != null && __isset.generatedOpponentName) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("GeneratedOpponentName: ");
        sb.Append(GeneratedOpponentName);
      }
      if (__isset.generatedOpponentCountryId) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("GeneratedOpponentCountryId: ");
        sb.Append(GeneratedOpponentCountryId);
      }
      sb.Append(")");
      return sb.ToString();
    }
  }
}
