/*
 * Wraps the whole collection of car series sets, together with a last-modified value, as a Thrift
 * struct. Sets is a list of CarSeriesSet read and written element by element, and LastModified is
 * a 64-bit integer. Both are tracked in __isset, so only present fields are serialized, compared,
 * hashed and printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CarSeriesSets : TBase
  {
    private List<CarSeriesSet> _sets;
    /// <summary>
    /// Carried on the wire as I64; a flagged 0 is still written and is distinct from an absent
    /// value.
    /// </summary>
    private long _lastModified;

    /// <summary>
    /// 車シリーズセットデータ
    /// </summary>
    public List<CarSeriesSet> Sets
    {
      get
      {
        return _sets;
      }
      set
      {
        __isset.sets = true;
        this._sets = value;
      }
    }

    /// <summary>
    /// データ最終更新日時
    /// </summary>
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool sets;
      public bool lastModified;
    }
    /// <summary>
    /// Reads until the Stop marker; field 2 is accepted only as I64, so any other wire type is
    /// skipped and leaves LastModified unflagged.
    /// </summary>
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
                // A new list replaces any previous one, and its length is taken from the list
                // header before each CarSeriesSet is read in full.
                Sets = new List<CarSeriesSet>();
                TList _list68 = iprot.ReadListBegin();
                for( int _i69 = 0; _i69 < _list68.Count; ++_i69)
                {
                  CarSeriesSet _elem70;
                  _elem70 = new CarSeriesSet();
                  _elem70.Read(iprot);
                  Sets.Add(_elem70);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              LastModified = iprot.ReadI64();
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
      TStruct struc = new TStruct("CarSeriesSets");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Flagged but null Sets are left out; a flagged empty list is written with count 0.
      if (Sets != null && __isset.sets) {
        field.Name = "sets";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Sets.Count));
          foreach (CarSeriesSet _iter71 in Sets)
          {
            _iter71.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.lastModified) {
        field.Name = "lastModified";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LastModified);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CarSeriesSets;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Sets compares element by element through TCollections, and LastModified compares only when
      // both sides flag it.
      return ((__isset.sets == other.__isset.sets) && ((!__isset.sets) || (TCollections.Equals(Sets, other.Sets))))
        && ((__isset.lastModified == other.__isset.lastModified) && ((!__isset.lastModified) || (System.Object.Equals(LastModified, other.LastModified))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // The 397 multiply-and-XOR gives 0 for unflagged fields, so instances that Equals treats
        // as equal hash alike.
        hashcode = (hashcode * 397) ^ ((!__isset.sets) ? (0) : (TCollections.GetHashCode(Sets)));
        hashcode = (hashcode * 397) ^ ((!__isset.lastModified) ? (0) : (LastModified.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("CarSeriesSets(");
      bool __first = true;
      if (Sets != null && __isset.sets) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sets: ");
        // Casting to ICollection selects the collection overload of Append.
        __sb.Append((ICollection)Sets);
      }
      if (__isset.lastModified) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastModified: ");
        __sb.Append(LastModified);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
