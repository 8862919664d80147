/*
 * Holds a box as three Vector3Q values (center, Euler angles and size) and moves it to and from a
 * Thrift protocol. Each property setter raises its flag in __isset. Write, Equals, GetHashCode and
 * ToString consult those flags, so a field counts as present only once it has been assigned
 * through its property. Read matches incoming fields by ID 1 to 3, builds a fresh Vector3Q for
 * each and hands the protocol to that Vector3Q's own Read. Write emits the fields in the same ID
 * order and then a stop marker.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  #pragma warning restore 169

  public class Box3Q : TBase
  {
    /// <summary>
    /// Backing fields; assigning these directly skips the __isset flags, so Write, Equals and
    /// GetHashCode would treat the value as absent.
    /// </summary>
    private Vector3Q _center;
    private Vector3Q _eulerAngles;
    private Vector3Q _size;

    public Vector3Q Center
    {
      get
      {
        return _center;
      }
      set
      {
        // The flag is raised even for a null value; Write still leaves such a field out because it
        // also checks for null, but Equals counts it as set.
        __isset.center = true;
        this._center = value;
      }
    }

    public Vector3Q EulerAngles
    {
      get
      {
        return _eulerAngles;
      }
      set
      {
        __isset.eulerAngles = true;
        this._eulerAngles = value;
      }
    }

    public Vector3Q Size
    {
      get
      {
        return _size;
      }
      set
      {
        __isset.size = true;
        this._size = value;
      }
    }


    /// <summary>
    /// Presence flags, one per field; since the struct is public, clearing a flag drops that field
    /// from Write and ToString without touching its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool center;
      public bool eulerAngles;
      public bool size;
    }

    public Box3Q() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order, and a repeated ID simply replaces the earlier value; the
      // loop ends only at a stop field.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose ID matches but whose wire type is not a struct is consumed and
            // ignored, leaving any earlier value and its flag as they were.
            if (field.Type == TType.Struct) {
              Center = new Vector3Q();
              Center.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              EulerAngles = new Vector3Q();
              EulerAngles.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Size = new Vector3Q();
              Size.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped over rather than failing the read, so extra fields in the
          // input do no harm.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Box3Q");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; each block overwrites name, type and ID before
      // calling WriteFieldBegin.
      TField field = new TField();
      if (Center != null && __isset.center) {
        field.Name = "center";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Center.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EulerAngles != null && __isset.eulerAngles) {
        field.Name = "eulerAngles";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        EulerAngles.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Size != null && __isset.size) {
        field.Name = "size";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Size.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as Box3Q;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Two boxes match field by field when both leave it unset, or both set it with values equal
      // by Vector3Q.Equals; set versus unset never matches.
      return ((__isset.center == other.__isset.center) && ((!__isset.center) || (System.Object.Equals(Center, other.Center))))
        && ((__isset.eulerAngles == other.__isset.eulerAngles) && ((!__isset.eulerAngles) || (System.Object.Equals(EulerAngles, other.EulerAngles))))
        && ((__isset.size == other.__isset.size) && ((!__isset.size) || (System.Object.Equals(Size, other.Size))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // An unset or null field contributes 0; multiplying by 397 before each XOR makes position
        // matter, so with only Center set to hash h the result is h*397*397, wrapping under
        // unchecked.
        hashcode = (hashcode * 397) ^ ((!__isset.center || Center == null) ? 0 : (Center.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.eulerAngles || EulerAngles == null) ? 0 : (EulerAngles.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.size || Size == null) ? 0 : (Size.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("Box3Q(");
      bool __first = true;
      // Only fields that are both set and non-null are printed, joined by ", "; a box with nothing
      // set prints as "Box3Q()".
      if (Center != null && __isset.center) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Center: ");
        __sb.Append(Center == null ? "<null>" : Center.ToString());
      }
      if (EulerAngles != null && __isset.eulerAngles) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EulerAngles: ");
        __sb.Append(EulerAngles == null ? "<null>" : EulerAngles.ToString());
      }
      if (Size != null && __isset.size) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Size: ");
        __sb.Append(Size == null ? "<null>" : Size.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
