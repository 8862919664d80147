/*
 * Holds fourteen optional values (a tick counter, a wheel count, three Vector3Q values, a speed
 * and several score and multiplier numbers) and converts them to and from a Thrift protocol
 * stream. Each property setter raises a matching flag in the nested Isset struct, and that flag,
 * not the stored value, decides whether the value counts as present. Read fills the object through
 * those setters, so every field it accepts is flagged. Write, Equals, GetHashCode and ToString all
 * consult the same flags, so an unflagged value is never sent, compared, hashed or printed.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Implements TBase through the Read and Write methods below; each field is identified on the
  /// wire by a fixed numeric ID from 1 to 14, matching the order of the backing fields.
  /// </summary>
  [Serializable]
  public class DriftRaceTrackingPointDebug : TBase {
    /// <summary>
    /// Backing fields hold the raw values; the setters also set the matching __isset flag. Whether
    /// a value is present is decided only by the flag, so a flag set with the value 0 still counts
    /// as present.
    /// </summary>
    private int _fixedTicksCount;
    private sbyte _carWheelsCountAboveRoad;
    /// <summary>
    /// The three Vector3Q fields start as null. Write and ToString skip them while null even if
    /// their flag is set.
    /// </summary>
    private Vector3Q _carVelocity;
    private Vector3Q _carAngularVelocity;
    private Vector3Q _carForward;
    private long _carSpeed;
    private long _totalScore;
    private long _score;
    private long _driftScore;
    private long _driftScoreMultiplier;
    private long _flightScore;
    private long _flightScoreMultiplier;
    /// <summary>
    /// Unlike the other score values, the bonus score is an int and travels as an I32 (field 13),
    /// while its multiplier is a long.
    /// </summary>
    private int _bonusScore;
    private long _bonusScoreMultiplier;

    /// <summary>
    /// Leaves every flag false, so a fresh instance writes only the struct framing and the stop
    /// marker, prints no field values, and equals any other fresh instance.
    /// </summary>
    public DriftRaceTrackingPointDebug() {
    }

    /// <summary>
    /// Assigning through the property, even the default 0, marks field 1 as present. Writing
    /// _fixedTicksCount directly would not.
    /// </summary>
    public int FixedTicksCount {
      get {
        return _fixedTicksCount;
      }
      set {
        __isset.fixedTicksCount = true;
        this._fixedTicksCount = value;
      }
    }

    /// <summary>
    /// Stored as sbyte because Thrift's Byte type is signed. It goes out through WriteByte as field
    /// 2.
    /// </summary>
    public sbyte CarWheelsCountAboveRoad {
      get {
        return _carWheelsCountAboveRoad;
      }
      set {
        __isset.carWheelsCountAboveRoad = true;
        this._carWheelsCountAboveRoad = value;
      }
    }

    /// <summary>
    /// Assigning null still sets the flag. Write will then omit field 3, while Equals and
    /// GetHashCode treat the flagged null as a real value.
    /// </summary>
    public Vector3Q CarVelocity {
      get {
        return _carVelocity;
      }
      set {
        __isset.carVelocity = true;
        this._carVelocity = value;
      }
    }

    public Vector3Q CarAngularVelocity {
      get {
        return _carAngularVelocity;
      }
      set {
        __isset.carAngularVelocity = true;
        this._carAngularVelocity = value;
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

    /// <summary>
    /// Like the score values, the speed is a 64-bit integer and travels as an I64 (field 6).
    /// </summary>
    public long CarSpeed {
      get {
        return _carSpeed;
      }
      set {
        __isset.carSpeed = true;
        this._carSpeed = value;
      }
    }

    public long TotalScore {
      get {
        return _totalScore;
      }
      set {
        __isset.totalScore = true;
        this._totalScore = value;
      }
    }

    public long Score {
      get {
        return _score;
      }
      set {
        __isset.score = true;
        this._score = value;
      }
    }

    public long DriftScore {
      get {
        return _driftScore;
      }
      set {
        __isset.driftScore = true;
        this._driftScore = value;
      }
    }

    public long DriftScoreMultiplier {
      get {
        return _driftScoreMultiplier;
      }
      set {
        __isset.driftScoreMultiplier = true;
        this._driftScoreMultiplier = value;
      }
    }

    public long FlightScore {
      get {
        return _flightScore;
      }
      set {
        __isset.flightScore = true;
        this._flightScore = value;
      }
    }

    public long FlightScoreMultiplier {
      get {
        return _flightScoreMultiplier;
      }
      set {
        __isset.flightScoreMultiplier = true;
        this._flightScoreMultiplier = value;
      }
    }

    public int BonusScore {
      get {
        return _bonusScore;
      }
      set {
        __isset.bonusScore = true;
        this._bonusScore = value;
      }
    }

    public long BonusScoreMultiplier {
      get {
        return _bonusScoreMultiplier;
      }
      set {
        __isset.bonusScoreMultiplier = true;
        this._bonusScoreMultiplier = value;
      }
    }


    /// <summary>
    /// A public field rather than a property, so code such as __isset.score = false changes the
    /// flag in place. Clearing a flag this way makes Write, Equals, GetHashCode and ToString ignore
    /// the value without resetting it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool fixedTicksCount;
      public bool carWheelsCountAboveRoad;
      public bool carVelocity;
      public bool carAngularVelocity;
      public bool carForward;
      public bool carSpeed;
      public bool totalScore;
      public bool score;
      public bool driftScore;
      public bool driftScoreMultiplier;
      public bool flightScore;
      public bool flightScoreMultiplier;
      public bool bonusScore;
      public bool bonusScoreMultiplier;
    }

    /// <summary>
    /// Reads fields until the Stop marker and dispatches on the field ID. A known ID with an
    /// unexpected type is skipped and leaves that property and its flag unchanged. Values and flags
    /// are not reset first, so reading into a used instance keeps anything the input omits: with
    /// Score = 5 already set, a stream lacking field 8 leaves Score at 5 and still flagged.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The Stop marker written by a sender's WriteFieldStop is the only way out of this loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // The type check guards against a mismatched sender. If field 1 arrives as an I64,
            // Skip consumes its bytes so the stream stays aligned for the next field.
            if (field.Type == TType.I32) {
              FixedTicksCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Byte) {
              CarWheelsCountAboveRoad = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // The new Vector3Q is assigned before it is filled, which sets the flag. Its own
              // Read then consumes the nested struct up to that struct's stop marker.
              CarVelocity = new Vector3Q();
              CarVelocity.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              CarAngularVelocity = new Vector3Q();
              CarAngularVelocity.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              CarForward = new Vector3Q();
              CarForward.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I64) {
              CarSpeed = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I64) {
              TotalScore = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I64) {
              Score = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64) {
              DriftScore = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              DriftScoreMultiplier = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              FlightScore = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I64) {
              FlightScoreMultiplier = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              BonusScore = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I64) {
              BonusScoreMultiplier = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so input from a sender with extra fields
          // can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called on every pass, including after a skip, so that the protocol's field framing stays
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order, and only those whose flag is set, then the stop marker.
    /// An instance with no flags set produces an empty struct.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DriftRaceTrackingPointDebug");
      oprot.WriteStructBegin(struc);
      // A single TField is refilled with name, type and ID before each WriteFieldBegin. All three
      // members are set every time, so no stale value carries over between fields.
      TField field = new TField();
      if (__isset.fixedTicksCount) {
        field.Name = "fixedTicksCount";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FixedTicksCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.carWheelsCountAboveRoad) {
        field.Name = "carWheelsCountAboveRoad";
        field.Type = TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(CarWheelsCountAboveRoad);
        oprot.WriteFieldEnd();
      }
      // Struct fields need both a non-null value and a set flag. A flagged null vector is silently
      // left out, so the reader will not see field 3 at all.
      if (CarVelocity != null && __isset.carVelocity) {
        field.Name = "carVelocity";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        CarVelocity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CarAngularVelocity != null && __isset.carAngularVelocity) {
        field.Name = "carAngularVelocity";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        CarAngularVelocity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CarForward != null && __isset.carForward) {
        field.Name = "carForward";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        CarForward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.carSpeed) {
        field.Name = "carSpeed";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(CarSpeed);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalScore) {
        field.Name = "totalScore";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TotalScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.score) {
        field.Name = "score";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Score);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftScore) {
        field.Name = "driftScore";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(DriftScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftScoreMultiplier) {
        field.Name = "driftScoreMultiplier";
        field.Type = TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(DriftScoreMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.flightScore) {
        field.Name = "flightScore";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(FlightScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.flightScoreMultiplier) {
        field.Name = "flightScoreMultiplier";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(FlightScoreMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonusScore) {
        field.Name = "bonusScore";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BonusScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonusScoreMultiplier) {
        field.Name = "bonusScoreMultiplier";
        field.Type = TType.I64;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(BonusScoreMultiplier);
        oprot.WriteFieldEnd();
      }
      // Marks the end of the field list. The reader's loop depends on it to stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Returns false for null or for any object that is not this type. Otherwise each field must
    /// have the same flag on both sides, and its value is compared only when that flag is set.
    /// Example: two instances with score unflagged but different _score values are still equal,
    /// while one with Score = 0 set and one with score unset are not.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DriftRaceTrackingPointDebug;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Object.Equals boxes the numbers and compares by value. For the vectors it returns true
      // when both are null and otherwise calls Vector3Q's Equals.
      return ((__isset.fixedTicksCount == other.__isset.fixedTicksCount) && ((!__isset.fixedTicksCount) || (System.Object.Equals(FixedTicksCount, other.FixedTicksCount))))
        && ((__isset.carWheelsCountAboveRoad == other.__isset.carWheelsCountAboveRoad) && ((!__isset.carWheelsCountAboveRoad) || (System.Object.Equals(CarWheelsCountAboveRoad, other.CarWheelsCountAboveRoad))))
        && ((__isset.carVelocity == other.__isset.carVelocity) && ((!__isset.carVelocity) || (System.Object.Equals(CarVelocity, other.CarVelocity))))
        && ((__isset.carAngularVelocity == other.__isset.carAngularVelocity) && ((!__isset.carAngularVelocity) || (System.Object.Equals(CarAngularVelocity, other.CarAngularVelocity))))
        && ((__isset.carForward == other.__isset.carForward) && ((!__isset.carForward) || (System.Object.Equals(CarForward, other.CarForward))))
        && ((__isset.carSpeed == other.__isset.carSpeed) && ((!__isset.carSpeed) || (System.Object.Equals(CarSpeed, other.CarSpeed))))
        && ((__isset.totalScore == other.__isset.totalScore) && ((!__isset.totalScore) || (System.Object.Equals(TotalScore, other.TotalScore))))
        && ((__isset.score == other.__isset.score) && ((!__isset.score) || (System.Object.Equals(Score, other.Score))))
        && ((__isset.driftScore == other.__isset.driftScore) && ((!__isset.driftScore) || (System.Object.Equals(DriftScore, other.DriftScore))))
        && ((__isset.driftScoreMultiplier == other.__isset.driftScoreMultiplier) && ((!__isset.driftScoreMultiplier) || (System.Object.Equals(DriftScoreMultiplier, other.DriftScoreMultiplier))))
        && ((__isset.flightScore == other.__isset.flightScore) && ((!__isset.flightScore) || (System.Object.Equals(FlightScore, other.FlightScore))))
        && ((__isset.flightScoreMultiplier == other.__isset.flightScoreMultiplier) && ((!__isset.flightScoreMultiplier) || (System.Object.Equals(FlightScoreMultiplier, other.FlightScoreMultiplier))))
        && ((__isset.bonusScore == other.__isset.bonusScore) && ((!__isset.bonusScore) || (System.Object.Equals(BonusScore, other.BonusScore))))
        && ((__isset.bonusScoreMultiplier == other.__isset.bonusScoreMultiplier) && ((!__isset.bonusScoreMultiplier) || (System.Object.Equals(BonusScoreMultiplier, other.BonusScoreMultiplier))));
    }

    /// <summary>
    /// Folds fields in ID order by multiplying the running value by 397 and XOR-ing in each field's
    /// hash. Unflagged fields and flagged null vectors add 0, so values that Equals ignores do not
    /// affect the hash.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // The unchecked block lets the repeated multiplication by 397 wrap around on int overflow
      // instead of throwing.
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.fixedTicksCount) ? 0 : FixedTicksCount.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carWheelsCountAboveRoad) ? 0 : CarWheelsCountAboveRoad.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carVelocity || CarVelocity == null) ? 0 : CarVelocity.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carAngularVelocity || CarAngularVelocity == null) ? 0 : CarAngularVelocity.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carForward || CarForward == null) ? 0 : CarForward.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.carSpeed) ? 0 : CarSpeed.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.totalScore) ? 0 : TotalScore.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.score) ? 0 : Score.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.driftScore) ? 0 : DriftScore.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.driftScoreMultiplier) ? 0 : DriftScoreMultiplier.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.flightScore) ? 0 : FlightScore.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.flightScoreMultiplier) ? 0 : FlightScoreMultiplier.GetHashCode());
        hashcode = (hashcode * 397) ^ ((!__isset.bonusScore) ? 0 : BonusScore.GetHashCode());
        // Example: with only BonusScoreMultiplier = 7 set, every earlier step leaves 0. This last
        // step gives 0 * 397 ^ 7 = 7, since a long below 2^32 hashes to its own low 32 bits.
        hashcode = (hashcode * 397) ^ ((!__isset.bonusScoreMultiplier) ? 0 : BonusScoreMultiplier.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only flagged fields, in ID order, as "Name: value" pairs. Example: with only Score = 5
    /// and BonusScore = 2 set, the result is "DriftRaceTrackingPointDebug(Score: 5, BonusScore:
    /// 2)".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("DriftRaceTrackingPointDebug(");
      // Stays true until the first flagged field is appended, so the ", " separator goes only
      // between entries and never before the first one.
      bool __first = true;
      if (__isset.fixedTicksCount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FixedTicksCount: ");
        __sb.Append(FixedTicksCount);
      }
      if (__isset.carWheelsCountAboveRoad) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarWheelsCountAboveRoad: ");
        __sb.Append(CarWheelsCountAboveRoad);
      }
      // As in Write, a null vector is left out even when flagged, so the text can list fewer
      // fields than Equals compares.
      if (CarVelocity != null && __isset.carVelocity) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarVelocity: ");
        __sb.Append(CarVelocity== null ? "<null>" : CarVelocity.ToString());
      }
      if (CarAngularVelocity != null && __isset.carAngularVelocity) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarAngularVelocity: ");
        __sb.Append(CarAngularVelocity== null ? "<null>" : CarAngularVelocity.ToString());
      }
      if (CarForward != null && __isset.carForward) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarForward: ");
        __sb.Append(CarForward== null ? "<null>" : CarForward.ToString());
      }
      if (__isset.carSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarSpeed: ");
        __sb.Append(CarSpeed);
      }
      if (__isset.totalScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TotalScore: ");
        __sb.Append(TotalScore);
      }
      if (__isset.score) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Score: ");
        __sb.Append(Score);
      }
      if (__isset.driftScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftScore: ");
        __sb.Append(DriftScore);
      }
      if (__isset.driftScoreMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftScoreMultiplier: ");
        __sb.Append(DriftScoreMultiplier);
      }
      if (__isset.flightScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FlightScore: ");
        __sb.Append(FlightScore);
      }
      if (__isset.flightScoreMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FlightScoreMultiplier: ");
        __sb.Append(FlightScoreMultiplier);
      }
      if (__isset.bonusScore) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusScore: ");
        __sb.Append(BonusScore);
      }
      if (__isset.bonusScoreMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusScoreMultiplier: ");
        __sb.Append(BonusScoreMultiplier);
      }
      // With no flags set, the result is just the type name followed by empty parentheses.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
