/*
 * Wraps a list of Car structures as a Thrift struct with a single list field, ID 1, so the whole
 * list can travel as one message. Read builds a new list and lets each Car read itself from the
 * stream. Write emits the list header followed by each car, in list order. The items flag in
 * __isset, raised by the setter, decides whether the list is written, compared, hashed and
 * printed.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class Cars : TBase
  {
    private List<Car> _items;

    public List<Car> Items
    {
      get
      {
        return _items;
      }
      set
      {
        __isset.items = true;
        this._items = value;
      }
    }


    /// <summary>
    /// Setting Items to null leaves this flag true. Write and ToString then omit the field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool items;
    }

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
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one before the count from the header is read.
                // An empty list on the wire therefore still marks Items as set.
                Items = new List<Car>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  Car _elem2;
                  _elem2 = new Car();
                  _elem2.Read(iprot);
                  Items.Add(_elem2);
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
      TStruct struc = new TStruct("Cars");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Items != null && __isset.items) {
        field.Name = "items";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Declares element type Struct and the present count, so exactly that many Car writes
          // must follow.
          oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
          foreach (Car _iter3 in Items)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as Cars;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // An unset list equals only another unset list, whatever either one holds.
      return ((__isset.items == other.__isset.items) && ((!__isset.items) || (TCollections.Equals(Items, other.Items))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // With the flag set, the single step is 0*397 ^ TCollections.GetHashCode(Items), so the
        // result is that collection hash itself. Unset gives 0.
        hashcode = (hashcode * 397) ^ ((!__isset.items) ? (0) : TCollections.GetHashCode(Items));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("Cars(");
      bool __first = true;
      if (Items != null && __isset.items) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Items: ");
        __sb.Append(Items);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
