/*
 * Carries the settings for one tuning parameter, exchanged over a Thrift protocol as fields 1 to
 * 6. They are the parameter itself, a tuning type, a minimum and maximum multiplier, and a minimum
 * and maximum value. Read checks each field's wire type before assigning it through its setter,
 * and Write emits each flagged field in ID order. All fields are value types, so presence is
 * tracked only by the Isset flags. A field left at its default is omitted from Write, Equals,
 * GetHashCode and ToString unless its setter ran, while a 0 that was explicitly set is written.
 */
namespace EVTELIX.Network.Thrift.Model
{
  [global::System.Serializable]
  public class SuspensionTuningParameterConfig : global::Thrift.Protocol.TBase
  {

    /// <summary>
    /// Enum fields travel as I32 and come back by raw cast, so numbers outside the declared members
    /// survive a round trip unchanged.
    /// </summary>
    private global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter _parameter;
    /// <summary>
    /// The four doubles travel as Thrift Double. Nothing here enforces an order between Min and Max
    /// or between the two multipliers, and values pass through as given.
    /// </summary>
    private double _minMultiplier;
    private double _maxMultiplier;
    private global::EVTELIX.Network.Thrift.Model.SuspensionTuningType _type;
    private double _min;
    private double _max;
    /// <summary>
    /// The setters raise these flags and nothing clears them. If an instance is reused, a later
    /// Read keeps earlier fields that the new stream does not supply.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool parameter;
      public bool minMultiplier;
      public bool maxMultiplier;
      public bool type;
      public bool min;
      public bool max;
    }

    public SuspensionTuningParameterConfig() {
    }

    public global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter Parameter
    {
      get
      {
        return _parameter;
      }
      set
      {
        // The flag is raised even for a default value, so setting Parameter to its zero member
        // still makes Write emit field 1.
        __isset.parameter = true;
        this._parameter = value;
      }
    }

    public double MinMultiplier
    {
      get
      {
        return _minMultiplier;
      }
      set
      {
        __isset.minMultiplier = true;
        this._minMultiplier = value;
      }
    }

    public double MaxMultiplier
    {
      get
      {
        return _maxMultiplier;
      }
      set
      {
        __isset.maxMultiplier = true;
        this._maxMultiplier = value;
      }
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

    public double Min
    {
      get
      {
        return _min;
      }
      set
      {
        __isset.min = true;
        this._min = value;
      }
    }

    public double Max
    {
      get
      {
        return _max;
      }
      set
      {
        __isset.max = true;
        this._max = value;
      }
    }

    /// <summary>
    /// Each case accepts its field only with the expected wire type: I32 for the two enums and
    /// Double for the four numbers. Anything else, and any unknown ID, is skipped, so that field
    /// stays unset and the stream stays aligned.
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
              // This is a raw cast with no check that the integer names a declared member.
              Parameter = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningParameter)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.Double) {
              // Assigning through the property, rather than the backing field, is what raises the
              // presence flag that Write and Equals depend on.
              MinMultiplier = iprot.ReadDouble();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.Double) {
              MaxMultiplier = iprot.ReadDouble();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              Type = (global::EVTELIX.Network.Thrift.Model.SuspensionTuningType)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == global::Thrift.Protocol.TType.Double) {
              Min = iprot.ReadDouble();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == global::Thrift.Protocol.TType.Double) {
              Max = iprot.ReadDouble();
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
    /// Only flagged fields are written, in ascending ID order. The single TField object is
    /// reconfigured for each field, and a Stop marker always closes the struct.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SuspensionTuningParameterConfig");
      oprot.WriteStructBegin(struc);
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      // Unlike the map-based types, no null test is needed here because every field is a value
      // type.
      if (__isset.parameter) {
        field.Name = "parameter";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The enum goes out as its underlying integer, which matches the cast in Read.
        oprot.WriteI32((int)Parameter);
        oprot.WriteFieldEnd();
      }
      if (__isset.minMultiplier) {
        field.Name = "minMultiplier";
        field.Type = global::Thrift.Protocol.TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MinMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxMultiplier) {
        field.Name = "maxMultiplier";
        field.Type = global::Thrift.Protocol.TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MaxMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.min) {
        field.Name = "min";
        field.Type = global::Thrift.Protocol.TType.Double;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Min);
        oprot.WriteFieldEnd();
      }
      if (__isset.max) {
        field.Name = "max";
        field.Type = global::Thrift.Protocol.TType.Double;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Max);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as SuspensionTuningParameterConfig;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Object.Equals boxes both values and calls Equals on the first. For the double fields this
      // means two NaN values compare equal here, though == would not.
      return ((__isset.parameter == other.__isset.parameter) && ((!__isset.parameter) || (global::System.Object.Equals(Parameter, other.Parameter))))
        && ((__isset.minMultiplier == other.__isset.minMultiplier) && ((!__isset.minMultiplier) || (global::System.Object.Equals(MinMultiplier, other.MinMultiplier))))
        && ((__isset.maxMultiplier == other.__isset.maxMultiplier) && ((!__isset.maxMultiplier) || (global::System.Object.Equals(MaxMultiplier, other.MaxMultiplier))))
        && ((__isset.type == other.__isset.type) && ((!__isset.type) || (global::System.Object.Equals(Type, other.Type))))
        && ((__isset.min == other.__isset.min) && ((!__isset.min) || (global::System.Object.Equals(Min, other.Min))))
        && ((__isset.max == other.__isset.max) && ((!__isset.max) || (global::System.Object.Equals(Max, other.Max))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // The six fields are folded in ID order with a multiply by 397 and an XOR, wrapping on
        // overflow, and unset fields add 0. For example, if only Parameter is set, with hash h,
        // the result is h multiplied by 397 five more times in wrapping 32-bit arithmetic.
        hashcode = (hashcode * 397) ^ ((!__isset.parameter) ? (0) : (Parameter.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.minMultiplier) ? (0) : (MinMultiplier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.maxMultiplier) ? (0) : (MaxMultiplier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.type) ? (0) : (Type.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.min) ? (0) : (Min.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.max) ? (0) : (Max.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new global::Thrift.Collections.TStringBuilder("SuspensionTuningParameterConfig(");
      bool __first = true;
      // Set fields are listed in ID order with ", " between them. An object with no flags set
      // prints just SuspensionTuningParameterConfig().
      if (__isset.parameter) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Parameter: ");
        __sb.Append(Parameter);
      }
      if (__isset.minMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MinMultiplier: ");
        __sb.Append(MinMultiplier);
      }
      if (__isset.maxMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxMultiplier: ");
        __sb.Append(MaxMultiplier);
      }
      if (__isset.type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Type: ");
        __sb.Append(Type);
      }
      if (__isset.min) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Min: ");
        // Doubles are appended in their default text form; no rounding or formatting is applied
        // here.
        __sb.Append(Min);
      }
      if (__isset.max) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Max: ");
        __sb.Append(Max);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
