using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// A point sampled along a drift race. Every field is optional. A setter marks the field as
  /// present in __isset. Only present fields are written, take part in Equals and GetHashCode, and
  /// appear in ToString.
  /// </summary>
  [Serializable]
  public class DriftRaceTrackingPoint : TBase {
    private DriftRaceTrackingPointDebug _debug;
    private long _trackingTypes;
    private Vector3Q _carPosition;
    private Vector3Q _carForward;
    private Vector3Q _carEulerAngles;
    private Vector4Q _carRotation;
    private long _bonusPointIds;

    public DriftRaceTrackingPoint() {
    }

    public DriftRaceTrackingPointDebug Debug {
      get {
        return _debug;
      }
      set {
        // Assigning null still marks Debug as present. Write then leaves it out because of its
        // null check.
        __isset.debug = true;
        this._debug = value;
      }
    }

    public long TrackingTypes {
      get {
        return _trackingTypes;
      }
      set {
        __isset.trackingTypes = true;
        this._trackingTypes = value;
      }
    }

    public Vector3Q CarPosition {
      get {
        return _carPosition;
      }
      set {
        __isset.carPosition = true;
        this._carPosition = value;
      }
    }

    public Vector3Q CarForward {
      get {
        return _carForward;
      }
      set {
        __isset.carForward = true;
        this._carForward = value;
      }
    }

    public Vector3Q CarEulerAngles {
      get {
        return _carEulerAngles;
      }
      set {
        __isset.carEulerAngles = true;
        this._carEulerAngles = value;
      }
    }

    public Vector4Q CarRotation {
      get {
        return _carRotation;
      }
      set {
        __isset.carRotation = true;
        this._carRotation = value;
      }
    }

    public long BonusPointIds {
      get {
        return _bonusPointIds;
      }
      set {
        __isset.bonusPointIds = true;
        this._bonusPointIds = value;
      }
    }


    /// <summary>
    /// This is a public struct, so callers can set or clear flags directly without touching the
    /// stored values.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool debug;
      public bool trackingTypes;
      public bool carPosition;
      public bool carForward;
      public bool carEulerAngles;
      public bool carRotation;
      public bool bonusPointIds;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order. The loop runs until the Stop marker.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Unknown IDs, and known IDs with an unexpected wire type, are skipped rather than
        // failing. Fields absent from the stream keep their previous value and flag, so reading
        // into a reused instance merges rather than replaces. A repeated ID keeps the last value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              // A fresh nested instance is created each time, so any Debug object held before is
              // replaced rather than modified.
              Debug = new DriftRaceTrackingPointDebug();
              Debug.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              TrackingTypes = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              CarPosition = new Vector3Q();
              CarPosition.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 262:
            if (field.Type == TType.Struct) {
              CarForward = new Vector3Q();
              CarForward.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 261:
            if (field.Type == TType.Struct) {
              CarEulerAngles = new Vector3Q();
              CarEulerAngles.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              CarRotation = new Vector4Q();
              CarRotation.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              BonusPointIds = iprot.ReadI64();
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
      // The IDs and wire types below are the contract with the peer. Changing either makes the
      // other side skip the field.
      TStruct struc = new TStruct("DriftRaceTrackingPoint");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Debug != null && __isset.debug) {
        field.Name = "debug";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Debug.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.trackingTypes) {
        field.Name = "trackingTypes";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TrackingTypes);
        oprot.WriteFieldEnd();
      }
      if (CarPosition != null && __isset.carPosition) {
        field.Name = "carPosition";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        CarPosition.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CarForward != null && __isset.carForward) {
        field.Name = "carForward";
        field.Type = TType.Struct;
        field.ID = 262;
        oprot.WriteFieldBegin(field);
        CarForward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CarEulerAngles != null && __isset.carEulerAngles) {
        field.Name = "carEulerAngles";
        field.Type = TType.Struct;
        field.ID = 261;
        oprot.WriteFieldBegin(field);
        CarEulerAngles.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CarRotation != null && __isset.carRotation) {
        field.Name = "carRotation";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        CarRotation.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonusPointIds) {
        field.Name = "bonusPointIds";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(BonusPointIds);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the reader's loop. Without it the peer would read past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as DriftRaceTrackingPoint;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Unset fields count as equal whatever they store. A field set on only one side makes the
      // two unequal.
      return ((__isset.debug == other.__isset.debug) && ((!__isset.debug) || (System.Object.Equals(Debug, other.Debug))))
        && ((__isset.trackingTypes == other.__isset.trackingTypes) && ((!__isset.trackingTypes) || (System.Object.Equals(TrackingTypes, other.TrackingTypes))))
        && ((__isset.carPosition == other.__isset.carPosition) && ((!__isset.carPosition) || (System.Object.Equals(CarPosition, other.CarPosition))))
        && ((__isset.carForward == other.__isset.carForward) && ((!__isset.carForward) || (System.Object.Equals(CarForward, other.CarForward))))
        && ((__isset.carEulerAngles == other.__isset.carEulerAngles) && ((!__isset.carEulerAngles) || (System.Object.Equals(CarEulerAngles, other.CarEulerAngles))))
        && ((__isset.carRotation == other.__isset.carRotation) && ((!__isset.carRotation) || (System.Object.Equals(CarRotation, other.CarRotation))))
        && ((__isset.bonusPointIds == other.__isset.bonusPointIds) && ((!__isset.bonusPointIds) || (System.Object.Equals(BonusPointIds, other.BonusPointIds))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Unset fields add 0, which matches Equals ignoring their values. Order matters: with only
        // TrackingTypes = 5 set, the hash is 5 * 397^3 = 312853865. unchecked lets larger products
        // wrap instead of throwing.
        hashcode = (hashcode * 397) ^ ((!__isset.debug) ? 0 : Debug.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.trackingTypes) ? 0 : TrackingTypes.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carPosition) ? 0 : CarPosition.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carForward) ? 0 : CarForward.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carEulerAngles) ? 0 : CarEulerAngles.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carRotation) ? 0 : CarRotation.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.bonusPointIds) ? 0 : BonusPointIds.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("DriftRaceTrackingPoint(");
      // __first keeps the ", " separator off the first listed field.
      bool __first = true;
      if (Debug != null && __isset.debug) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Debug: ");
        __sb.Append(Debug== null ? "<null>" : Debug.ToString());
      }
      if (__isset.trackingTypes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TrackingTypes: ");
        __sb.Append(TrackingTypes);
      }
      if (CarPosition != null && __isset.carPosition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarPosition: ");
        __sb.Append(CarPosition== null ? "<null>" : CarPosition.ToString());
      }
      if (CarForward != null && __isset.carForward) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarForward: ");
        __sb.Append(CarForward== null ? "<null>" : CarForward.ToString());
      }
      if (CarEulerAngles != null && __isset.carEulerAngles) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarEulerAngles: ");
        __sb.Append(CarEulerAngles== null ? "<null>" : CarEulerAngles.ToString());
      }
      if (CarRotation != null && __isset.carRotation) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarRotation: ");
        __sb.Append(CarRotation== null ? "<null>" : CarRotation.ToString());
      }
      if (__isset.bonusPointIds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusPointIds: ");
        __sb.Append(BonusPointIds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
