/*
 * Carries a three-coordinate position as a Thrift struct whose X, Y and Z are raw byte arrays,
 * each optional and tracked by an __isset flag that its setter raises. Read decodes them by field
 * ID, Write emits only flagged non-null arrays followed by a stop field, and Equals, GetHashCode
 * and ToString ignore unflagged coordinates.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
  [Serializable]
  public class Position : TBase
  {
    /// <summary>
    /// Coordinates are kept as opaque byte arrays; nothing here interprets their contents or
    /// length.
    /// </summary>
    private byte[] _x;
    private byte[] _y;
    private byte[] _z;

    /// <summary>
    /// Nothing set by default
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool x;
      public bool y;
      public bool z;
    }

    /// <summary>
    /// Starts with no coordinate flagged, so Write emits only the stop field.
    /// </summary>
    public Position() {
    }

    /// <summary>
    /// The setter stores the array reference it is given and flags it, null included.
    /// </summary>
    public byte[] X {
      get {
        return _x;
      }
      set {
        __isset.x = true;
        this._x = value;
      }
    }

    public byte[] Y {
      get {
        return _y;
      }
      set {
        __isset.y = true;
        this._y = value;
      }
    }

    public byte[] Z {
      get {
        return _z;
      }
      set {
        __isset.z = true;
        this._z = value;
      }
    }

    /// <summary>
    /// Matches fields by ID, requires the binary wire type (reported as String), skips anything
    /// else and stops on the Stop field. Coordinates absent from the input keep their previous
    /// value and flag.
    /// </summary>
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
            if (field.Type == TType.String) {
              X = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Y = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Z = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped so extra fields do not break decoding.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// A coordinate is written only when it is flagged and non-null, in the order x, y, z; the stop
    /// field that follows ends the loop in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Position");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (X != null && __isset.x) {
        field.Name = "x";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(X);
        oprot.WriteFieldEnd();
      }
      if (Y != null && __isset.y) {
        field.Name = "y";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Y);
        oprot.WriteFieldEnd();
      }
      if (Z != null && __isset.z) {
        field.Name = "z";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Z);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal when each coordinate has the same flag and, where it is flagged, Object.Equals reports
    /// the arrays equal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as Position;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.x == other.__isset.x) && ((!__isset.x) || (System.Object.Equals(X, other.X))))
        && ((__isset.y == other.__isset.y) && ((!__isset.y) || (System.Object.Equals(Y, other.Y))))
        && ((__isset.z == other.__isset.z) && ((!__isset.z) || (System.Object.Equals(Z, other.Z))));
    }

    /// <summary>
    /// The hash is built as hash * 397 XOR coordinate hash, with 0 for unflagged or null arrays.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.x || X == null ? 0 : X.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.y || Y == null ? 0 : Y.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.z || Z == null ? 0 : Z.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Only flagged non-null coordinates appear, comma-separated inside Position(...).
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("Position(");
      bool __first = true;
      if(X != null && __isset.x) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("X: ");
        __sb.Append(X);
      }
      if(Y != null && __isset.y) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Y: ");
        __sb.Append(Y);
      }
      if(Z != null && __isset.z) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Z: ");
        __sb.Append(Z);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
