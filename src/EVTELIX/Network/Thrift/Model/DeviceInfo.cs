/*
 * Holds ten optional device attributes, seven strings and three 32-bit integers, and moves them to
 * and from a Thrift protocol stream under field IDs 1 to 10. Every property setter raises a
 * matching flag in the public __isset struct. Those flags are the shared state that Write, Equals,
 * GetHashCode and ToString consult to decide whether a field counts as present. Read fills the
 * object through the same setters, so a decoded field is flagged exactly as if code had assigned
 * it, and a later Write sends it back out.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// DeviceInfo contains information about the device being used by the user.
  /// 
  /// Attributes:
  ///  - DeviceModel
  ///  - DeviceUniqueIdentifier
  ///  - ProcessorType
  ///  - OperatingSystem
  ///  - GraphicsDeviceId
  ///  - GraphicsDeviceName
  ///  - GraphicsDeviceVendorId
  ///  - GraphicsDeviceVersion
  ///  - ProcessorCount
  ///  - AdvertisingId
  /// </summary>
  [Serializable]
  public class DeviceInfo : TBase
  {
    /// <summary>
    /// Assigning these backing fields directly instead of through the properties leaves the
    /// matching __isset flag false, so the value would be ignored by Write, Equals, GetHashCode and
    /// ToString.
    /// </summary>
    private String _deviceModel;
    private String _deviceUniqueIdentifier;
    private String _processorType;
    private String _operatingSystem;
    /// <summary>
    /// A value of 0 here looks the same as never assigned; only __isset.graphicsDeviceId tells the
    /// two apart.
    /// </summary>
    private int _graphicsDeviceId;
    private String _graphicsDeviceName;
    private int _graphicsDeviceVendorId;
    private String _graphicsDeviceVersion;
    private int _processorCount;
    private String _advertisingId;

    /// <summary>
    /// Holds one flag per field, which becomes true once that field's setter has run, even with
    /// null; nothing in this class ever sets a flag back to false.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool deviceModel;
      public bool deviceUniqueIdentifier;
      public bool processorType;
      public bool operatingSystem;
      public bool graphicsDeviceId;
      public bool graphicsDeviceName;
      public bool graphicsDeviceVendorId;
      public bool graphicsDeviceVersion;
      public bool processorCount;
      public bool advertisingId;
    }

    /// <summary>
    /// Leaves every field at its default and every flag false, so a fresh instance writes an empty
    /// struct containing only the stop marker.
    /// </summary>
    public DeviceInfo() {
    }

    public String DeviceModel {
      get {
        return _deviceModel;
      }
      set {
        // The flag is raised even when value is null. Write and ToString still skip a null string,
        // but Equals compares the flag, so a field assigned null is unequal to one never assigned.
        __isset.deviceModel = true;
        this._deviceModel = value;
      }
    }

    public String DeviceUniqueIdentifier {
      get {
        return _deviceUniqueIdentifier;
      }
      set {
        __isset.deviceUniqueIdentifier = true;
        this._deviceUniqueIdentifier = value;
      }
    }

    public String ProcessorType {
      get {
        return _processorType;
      }
      set {
        __isset.processorType = true;
        this._processorType = value;
      }
    }

    public String OperatingSystem {
      get {
        return _operatingSystem;
      }
      set {
        __isset.operatingSystem = true;
        this._operatingSystem = value;
      }
    }

    public int GraphicsDeviceId {
      get {
        return _graphicsDeviceId;
      }
      set {
        // An int has no null, so once this flag is set the value is always written, including 0.
        __isset.graphicsDeviceId = true;
        this._graphicsDeviceId = value;
      }
    }

    public String GraphicsDeviceName {
      get {
        return _graphicsDeviceName;
      }
      set {
        __isset.graphicsDeviceName = true;
        this._graphicsDeviceName = value;
      }
    }

    public int GraphicsDeviceVendorId {
      get {
        return _graphicsDeviceVendorId;
      }
      set {
        __isset.graphicsDeviceVendorId = true;
        this._graphicsDeviceVendorId = value;
      }
    }

    public String GraphicsDeviceVersion {
      get {
        return _graphicsDeviceVersion;
      }
      set {
        __isset.graphicsDeviceVersion = true;
        this._graphicsDeviceVersion = value;
      }
    }

    public int ProcessorCount {
      get {
        return _processorCount;
      }
      set {
        __isset.processorCount = true;
        this._processorCount = value;
      }
    }

    public String AdvertisingId {
      get {
        return _advertisingId;
      }
      set {
        __isset.advertisingId = true;
        this._advertisingId = value;
      }
    }


    /// <summary>
    /// Public and mutable: a caller may clear a flag to drop a field from Write and from
    /// comparisons while the stored value stays in place.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Decodes fields in whatever order the stream presents them, until the stop marker. Nothing is
    /// reset first, so fields absent from the stream keep their current values and flags, and
    /// reading into a reused instance can mix old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Breaking instead of returning matters, because ReadStructEnd below must still run to
        // close the struct.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Fields are matched by numeric ID, not by name. A known ID with an unexpected type is
        // skipped rather than misread; for example, field 5 arriving as a string is consumed and
        // GraphicsDeviceId keeps its previous value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              // Assigning through the property sets __isset.deviceModel, so a decoded value is
              // included by a later Write.
              DeviceModel = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              DeviceUniqueIdentifier = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              ProcessorType = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              OperatingSystem = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // The three int fields accept only I32; an integer of any other wire type is skipped,
            // not converted.
            if (field.Type == TType.I32) {
              GraphicsDeviceId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              GraphicsDeviceName = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              GraphicsDeviceVendorId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              GraphicsDeviceVersion = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              ProcessorCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              AdvertisingId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // An ID outside 1 to 10, such as 11, is skipped whole, so extra fields in the stream do
          // not break decoding.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs for every field, whether it was handled or skipped, so begin and end calls stay
        // paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the set fields in ascending ID order, then a field-stop marker, which is what Read's
    /// loop waits for.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DeviceInfo");
      oprot.WriteStructBegin(struc);
      // A single TField is reused. Each block overwrites Name, Type and ID before WriteFieldBegin,
      // so any new block must set all three.
      TField field = new TField();
      // A string field is written only when it holds a non-null value and its flag is raised; a
      // flagged null is silently omitted.
      if (DeviceModel != null && __isset.deviceModel) {
        field.Name = "deviceModel";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeviceModel);
        oprot.WriteFieldEnd();
      }
      if (DeviceUniqueIdentifier != null && __isset.deviceUniqueIdentifier) {
        field.Name = "deviceUniqueIdentifier";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeviceUniqueIdentifier);
        oprot.WriteFieldEnd();
      }
      if (ProcessorType != null && __isset.processorType) {
        field.Name = "processorType";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ProcessorType);
        oprot.WriteFieldEnd();
      }
      if (OperatingSystem != null && __isset.operatingSystem) {
        field.Name = "operatingSystem";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OperatingSystem);
        oprot.WriteFieldEnd();
      }
      // An int field depends on its flag alone, so a set value of 0 is still sent.
      if (__isset.graphicsDeviceId) {
        field.Name = "graphicsDeviceId";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GraphicsDeviceId);
        oprot.WriteFieldEnd();
      }
      if (GraphicsDeviceName != null && __isset.graphicsDeviceName) {
        field.Name = "graphicsDeviceName";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GraphicsDeviceName);
        oprot.WriteFieldEnd();
      }
      if (__isset.graphicsDeviceVendorId) {
        field.Name = "graphicsDeviceVendorId";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GraphicsDeviceVendorId);
        oprot.WriteFieldEnd();
      }
      if (GraphicsDeviceVersion != null && __isset.graphicsDeviceVersion) {
        field.Name = "graphicsDeviceVersion";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GraphicsDeviceVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.processorCount) {
        field.Name = "processorCount";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProcessorCount);
        oprot.WriteFieldEnd();
      }
      if (AdvertisingId != null && __isset.advertisingId) {
        field.Name = "advertisingId";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AdvertisingId);
        oprot.WriteFieldEnd();
      }
      // Without this marker, a reader would go on reading field headers past the end of this
      // struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances match only when each field has the same flag on both sides and, where set,
    /// equal values. For example, one instance with GraphicsDeviceId set to 0 and one never
    /// assigned both hold 0, but they are unequal because their flags differ.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DeviceInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.deviceModel == other.__isset.deviceModel) && ((!__isset.deviceModel) || (System.Object.Equals(DeviceModel, other.DeviceModel))))
        && ((__isset.deviceUniqueIdentifier == other.__isset.deviceUniqueIdentifier) && ((!__isset.deviceUniqueIdentifier) || (System.Object.Equals(DeviceUniqueIdentifier, other.DeviceUniqueIdentifier))))
        && ((__isset.processorType == other.__isset.processorType) && ((!__isset.processorType) || (System.Object.Equals(ProcessorType, other.ProcessorType))))
        && ((__isset.operatingSystem == other.__isset.operatingSystem) && ((!__isset.operatingSystem) || (System.Object.Equals(OperatingSystem, other.OperatingSystem))))
        && ((__isset.graphicsDeviceId == other.__isset.graphicsDeviceId) && ((!__isset.graphicsDeviceId) || (System.Object.Equals(GraphicsDeviceId, other.GraphicsDeviceId))))
        && ((__isset.graphicsDeviceName == other.__isset.graphicsDeviceName) && ((!__isset.graphicsDeviceName) || (System.Object.Equals(GraphicsDeviceName, other.GraphicsDeviceName))))
        && ((__isset.graphicsDeviceVendorId == other.__isset.graphicsDeviceVendorId) && ((!__isset.graphicsDeviceVendorId) || (System.Object.Equals(GraphicsDeviceVendorId, other.GraphicsDeviceVendorId))))
        && ((__isset.graphicsDeviceVersion == other.__isset.graphicsDeviceVersion) && ((!__isset.graphicsDeviceVersion) || (System.Object.Equals(GraphicsDeviceVersion, other.GraphicsDeviceVersion))))
        && ((__isset.processorCount == other.__isset.processorCount) && ((!__isset.processorCount) || (System.Object.Equals(ProcessorCount, other.ProcessorCount))))
        && ((__isset.advertisingId == other.__isset.advertisingId) && ((!__isset.advertisingId) || (System.Object.Equals(AdvertisingId, other.AdvertisingId))));

    }

    /// <summary>
    /// Folds the fields in ID order as hash = hash * 397 XOR fieldHash, with unset or null fields
    /// contributing 0; unchecked lets the multiplication wrap instead of throwing. Example: with
    /// only ProcessorCount set to 4, the hash stays 0 through field 8, becomes 0 XOR 4 = 4 at field
    /// 9, then 4 * 397 = 1588 at field 10.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.deviceModel || DeviceModel == null ? 0 : (DeviceModel.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.deviceUniqueIdentifier || DeviceUniqueIdentifier == null ? 0 : (DeviceUniqueIdentifier.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.processorType || ProcessorType == null ? 0 : (ProcessorType.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.operatingSystem || OperatingSystem == null ? 0 : (OperatingSystem.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.graphicsDeviceId ? 0 : (GraphicsDeviceId.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.graphicsDeviceName || GraphicsDeviceName == null ? 0 : (GraphicsDeviceName.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.graphicsDeviceVendorId ? 0 : (GraphicsDeviceVendorId.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.graphicsDeviceVersion || GraphicsDeviceVersion == null ? 0 : (GraphicsDeviceVersion.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.processorCount ? 0 : (ProcessorCount.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.advertisingId || AdvertisingId == null ? 0 : (AdvertisingId.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only the fields Write would send, in ID order and separated by commas. For example,
    /// DeviceModel "A" and OperatingSystem "B" give DeviceInfo(DeviceModel: A, OperatingSystem: B),
    /// and an empty instance gives DeviceInfo().
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("DeviceInfo(");
      bool __first = true;
      if (DeviceModel != null && __isset.deviceModel) {
        // __first suppresses the separator before the first printed field, whichever field that
        // turns out to be.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DeviceModel: ");
        __sb.Append(DeviceModel);
      }
      if (DeviceUniqueIdentifier != null && __isset.deviceUniqueIdentifier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DeviceUniqueIdentifier: ");
        __sb.Append(DeviceUniqueIdentifier);
      }
      if (ProcessorType != null && __isset.processorType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProcessorType: ");
        __sb.Append(ProcessorType);
      }
      if (OperatingSystem != null && __isset.operatingSystem) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OperatingSystem: ");
        __sb.Append(OperatingSystem);
      }
      // An int field prints whenever its flag is set, so a set 0 appears while an unset 0 does
      // not.
      if (__isset.graphicsDeviceId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GraphicsDeviceId: ");
        __sb.Append(GraphicsDeviceId);
      }
      if (GraphicsDeviceName != null && __isset.graphicsDeviceName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GraphicsDeviceName: ");
        __sb.Append(GraphicsDeviceName);
      }
      if (__isset.graphicsDeviceVendorId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GraphicsDeviceVendorId: ");
        __sb.Append(GraphicsDeviceVendorId);
      }
      if (GraphicsDeviceVersion != null && __isset.graphicsDeviceVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GraphicsDeviceVersion: ");
        __sb.Append(GraphicsDeviceVersion);
      }
      if (__isset.processorCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProcessorCount: ");
        __sb.Append(ProcessorCount);
      }
      if (AdvertisingId != null && __isset.advertisingId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AdvertisingId: ");
        __sb.Append(AdvertisingId);
      }
      // The closing parenthesis is added even when no field printed, keeping the output balanced.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
