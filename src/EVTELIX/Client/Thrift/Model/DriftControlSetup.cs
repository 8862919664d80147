/*
 * Pairs a DriftHudControl enum value with a Rect2I struct as a Thrift struct, and reads and writes
 * it through a Thrift protocol. The enum travels as an I32 and the rect as a nested struct.
 * Property setters raise __isset flags that Write, Equals, GetHashCode and ToString consult.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public partial class DriftControlSetup : TBase
  {
    private DriftHudControl _control;
    private EVTELIX.Network.Thrift.Model.Rect2I _rect;

    public DriftHudControl Control
    {
      get
      {
        return _control;
      }
      set
      {
        __isset.control = true;
        this._control = value;
      }
    }

    public EVTELIX.Network.Thrift.Model.Rect2I Rect
    {
      get
      {
        return _rect;
      }
      set
      {
        __isset.rect = true;
        this._rect = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool control;
      public bool rect;
    }

    public DriftControlSetup() {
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
              // A C# cast from int to an enum always succeeds, so a number with no named
              // DriftHudControl member is kept as is and written back unchanged.
              Control = (DriftHudControl)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new Rect2I replaces any previous one before its fields are read.
              Rect = new EVTELIX.Network.Thrift.Model.Rect2I();
              Rect.Read(iprot);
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
      TStruct struc = new TStruct("DriftControlSetup");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The enum is written whenever it is flagged; as a value type it has no null case, unlike
      // Rect below.
      if (__isset.control) {
        field.Name = "control";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Control);
        oprot.WriteFieldEnd();
      }
      // Rect needs both a non-null value and its flag to be written.
      if (Rect != null) {
        if (__isset.rect) {
          field.Name = "rect";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Rect.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftControlSetup;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Control is compared as an enum value and Rect through Object.Equals; unset fields are
      // ignored on both sides.
      return ((__isset.control == other.__isset.control) && ((!__isset.control) || (System.Object.Equals(Control, other.Control))))
        && ((__isset.rect == other.__isset.rect) && ((!__isset.rect) || (System.Object.Equals(Rect, other.Rect))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.control) ? 0 : Control.GetHashCode());
        // A flagged but null Rect adds 0, the same as an unset one.
        hashcode = (hashcode * 397) ^ ((!__isset.rect || Rect == null) ? 0 : Rect.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// An object with no set, non-null fields prints DriftControlSetup().
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("DriftControlSetup(");
      bool __first = true;
      if (__isset.control) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Control: ");
        __sb.Append(Control);
      }
      if (Rect != null && __isset.rect) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rect: ");
        __sb.Append(Rect== null ? "<null>" : Rect.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
