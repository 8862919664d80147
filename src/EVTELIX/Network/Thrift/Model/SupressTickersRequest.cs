/*
 * Holds an optional list of Ticker structs and serializes it as a Thrift struct with a single list
 * field, ID 1. Assigning Tickers raises __isset.tickers. Write emits the field only when that flag
 * is set and the list is non-null, and Read rebuilds the list by handing each element to
 * Ticker.Read. Equals and GetHashCode look only at the flag and, when it is set, the list
 * contents. ToString prints the list under the same condition Write uses.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
  [Serializable]
  public class SupressTickersRequest : TBase
  {
    private List<Ticker> _tickers;

    /// <summary>
    /// Records whether Tickers was assigned; it is public, so clearing it keeps the field out of
    /// Write even while a list is still held.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool tickers;
    }

    public List<Ticker> Tickers
    {
      get
      {
        return _tickers;
      }
      set
      {
        // Even assigning null marks the field as set; Write still skips it because it also checks
        // for null.
        __isset.tickers = true;
        this._tickers = value;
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
        // Fields are matched by numeric ID, not by name; unknown IDs, and field 1 arriving with a
        // non-list wire type, are skipped so parsing continues past them.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.List) {
              {
                // Reading field 1 replaces any existing list and, through the setter, marks it
                // set; if field 1 appears twice in the stream, only the last list is kept.
                Tickers = new List<Ticker>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  Ticker _elem2;
                  _elem2 = new Ticker();
                  _elem2 = new Ticker();
                  _elem2.Read(iprot);
                  Tickers.Add(_elem2);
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
      TStruct struc = new TStruct("SupressTickersRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Tickers != null && __isset.tickers) {
        field.Name = "tickers";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares Struct elements and the current count up front, so the list
          // must not change while the loop writes it.
          oprot.WriteListBegin(new TList(TType.Struct, Tickers.Count));
          foreach (Ticker _iter3 in Tickers)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker is written even when no field was, giving an empty struct on which Read
      // stops at once.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SupressTickersRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Two requests whose flags are both unset compare equal whatever lists they hold.
      return ((__isset.tickers == other.__isset.tickers) && ((!__isset.tickers) || (TCollections.Equals(Tickers, other.Tickers))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // With a single field the 397 multiplier has no effect: the hash is 0 when unset,
        // otherwise the list's hash.
        hashcode = (hashcode * 397) ^ ((!__isset.tickers) ? 0 : (TCollections.GetHashCode(Tickers)));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("SupressTickersRequest(");
      bool __first = true;
      if (Tickers != null && __isset.tickers) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Tickers: ");
        __sb.Append(Tickers);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
