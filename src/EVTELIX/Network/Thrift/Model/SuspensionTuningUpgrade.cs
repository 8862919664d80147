/*
 * A four-field record (tuning type, level, an integer car id and a boolean flag) carried over a
 * Thrift protocol as fields 1 to 4. Read checks each field's wire type before assigning through
 * the setters, so the presence flags mirror what actually arrived. Write emits only flagged
 * fields, in ID order. Equals, GetHashCode and ToString ignore fields whose flag is clear, so a
 * never-set field differs from one explicitly set to its default value.
 */
namespace EVTELIX.Network.Thrift.Model
{
  [global::System.Serializable]
  public class SuspensionTuningUpgrade : global::Thrift.Protocol.TBase
  {

    private global::EVTELIX.Network.Thrift.Model.SuspensionTuningType _type;
    private global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel _level;
    private int _carId;
    /// <summary>
    /// A false value goes on the wire only when Free was assigned. If it was never assigned, field
    /// 4 is left out entirely.
    /// </summary>
    private bool _free;
    /// <summary>
    /// The setters raise these flags, Read included, and nothing here clears them.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool type;
      public bool level;
      public bool carId;
      public bool free;
    }

    public SuspensionTuningUpgrade() {
    }

    public global::EVTELIX.Network.Thrift.Model.SuspensionTuningType Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public int CarId
    {
      get
      {
        return _carId;
      }
      set
      {
        // Setting CarId to 0 still marks it present, so Write emits it and Equals treats it as
        // different from a CarId that was never set.
        __isset.carId = true;
        this._carId = value;
      }
    }

    public bool Free
    {
      get
      {
        return _free;
      }
      set
      {
        __isset.free = true;
        this._free = value;
      }
    }

    /// <summary>
    /// The loop stops at the Stop marker, and unknown IDs or unexpected wire types are skipped.
    /// Fields may come in any order, and a repeated ID overwrites the earlier value.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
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
              Type = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningType)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              // The level is a raw enum cast, so integers with no declared member are kept as they
              // are.
              Level = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningLevel)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              CarId = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 is the only one expected as Bool. Any other wire type there is skipped,
            // which leaves Free unset.
            if (field.Type == global::Thrift.Protocol.TType.Bool) {
              Free = iprot.ReadBool();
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

    /// <summary>
    /// Flagged fields are written in ID order 1 to 4 with one reused TField, and a Stop marker
    /// always ends the struct.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SuspensionTuningUpgrade");
      oprot.WriteStructBegin(struc);
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.carId) {
        field.Name = "carId";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarId);
        oprot.WriteFieldEnd();
      }
      // The field is written whenever it is flagged, whether the value is true or false.
      if (__isset.free) {
        field.Name = "free";
        field.Type = global::Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Free);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuningUpgrade;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // The objects must agree on every presence flag. Values are then compared only for fields
      // that are set on both.
      return ((__isset.type == other.__isset.type) && ((!__isset.type) || (global::System.Object.Equals(Type, other.Type))))
        && ((__isset.level == other.__isset.level) && ((!__isset.level) || (global::System.Object.Equals(Level, other.Level))))
        && ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (global::System.Object.Equals(CarId, other.CarId))))
        && ((__isset.free == other.__isset.free) && ((!__isset.free) || (global::System.Object.Equals(Free, other.Free))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // For example, if only CarId = 5 is set, steps one and two give 0, step three gives 0*397
        // XOR 5 = 5 (an int's hash is its own value), and step four gives 5*397 XOR 0 = 1985.
        hashcode = (hashcode * 397) ^ ((!__isset.type) ? (0) : (Type.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.level) ? (0) : (Level.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.carId) ? (0) : (CarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.free) ? (0) : (Free.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new global::Thrift.Collections.TStringBuilder("SuspensionTuningUpgrade(");
      bool __first = true;
      // Only set fields appear, separated by ", ". With only CarId = 5 set, the result is
      // SuspensionTuningUpgrade(CarId: 5).
      if (__isset.type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Type: ");
        __sb.Append(Type);
      }
      if (__isset.level) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Level: ");
        __sb.Append(Level);
      }
      if (__isset.carId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarId: ");
        __sb.Append(CarId);
      }
      if (__isset.free) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Free: ");
        __sb.Append(Free);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
