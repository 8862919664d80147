/*
 * Holds a versioned list of cars together with two UpgradeResultData values, Min and Max, and
 * converts them to and from a Thrift protocol stream. As in CarCustomizationDraftData, each setter
 * raises a flag in __isset, and Read, Write, Equals, GetHashCode and ToString treat a field as
 * present only while its flag is set. Read decodes IDs 1 to 4 through the setters. Write emits the
 * present fields in ID order and closes with a stop marker, and each Car and UpgradeResultData
 * serializes itself.
 */
namespace EVTELIX.Client.Thrift.Model {
  /// <summary>
  /// Structure that holds all cars data
  /// 
  /// 
  /// Attributes:
  ///  - Version
  ///  - Cars
  ///  - Min
  ///  - Max
  /// </summary>
  [System.Serializable]
  public class CarsData : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Version is a plain int, so before assignment it reads 0; only __isset.version separates an
    /// explicit 0 from an absent version.
    /// </summary>
    private int _version;
    private System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.Car> _cars;
    private UpgradeResultData _min;
    private UpgradeResultData _max;

    public CarsData() {
    }

    public int Version {
      get {
        return _version;
      }
      set {
        __isset.version = true;
        this._version = value;
      }
    }

    public System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.Car> Cars {
      get {
        return _cars;
      }
      set {
        __isset.cars = true;
        this._cars = value;
      }
    }

    public UpgradeResultData Min {
      get {
        return _min;
      }
      set {
        __isset.min = true;
        this._min = value;
      }
    }

    public UpgradeResultData Max {
      get {
        return _max;
      }
      set {
        __isset.max = true;
        this._max = value;
      }
    }


    /// <summary>
    /// Public flags: clearing one hides the field from serialization, equality, hashing and
    /// ToString while its value stays stored.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool version;
      public bool cars;
      public bool min;
      public bool max;
    }

    /// <summary>
    /// Loops over field headers until Stop. Field 1 must arrive as I32, field 2 as a list, and
    /// fields 3 and 4 as structs; any other type, or an unknown ID, is skipped by its declared
    /// type. Values already on the instance survive when their field is absent from the stream.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == global::Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              Version = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier Cars, so a repeated field 2 keeps only the last
                // list read.
                Cars = new System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.Car>();
                global::Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  EVTELIX.Network.Thrift.Model.Car _elem2;
                  _elem2 = new EVTELIX.Network.Thrift.Model.Car();
                  _elem2 = new EVTELIX.Network.Thrift.Model.Car();
                  _elem2.Read(iprot);
                  // Cars are appended in stream order, so list order matches the wire.
                  Cars.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              Min = new UpgradeResultData();
              Min.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              Max = new UpgradeResultData();
              Max.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("CarsData");
      oprot.WriteStructBegin(struc);
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      // Written whenever the flag is set, including a value of 0, since an int cannot be null.
      if (__isset.version) {
        field.Name = "version";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Version);
        oprot.WriteFieldEnd();
      }
      if (Cars != null && __isset.cars) {
        field.Name = "cars";
        field.Type = global::Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares struct elements and the current count; each Car must be non-null
          // because its Write is called, and modifying Cars during the foreach throws from the
          // enumerator.
          oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, Cars.Count));
          foreach (EVTELIX.Network.Thrift.Model.Car _iter3 in Cars)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Min != null && __isset.min) {
        field.Name = "min";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Min.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Max != null && __isset.max) {
        field.Name = "max";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Max.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Flags must match pairwise, and only set fields have their values compared: Version and the
    /// two UpgradeResultData values with Object.Equals, Cars with TCollections.Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarsData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.version == other.__isset.version) && ((!__isset.version) || (System.Object.Equals(Version, other.Version))))
        && ((__isset.cars == other.__isset.cars) && ((!__isset.cars) || (global::Thrift.Collections.TCollections.Equals(Cars, other.Cars))))
        && ((__isset.min == other.__isset.min) && ((!__isset.min) || (System.Object.Equals(Min, other.Min))))
        && ((__isset.max == other.__isset.max) && ((!__isset.max) || (System.Object.Equals(Max, other.Max))));
    }

    /// <summary>
    /// Worked example with only Version set, to 5 (an int hashes to itself): 0*397^5 = 5, then
    /// 5*397 = 1985, then 1985*397 = 788045, then 788045*397 = 312853865. The three unset fields
    /// contribute 0 but still multiply the running value.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.version ? 0 : (Version.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.cars ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(Cars)));
        hashcode = (hashcode * 397) ^ (!__isset.min || Min == null ? 0 : (Min.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.max || Max == null ? 0 : (Max.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Appends present, non-null fields in ID order, separated by ", " after the first; an instance
    /// with nothing set prints "CarsData()".
    /// </summary>
    public override string ToString() {
      global::Thrift.Collections.TStringBuilder __sb = new global::Thrift.Collections.TStringBuilder("CarsData(");
      bool __first = true;
      if (__isset.version) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Version: ");
        __sb.Append(Version);
      }
      if (Cars != null && __isset.cars) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cars: ");
        __sb.Append(Cars);
      }
      if (Min != null && __isset.min) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Min: ");
        __sb.Append(Min== null ? "<null>" : Min.ToString());
      }
      if (Max != null && __isset.max) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Max: ");
        __sb.Append(Max== null ? "<null>" : Max.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
