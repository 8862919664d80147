/*
 * Wraps a list of CarOfferEntry records and moves it over a Thrift protocol. Assigning Entries
 * raises __isset.entries, and that flag governs Write, Equals, GetHashCode, ToString and XML
 * serialization. Read fills Entries from field ID 1 and skips every other field.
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
  /// <summary>
  /// Structure which keeps Car Offers.
  /// </summary>
  [Serializable]
  public class CarOffer : TBase
  {

    [Serializable]
    public struct Isset {
      public bool entries;
    }

    private List<CarOfferEntry> _entries;

    public List<CarOfferEntry> Entries
    {
      get
      {
        return _entries;
      }
      set
      {
        // The flag goes up even for null; Write omits a null list, so after a round trip the list
        // arrives unset.
        __isset.entries = true;
        this._entries = value;
      }
    }


    public Isset __isset;
    #region XmlSerializer support

    public bool ShouldSerializeEntries()
    {
      return __isset.entries;
    }

    #endregion XmlSerializer support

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
            if (field.Type == TType.List) {
              {
                // Each read of field 1 builds a fresh list and reads as many entries as the header
                // count says; e.g. count 2 gives two entries, each filled by its own Read.
                Entries = new List<CarOfferEntry>();
                TList _list30 = iprot.ReadListBegin();
                for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
                {
                  CarOfferEntry _elem32 = new CarOfferEntry();
                  _elem32 = new CarOfferEntry();
                  _elem32.Read(iprot);
                  Entries.Add(_elem32);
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
      TStruct struc = new TStruct("CarOffer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // At most one field is written before Stop; an empty but non-null list is still written,
      // with count 0.
      if (Entries != null && __isset.entries) {
        field.Name = "entries";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Entries.Count));
          foreach (CarOfferEntry _iter33 in Entries)
          {
            _iter33.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CarOffer;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Equal when both sides lack the list, or both have it and TCollections.Equals accepts the
      // two lists.
      return ((__isset.entries == other.__isset.entries) && ((!__isset.entries) || (TCollections.Equals(Entries, other.Entries))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // An unset list contributes 0, so every CarOffer without entries hashes to 0.
        hashcode = (hashcode * 397) ^ ((!__isset.entries) ? 0 : (TCollections.GetHashCode(Entries)));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("CarOffer(");
      bool __first = true;
      if (Entries != null && __isset.entries) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Entries: ");
        __sb.Append((ICollection)Entries);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
