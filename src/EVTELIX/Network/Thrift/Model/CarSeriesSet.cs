/*
 * Describes one set of car series as a Thrift struct: an ID, a localized name, a resource ID, a
 * list of CarSeries entries and a UI theme. Setters record presence in __isset. Read, Write,
 * Equals, GetHashCode and ToString consult those flags so that only present fields take part. The
 * series list is read and written element by element, with each CarSeries encoding itself. It is
 * compared and hashed by content through TCollections.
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
  public class CarSeriesSet : TBase
  {
    private int _carSeriesSetId;
    private Variant _localizedName;
    private ClientResource _resourceId;
    /// <summary>
    /// The setter stores the list reference it is given, so later changes to that list show through
    /// Series and in later writes.
    /// </summary>
    private List<CarSeries> _series;
    private CarSeriesSetUITheme _uiTheme;

    public int CarSeriesSetId
    {
      get
      {
        return _carSeriesSetId;
      }
      set
      {
        __isset.carSeriesSetId = true;
        this._carSeriesSetId = value;
      }
    }

    /// <summary>
    /// ローカライズ名
    /// </summary>
    public Variant LocalizedName
    {
      get
      {
        return _localizedName;
      }
      set
      {
        __isset.localizedName = true;
        this._localizedName = value;
      }
    }

    /// <summary>
    /// リソースID
    /// 
    /// <seealso cref="ClientResource"/>
    /// </summary>
    public ClientResource ResourceId
    {
      get
      {
        return _resourceId;
      }
      set
      {
        __isset.resourceId = true;
        this._resourceId = value;
      }
    }

    /// <summary>
    /// シリーズゲート情報
    /// </summary>
    public List<CarSeries> Series
    {
      get
      {
        return _series;
      }
      set
      {
        __isset.series = true;
        this._series = value;
      }
    }

    public CarSeriesSetUITheme UiTheme
    {
      get
      {
        return _uiTheme;
      }
      set
      {
        __isset.uiTheme = true;
        this._uiTheme = value;
      }
    }


    /// <summary>
    /// One presence flag per field, all false on a new instance; clearing one hides that field from
    /// serialization, equality, hashing and printing.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool carSeriesSetId;
      public bool localizedName;
      public bool resourceId;
      public bool series;
      public bool uiTheme;
    }
    /// <summary>
    /// Reads fields until the Stop marker; unknown IDs and known IDs with the wrong wire type are
    /// skipped and leave their flags false.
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
            if (field.Type == TType.I32) {
              CarSeriesSetId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              LocalizedName = new Variant();
              LocalizedName.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // Like UiTheme below, the enum is carried as an I32, and the cast keeps any integer,
              // named member or not.
              ResourceId = (ClientResource)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 4 keeps only its last
                // occurrence. The loop count comes from the list header, and each element is read
                // as a complete CarSeries struct.
                Series = new List<CarSeries>();
                TList _list30 = iprot.ReadListBegin();
                for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
                {
                  CarSeries _elem32;
                  _elem32 = new CarSeries();
                  _elem32.Read(iprot);
                  Series.Add(_elem32);
                }
                // Closes the list before ReadFieldEnd so the protocol stays in step with the
                // nesting.
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              UiTheme = (CarSeriesSetUITheme)iprot.ReadI32();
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

    /// <summary>
    /// Writes flagged fields in ID order, then the Stop marker that Read waits for.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarSeriesSet");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.carSeriesSetId) {
        field.Name = "carSeriesSetId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarSeriesSetId);
        oprot.WriteFieldEnd();
      }
      if (LocalizedName != null && __isset.localizedName) {
        field.Name = "localizedName";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        LocalizedName.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.resourceId) {
        field.Name = "resourceId";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ResourceId);
        oprot.WriteFieldEnd();
      }
      // A null list is omitted even when flagged; an empty flagged list is still written as a
      // header with count 0.
      if (Series != null && __isset.series) {
        field.Name = "series";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and Series.Count, so the loop must write exactly
          // that many elements for a reader to stay aligned.
          oprot.WriteListBegin(new TList(TType.Struct, Series.Count));
          foreach (CarSeries _iter33 in Series)
          {
            _iter33.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.uiTheme) {
        field.Name = "uiTheme";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)UiTheme);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CarSeriesSet;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Series is compared by content through TCollections.Equals, not by list reference; the
      // other fields compare only when both sides flag them.
      return ((__isset.carSeriesSetId == other.__isset.carSeriesSetId) && ((!__isset.carSeriesSetId) || (System.Object.Equals(CarSeriesSetId, other.CarSeriesSetId))))
        && ((__isset.localizedName == other.__isset.localizedName) && ((!__isset.localizedName) || (System.Object.Equals(LocalizedName, other.LocalizedName))))
        && ((__isset.resourceId == other.__isset.resourceId) && ((!__isset.resourceId) || (System.Object.Equals(ResourceId, other.ResourceId))))
        && ((__isset.series == other.__isset.series) && ((!__isset.series) || (TCollections.Equals(Series, other.Series))))
        && ((__isset.uiTheme == other.__isset.uiTheme) && ((!__isset.uiTheme) || (System.Object.Equals(UiTheme, other.UiTheme))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Multiply by 397, XOR each field, and let unchecked arithmetic wrap. Example with only
        // CarSeriesSetId = 2 set: 2, 794, 315218, 125141546, then 125141546 * 397 overflows and
        // wraps to -1858413790.
        hashcode = (hashcode * 397) ^ ((!__isset.carSeriesSetId) ? (0) : (CarSeriesSetId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.localizedName || LocalizedName == null) ? (0) : (LocalizedName.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.resourceId) ? (0) : (ResourceId.GetHashCode()));
        // The list is hashed by content through TCollections, matching how Equals compares it.
        hashcode = (hashcode * 397) ^ ((!__isset.series) ? (0) : (TCollections.GetHashCode(Series)));
        hashcode = (hashcode * 397) ^ ((!__isset.uiTheme) ? (0) : (UiTheme.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("CarSeriesSet(");
      bool __first = true;
      if (__isset.carSeriesSetId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarSeriesSetId: ");
        __sb.Append(CarSeriesSetId);
      }
      if (LocalizedName != null && __isset.localizedName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LocalizedName: ");
        __sb.Append(LocalizedName== null ? "<null>" : LocalizedName.ToString());
      }
      if (__isset.resourceId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ResourceId: ");
        __sb.Append(ResourceId);
      }
      if (Series != null && __isset.series) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Series: ");
        // The cast to ICollection picks the collection overload of Append for the list.
        __sb.Append((ICollection)Series);
      }
      if (__isset.uiTheme) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UiTheme: ");
        __sb.Append(UiTheme);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
