/*
 * Carries a list of GiftConfigEntry records as field 1 of a Thrift struct, encoded as a Thrift
 * list of structs. Read builds a new list and fills it by running GiftConfigEntry.Read once per
 * element. Write emits the list header followed by each entry's own Write. The setter flags the
 * field in __isset, and Write and ToString also require the list to be non-null.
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
  public class GiftConfig : TBase
  {
    private List<GiftConfigEntry> _gifts;

    public List<GiftConfigEntry> Gifts
    {
      get
      {
        return _gifts;
      }
      set
      {
        __isset.gifts = true;
        this._gifts = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool gifts;
    }

    public GiftConfig() {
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
            if (field.Type == TType.List) {
              {
                // The list is replaced rather than appended to. Because it is created before the
                // header is read, a list with count 0 decodes to an empty, non-null list with the
                // field flagged.
                Gifts = new List<GiftConfigEntry>();
                TList _list82 = iprot.ReadListBegin();
                // The loop bound is the element count from the list header, and each element is
                // read as a whole GiftConfigEntry struct.
                for( int _i83 = 0; _i83 < _list82.Count; ++_i83)
                {
                  GiftConfigEntry _elem84;
                  _elem84 = new GiftConfigEntry();
                  _elem84.Read(iprot);
                  Gifts.Add(_elem84);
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
      TStruct struc = new TStruct("GiftConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A flagged but null list is omitted from the output, so a reader sees field 1 as absent.
      if (Gifts != null && __isset.gifts) {
        field.Name = "gifts";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type Struct and the current Count. Entries are written in
          // list order, so Read on the other side rebuilds them in the same order.
          oprot.WriteListBegin(new TList(TType.Struct, Gifts.Count));
          foreach (GiftConfigEntry _iter85 in Gifts)
          {
            _iter85.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      GiftConfig other = that as GiftConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // List contents are compared through TCollections.Equals, and the hash below uses the
      // matching TCollections.GetHashCode.
      return ((__isset.gifts == other.__isset.gifts) && ((!__isset.gifts) || (TCollections.Equals(Gifts, other.Gifts))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.gifts ? 0 : TCollections.GetHashCode(Gifts));
      }
      return hashcode;
    }

    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("GiftConfig(");
      bool __first = true;
      if (Gifts != null && __isset.gifts) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Gifts: ");
        __sb.Append((ICollection)Gifts);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
