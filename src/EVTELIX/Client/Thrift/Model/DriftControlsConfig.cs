/*
 * Wraps a list of DriftControlSetup entries as a Thrift struct with a single list field. Read
 * builds the list by calling DriftControlSetup.Read for each element. Write emits a list header
 * and then each element's Write, so all per-entry encoding is left to DriftControlSetup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  [Serializable]
  public partial class DriftControlsConfig : TBase
  {
    private List<DriftControlSetup> _controls;

    public List<DriftControlSetup> Controls
    {
      get
      {
        return _controls;
      }
      set
      {
        __isset.controls = true;
        this._controls = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool controls;
    }

    public DriftControlsConfig() {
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
            // A list field replaces Controls with a fresh list, so entries from an earlier read
            // are dropped rather than merged.
            if (field.Type == TType.List) {
              {
                Controls = new List<DriftControlSetup>();
                // The element count comes from the list header; a header with Count 0 yields an
                // empty list that is still flagged.
                TList _list17 = iprot.ReadListBegin();
                for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
                {
                  DriftControlSetup _elem19;
                  _elem19 = new DriftControlSetup();
                  _elem19.Read(iprot);
                  Controls.Add(_elem19);
                }
                iprot.ReadListEnd();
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
      TStruct struc = new TStruct("DriftControlsConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An empty list is still written as a zero-length list, while a null one is omitted even if
      // flagged.
      if (Controls != null) {
        if (__isset.controls) {
          field.Name = "controls";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Struct elements and the count up front, and Controls must not
            // change size while the foreach below runs.
            oprot.WriteListBegin(new TList(TType.Struct, Controls.Count));
            foreach (DriftControlSetup _iter20 in Controls)
            {
              _iter20.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftControlsConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Lists are compared through TCollections.Equals once both flags agree; when both are unset,
      // the lists are not looked at.
      return ((__isset.controls == other.__isset.controls) && ((!__isset.controls) || (TCollections.Equals(Controls, other.Controls))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // An unset Controls contributes 0; otherwise the list hash comes from
        // TCollections.GetHashCode.
        hashcode = (hashcode * 397) ^ ((!__isset.controls) ? 0 : TCollections.GetHashCode(Controls));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("DriftControlsConfig(");
      bool __first = true;
      // Prints Controls only when it is non-null and flagged; an empty config prints
      // DriftControlsConfig().
      if (Controls != null && __isset.controls) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Controls: ");
        __sb.Append((ICollection)Controls);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
