/*
 * Keeps one sample of a car's state as a set of optional fields, each with a flag in __isset that
 * its setter raises. Read fills the object from a Thrift protocol through those same setters, so
 * whatever arrives is flagged, while Write sends back only flagged fields and skips null nested
 * structs. The nested Debug, vector and rotation objects read and write themselves inside the same
 * stream, between this struct's begin and end markers. Equals, GetHashCode and ToString all
 * consult __isset first, so the flags are state every method shares, and clearing one hides that
 * field from all of them at once.
 */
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
    /// <summary>
    /// Carried as a nested struct under ID 1. It may be null, and Write and ToString then leave it
    /// out even when flagged.
    /// </summary>
    private DriftRaceTrackingPointDebug _debug;
    /// <summary>
    /// A 64-bit set of tracking kinds, built up by AddTrackingType and sent as I64 under ID 2. Bit
    /// N stands for the kind whose value is N.
    /// </summary>
    private long _trackingTypes;
    /// <summary>
    /// Sent as I32 under ID 271, while CarRoadCollisionsCount uses 270. The car fields take IDs 261
    /// to 271 plus 3 and 4, while Debug, TrackingTypes and BonusPointIds hold 1, 2 and 5.
    /// </summary>
    private int _carNotRoadCollisionsCount;
    private int _carRoadCollisionsCount;
    private double _carDriftAngle;
    private bool _carIsDrifting;
    private bool _carIsFlying;
    /// <summary>
    /// Sent here as I32, while the Debug struct holds a field of the same name as a signed byte.
    /// </summary>
    private int _carWheelsCountAboveRoad;
    private double _carAngularSpeed;
    private double _carSpeed;
    /// <summary>
    /// Read always swaps in a new Vector3Q instead of filling the one held here, so a vector
    /// obtained from this property earlier keeps its values after a later Read.
    /// </summary>
    private Vector3Q _carPosition;
    private Vector3Q _carRearRightWheelPosition;
    private Vector3Q _carForward;
    private Vector3Q _carEulerAngles;
    /// <summary>
    /// The only four-component vector in this struct, sent as a nested struct under ID 4.
    /// </summary>
    private Vector4Q _carRotation;
    private long _bonusPointIds;

    /// <summary>
    /// Every flag starts false, so a new instance writes as an empty struct holding only the Stop
    /// marker.
    /// </summary>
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

    /// <summary>
    /// AddTrackingType goes through this property, so adding a kind also marks the field present.
    /// </summary>
    public long TrackingTypes {
      get {
        return _trackingTypes;
      }
      set {
        __isset.trackingTypes = true;
        this._trackingTypes = value;
      }
    }

    public int CarNotRoadCollisionsCount {
      get {
        return _carNotRoadCollisionsCount;
      }
      set {
        __isset.carNotRoadCollisionsCount = true;
        this._carNotRoadCollisionsCount = value;
      }
    }

    public int CarRoadCollisionsCount {
      get {
        return _carRoadCollisionsCount;
      }
      set {
        __isset.carRoadCollisionsCount = true;
        this._carRoadCollisionsCount = value;
      }
    }

    public double CarDriftAngle {
      get {
        return _carDriftAngle;
      }
      set {
        __isset.carDriftAngle = true;
        this._carDriftAngle = value;
      }
    }

    public bool CarIsDrifting {
      get {
        return _carIsDrifting;
      }
      set {
        __isset.carIsDrifting = true;
        this._carIsDrifting = value;
      }
    }

    public bool CarIsFlying {
      get {
        return _carIsFlying;
      }
      set {
        __isset.carIsFlying = true;
        this._carIsFlying = value;
      }
    }

    public int CarWheelsCountAboveRoad {
      get {
        return _carWheelsCountAboveRoad;
      }
      set {
        __isset.carWheelsCountAboveRoad = true;
        this._carWheelsCountAboveRoad = value;
      }
    }

    public double CarAngularSpeed {
      get {
        return _carAngularSpeed;
      }
      set {
        __isset.carAngularSpeed = true;
        this._carAngularSpeed = value;
      }
    }

    public double CarSpeed {
      get {
        return _carSpeed;
      }
      set {
        __isset.carSpeed = true;
        this._carSpeed = value;
      }
    }

    /// <summary>
    /// Assigning null flags the field, but Write, ToString and GetHashCode then treat it as absent,
    /// while Equals still counts the flag.
    /// </summary>
    public Vector3Q CarPosition {
      get {
        return _carPosition;
      }
      set {
        __isset.carPosition = true;
        this._carPosition = value;
      }
    }

    public Vector3Q CarRearRightWheelPosition {
      get {
        return _carRearRightWheelPosition;
      }
      set {
        __isset.carRearRightWheelPosition = true;
        this._carRearRightWheelPosition = value;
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
    /// Adds a kind of event to the point's TrackingTypes bit set (bit N for the type of value N).
    /// </summary>
    public void AddTrackingType(DriftRaceTrackingType trackingType) {
      // The getter ignores the flag. On a fresh object this ORs into 0, but if
      // __isset.trackingTypes was cleared by hand the old stored bits come back. Example: from 0,
      // adding kind 3 gives 1L << 3 = 8, then kind 0 gives 9. C# masks a long shift count to six
      // bits, so only values 0 to 63 get bits of their own, and 64 lands on bit 0.
      TrackingTypes = TrackingTypes | (1L << (int)trackingType);
    }

    /// <summary>
    /// This is a public struct, so callers can set or clear flags directly without touching the
    /// stored values.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One flag per field, named after the field in lower camel case. Being a struct, it is copied
    /// by value, so changing a local copy of __isset leaves the object untouched.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool debug;
      public bool trackingTypes;
      public bool carNotRoadCollisionsCount;
      public bool carRoadCollisionsCount;
      public bool carDriftAngle;
      public bool carIsDrifting;
      public bool carIsFlying;
      public bool carWheelsCountAboveRoad;
      public bool carAngularSpeed;
      public bool carSpeed;
      public bool carPosition;
      public bool carRearRightWheelPosition;
      public bool carForward;
      public bool carEulerAngles;
      public bool carRotation;
      public bool bonusPointIds;
    }

    /// <summary>
    /// Expects iprot to sit at the start of this struct, as left by the caller or by a parent's
    /// ReadFieldBegin. Errors from iprot are not caught, so they leave any fields read so far set
    /// and flagged.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order. The loop runs until the Stop marker.
      while (true)
      {
        // Each field header gives an ID and a wire type. The value follows and is consumed by the
        // matching case.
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
              // Debug.Read consumes the nested fields up to that struct's own Stop marker, so this
              // loop resumes at the next field of the point.
              Debug.Read(iprot);
            } else { 
              // Skip consumes the whole value, nested ones included, so the next ReadFieldBegin
              // lands on a field header.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              // Going through the setter flags the field, so a value that arrives as 0 is still
              // present and is written back on the next Write.
              TrackingTypes = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // The cases are not in ID order. Switch order has no effect on matching, so cases can be
          // moved freely, but each ID must stay paired with its property.
          case 271:
            if (field.Type == TType.I32) {
              CarNotRoadCollisionsCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 270:
            if (field.Type == TType.I32) {
              CarRoadCollisionsCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 269:
            if (field.Type == TType.Double) {
              CarDriftAngle = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 268:
            // Booleans are taken only as TType.Bool. A 0 or 1 sent as an integer type is skipped,
            // and CarIsDrifting keeps its earlier value and flag.
            if (field.Type == TType.Bool) {
              CarIsDrifting = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 267:
            if (field.Type == TType.Bool) {
              CarIsFlying = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 266:
            if (field.Type == TType.I32) {
              CarWheelsCountAboveRoad = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 265:
            if (field.Type == TType.Double) {
              CarAngularSpeed = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 264:
            if (field.Type == TType.Double) {
              CarSpeed = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // The setter runs before CarPosition.Read, so if the nested read fails the field is
              // already flagged and holds a partly filled vector.
              CarPosition = new Vector3Q();
              CarPosition.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 263:
            if (field.Type == TType.Struct) {
              CarRearRightWheelPosition = new Vector3Q();
              CarRearRightWheelPosition.Read(iprot);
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
            // IDs not listed above, such as 6, end here and are dropped, so a later Write of this
            // object does not pass them on.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, skipped ones included, to keep the protocol's begin and end
        // calls paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      // The IDs and wire types below are the contract with the peer. Changing either makes the
      // other side skip the field.
      TStruct struc = new TStruct("DriftRaceTrackingPoint");
      oprot.WriteStructBegin(struc);
      // One TField is reused. Every block below sets Name, Type and ID before WriteFieldBegin, so
      // nothing carries over from the previous field.
      TField field = new TField();
      // Nested fields need both a flag and a non-null value. A flagged null is dropped here, so
      // after a round trip the receiver has Debug unflagged, and the two objects no longer compare
      // equal.
      if (Debug != null && __isset.debug) {
        field.Name = "debug";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Debug.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Value fields are checked only against their flag, so a flagged 0 or false is written too.
      if (__isset.trackingTypes) {
        field.Name = "trackingTypes";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TrackingTypes);
        oprot.WriteFieldEnd();
      }
      if (__isset.carNotRoadCollisionsCount) {
        field.Name = "carNotRoadCollisionsCount";
        field.Type = TType.I32;
        // Fields go out in this fixed order, not by ID. Read accepts them in any order, so
        // reordering these blocks changes the bytes but not what the peer decodes.
        field.ID = 271;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarNotRoadCollisionsCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.carRoadCollisionsCount) {
        field.Name = "carRoadCollisionsCount";
        field.Type = TType.I32;
        field.ID = 270;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarRoadCollisionsCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.carDriftAngle) {
        field.Name = "carDriftAngle";
        field.Type = TType.Double;
        field.ID = 269;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(CarDriftAngle);
        oprot.WriteFieldEnd();
      }
      if (__isset.carIsDrifting) {
        field.Name = "carIsDrifting";
        field.Type = TType.Bool;
        field.ID = 268;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(CarIsDrifting);
        oprot.WriteFieldEnd();
      }
      if (__isset.carIsFlying) {
        field.Name = "carIsFlying";
        field.Type = TType.Bool;
        field.ID = 267;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(CarIsFlying);
        oprot.WriteFieldEnd();
      }
      if (__isset.carWheelsCountAboveRoad) {
        field.Name = "carWheelsCountAboveRoad";
        field.Type = TType.I32;
        field.ID = 266;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarWheelsCountAboveRoad);
        oprot.WriteFieldEnd();
      }
      if (__isset.carAngularSpeed) {
        field.Name = "carAngularSpeed";
        field.Type = TType.Double;
        field.ID = 265;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(CarAngularSpeed);
        oprot.WriteFieldEnd();
      }
      if (__isset.carSpeed) {
        field.Name = "carSpeed";
        field.Type = TType.Double;
        field.ID = 264;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(CarSpeed);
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
      if (CarRearRightWheelPosition != null && __isset.carRearRightWheelPosition) {
        field.Name = "carRearRightWheelPosition";
        field.Type = TType.Struct;
        field.ID = 263;
        oprot.WriteFieldBegin(field);
        CarRearRightWheelPosition.Write(oprot);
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
      // Closes the struct opened at the top. When this object is nested, the parent's
      // WriteFieldEnd follows, as it does around the Debug.Write call above.
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      // as returns null both for null and for objects of another type, so both give false. An
      // instance of a subclass still passes.
      var other = that as DriftRaceTrackingPoint;
      if (other == null) return false;
      // Values are compared with System.Object.Equals, which boxes them. A flagged NaN equals
      // another flagged NaN, nested structs use their own Equals, and two flagged null nested
      // fields are equal.
      if (ReferenceEquals(this, other)) return true;
      // Unset fields count as equal whatever they store. A field set on only one side makes the
      // two unequal.
      return ((__isset.debug == other.__isset.debug) && ((!__isset.debug) || (System.Object.Equals(Debug, other.Debug))))
        && ((__isset.trackingTypes == other.__isset.trackingTypes) && ((!__isset.trackingTypes) || (System.Object.Equals(TrackingTypes, other.TrackingTypes))))
        && ((__isset.carNotRoadCollisionsCount == other.__isset.carNotRoadCollisionsCount) && ((!__isset.carNotRoadCollisionsCount) || (System.Object.Equals(CarNotRoadCollisionsCount, other.CarNotRoadCollisionsCount))))
        && ((__isset.carRoadCollisionsCount == other.__isset.carRoadCollisionsCount) && ((!__isset.carRoadCollisionsCount) || (System.Object.Equals(CarRoadCollisionsCount, other.CarRoadCollisionsCount))))
        && ((__isset.carDriftAngle == other.__isset.carDriftAngle) && ((!__isset.carDriftAngle) || (System.Object.Equals(CarDriftAngle, other.CarDriftAngle))))
        && ((__isset.carIsDrifting == other.__isset.carIsDrifting) && ((!__isset.carIsDrifting) || (System.Object.Equals(CarIsDrifting, other.CarIsDrifting))))
        && ((__isset.carIsFlying == other.__isset.carIsFlying) && ((!__isset.carIsFlying) || (System.Object.Equals(CarIsFlying, other.CarIsFlying))))
        && ((__isset.carWheelsCountAboveRoad == other.__isset.carWheelsCountAboveRoad) && ((!__isset.carWheelsCountAboveRoad) || (System.Object.Equals(CarWheelsCountAboveRoad, other.CarWheelsCountAboveRoad))))
        && ((__isset.carAngularSpeed == other.__isset.carAngularSpeed) && ((!__isset.carAngularSpeed) || (System.Object.Equals(CarAngularSpeed, other.CarAngularSpeed))))
        && ((__isset.carSpeed == other.__isset.carSpeed) && ((!__isset.carSpeed) || (System.Object.Equals(CarSpeed, other.CarSpeed))))
        && ((__isset.carPosition == other.__isset.carPosition) && ((!__isset.carPosition) || (System.Object.Equals(CarPosition, other.CarPosition))))
        && ((__isset.carRearRightWheelPosition == other.__isset.carRearRightWheelPosition) && ((!__isset.carRearRightWheelPosition) || (System.Object.Equals(CarRearRightWheelPosition, other.CarRearRightWheelPosition))))
        && ((__isset.carForward == other.__isset.carForward) && ((!__isset.carForward) || (System.Object.Equals(CarForward, other.CarForward))))
        && ((__isset.carEulerAngles == other.__isset.carEulerAngles) && ((!__isset.carEulerAngles) || (System.Object.Equals(CarEulerAngles, other.CarEulerAngles))))
        && ((__isset.carRotation == other.__isset.carRotation) && ((!__isset.carRotation) || (System.Object.Equals(CarRotation, other.CarRotation))))
        && ((__isset.bonusPointIds == other.__isset.bonusPointIds) && ((!__isset.bonusPointIds) || (System.Object.Equals(BonusPointIds, other.BonusPointIds))));
    }

    public override int GetHashCode() {
      // Starting at 0 means an object with no flags set hashes to 0.
      int hashcode = 0;
      unchecked {
        // Unset fields add 0, which matches Equals ignoring their values. Order matters: with only
        // TrackingTypes = 5 set, the hash is 5 * 397^3 = 312853865. unchecked lets larger products
        // wrap instead of throwing.
        hashcode = (hashcode * 397) ^ ((!__isset.debug || Debug == null) ? 0 : Debug.GetHashCode());
        // A long hash folds the high 32 bits into the low ones. 5 gives 5, but -1 gives -1 ^ -1 =
        // 0, the same as an unset field. Equal hashes for unequal objects are allowed, so this
        // changes only how entries spread over buckets.
        hashcode = (hashcode * 397) ^ ((!__isset.trackingTypes) ? 0 : TrackingTypes.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carNotRoadCollisionsCount) ? 0 : CarNotRoadCollisionsCount.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carRoadCollisionsCount) ? 0 : CarRoadCollisionsCount.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carDriftAngle) ? 0 : CarDriftAngle.GetHashCode());
        // A bool hashes to 1 for true and 0 for false, so a flagged false adds the same as an
        // unset flag.
        hashcode = (hashcode * 397) ^ ((!__isset.carIsDrifting) ? 0 : CarIsDrifting.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carIsFlying) ? 0 : CarIsFlying.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carWheelsCountAboveRoad) ? 0 : CarWheelsCountAboveRoad.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carAngularSpeed) ? 0 : CarAngularSpeed.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carSpeed) ? 0 : CarSpeed.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carPosition || CarPosition == null) ? 0 : CarPosition.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carRearRightWheelPosition || CarRearRightWheelPosition == null) ? 0 : CarRearRightWheelPosition.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carForward || CarForward == null) ? 0 : CarForward.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carEulerAngles || CarEulerAngles == null) ? 0 : CarEulerAngles.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carRotation || CarRotation == null) ? 0 : CarRotation.GetHashCode());
        // Nothing multiplies the last field afterwards, so with only BonusPointIds = 5 set the
        // hash is 5.
        hashcode = (hashcode * 397) ^ ((!__isset.bonusPointIds) ? 0 : BonusPointIds.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      // Fields appear in the same order as in Write, labelled with their property names.
      var __sb = new TStringBuilder("DriftRaceTrackingPoint(");
      // __first keeps the ", " separator off the first listed field.
      bool __first = true;
      // Nested values print through their own ToString, so Debug and the vectors show their own
      // flagged fields inside this text.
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
      if (__isset.carNotRoadCollisionsCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarNotRoadCollisionsCount: ");
        __sb.Append(CarNotRoadCollisionsCount);
      }
      if (__isset.carRoadCollisionsCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarRoadCollisionsCount: ");
        __sb.Append(CarRoadCollisionsCount);
      }
      if (__isset.carDriftAngle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarDriftAngle: ");
        __sb.Append(CarDriftAngle);
      }
      if (__isset.carIsDrifting) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarIsDrifting: ");
        __sb.Append(CarIsDrifting);
      }
      if (__isset.carIsFlying) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarIsFlying: ");
        __sb.Append(CarIsFlying);
      }
      if (__isset.carWheelsCountAboveRoad) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarWheelsCountAboveRoad: ");
        __sb.Append(CarWheelsCountAboveRoad);
      }
      if (__isset.carAngularSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarAngularSpeed: ");
        __sb.Append(CarAngularSpeed);
      }
      if (__isset.carSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarSpeed: ");
        __sb.Append(CarSpeed);
      }
      if (CarPosition != null && __isset.carPosition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarPosition: ");
        __sb.Append(CarPosition== null ? "<null>" : CarPosition.ToString());
      }
      if (CarRearRightWheelPosition != null && __isset.carRearRightWheelPosition) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarRearRightWheelPosition: ");
        __sb.Append(CarRearRightWheelPosition== null ? "<null>" : CarRearRightWheelPosition.ToString());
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
      // With nothing flagged, only the name and the two brackets remain, as in
      // "DriftRaceTrackingPoint()".
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
