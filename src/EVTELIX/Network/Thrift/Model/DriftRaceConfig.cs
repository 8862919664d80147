/*
 * Holds nineteen integer race settings and carries them over Thrift as one struct. Each property
 * setter stores its value and raises the matching flag in the Isset struct, and those flags decide
 * what happens next. Write emits only flagged values, under IDs 1 to 14 and 260 to 264, followed
 * by a Stop marker. Read walks incoming field headers until Stop and assigns known I32 fields
 * through the same setters. Equals, GetHashCode and ToString likewise look only at flagged values.
 * DriftCosMinAngle derives a fixed-point cosine from DriftMinAngle on each read and is never sent,
 * and CopyTo writes backing fields and the flag struct straight into another instance.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Wire record of the drift race scoring rules. Each value travels as a 32-bit integer under a
  /// fixed field ID from 1 to 14. Only values whose flag in __isset is true are written, compared,
  /// hashed or printed.
  /// </summary>
  [Serializable]
  public class DriftRaceConfig : TBase
  {
    /// <summary>
    /// Storing a value in a backing field without the setter leaves its flag alone. If the flag was
    /// still false, Write, Equals, GetHashCode and ToString ignore the new value.
    /// </summary>
    private int _scorePenaltyCollisionCooldown;
    /// <summary>
    /// Each remaining backing field pairs with the property and the Isset flag of the same name. A
    /// new instance holds 0 in all of them with every flag false, so a value of 0 alone never tells
    /// whether a field was set; only __isset does.
    /// </summary>
    private int _totalScoreAccumulationCooldown;
    private int _driftMaxCarWheelsAboveRoad;
    private int _driftMinCarSpeed;
    private int _driftMinAngle;
    private int _driftScoreCarSpeedMultiplier;
    private int _driftScoreAngleMultiplier;
    private int _driftMinScoreMultiplierTime;
    private int _driftDeltaScoreMultiplierCooldown;
    private int _driftDeltaScoreMultiplier;
    private int _driftMaxScoreMultiplier;
    private int _driftMinCarWheelAngle;
    private int _turnBonusMinCarAngularSpeed;
    private int _proximityBonusMinCarSpeed;
    private int _hitBonusMinCarSpeed;
    private int _driftMaxCooldown;
    private int _flightScoreMultiplier;
    private int _flightMinTime;
    private int _flightMinCarSpeed;

    /// <summary>
    /// Sent under field ID 1. The getter never consults the flag, so an unset field reads as its
    /// stored value, normally 0, and looks the same as a field set to 0 unless
    /// __isset.scorePenaltyCollisionCooldown is checked.
    /// </summary>
    public int ScorePenaltyCollisionCooldown
    {
      get
      {
        return _scorePenaltyCollisionCooldown;
      }
      set
      {
        // The flag is raised on every assignment, even one that repeats the current value. No
        // setter ever lowers a flag; only replacing the whole struct, as CopyTo does on its
        // target, can clear one.
        __isset.scorePenaltyCollisionCooldown = true;
        this._scorePenaltyCollisionCooldown = value;
      }
    }

    /// <summary>
    /// Field ID 2. It follows the same setter pattern: the flag goes up, then the value is stored.
    /// </summary>
    public int TotalScoreAccumulationCooldown
    {
      get
      {
        return _totalScoreAccumulationCooldown;
      }
      set
      {
        __isset.totalScoreAccumulationCooldown = true;
        this._totalScoreAccumulationCooldown = value;
      }
    }

    /// <summary>
    /// Field ID 3, with IDs 4 to 11 following in declaration order through DriftMaxScoreMultiplier.
    /// </summary>
    public int DriftMaxCarWheelsAboveRoad
    {
      get
      {
        return _driftMaxCarWheelsAboveRoad;
      }
      set
      {
        __isset.driftMaxCarWheelsAboveRoad = true;
        this._driftMaxCarWheelsAboveRoad = value;
      }
    }

    public int DriftMinCarSpeed
    {
      get
      {
        return _driftMinCarSpeed;
      }
      set
      {
        __isset.driftMinCarSpeed = true;
        this._driftMinCarSpeed = value;
      }
    }

    /// <summary>
    /// Field ID 5. DriftCosMinAngle also reads this value, as degrees, and recomputes from it on
    /// every read, so a change here shows up there at once.
    /// </summary>
    public int DriftMinAngle
    {
      get
      {
        return _driftMinAngle;
      }
      set
      {
        __isset.driftMinAngle = true;
        this._driftMinAngle = value;
      }
    }

    public int DriftScoreCarSpeedMultiplier
    {
      get
      {
        return _driftScoreCarSpeedMultiplier;
      }
      set
      {
        __isset.driftScoreCarSpeedMultiplier = true;
        this._driftScoreCarSpeedMultiplier = value;
      }
    }

    public int DriftScoreAngleMultiplier
    {
      get
      {
        return _driftScoreAngleMultiplier;
      }
      set
      {
        __isset.driftScoreAngleMultiplier = true;
        this._driftScoreAngleMultiplier = value;
      }
    }

    public int DriftMinScoreMultiplierTime
    {
      get
      {
        return _driftMinScoreMultiplierTime;
      }
      set
      {
        __isset.driftMinScoreMultiplierTime = true;
        this._driftMinScoreMultiplierTime = value;
      }
    }

    public int DriftDeltaScoreMultiplierCooldown
    {
      get
      {
        return _driftDeltaScoreMultiplierCooldown;
      }
      set
      {
        __isset.driftDeltaScoreMultiplierCooldown = true;
        this._driftDeltaScoreMultiplierCooldown = value;
      }
    }

    public int DriftDeltaScoreMultiplier
    {
      get
      {
        return _driftDeltaScoreMultiplier;
      }
      set
      {
        __isset.driftDeltaScoreMultiplier = true;
        this._driftDeltaScoreMultiplier = value;
      }
    }

    public int DriftMaxScoreMultiplier
    {
      get
      {
        return _driftMaxScoreMultiplier;
      }
      set
      {
        __isset.driftMaxScoreMultiplier = true;
        this._driftMaxScoreMultiplier = value;
      }
    }

    /// <summary>
    /// Sent under field ID 264. DriftMinCarWheelAngle, TurnBonusMinCarAngularSpeed,
    /// ProximityBonusMinCarSpeed, HitBonusMinCarSpeed and DriftMaxCooldown use IDs 264 down to 260,
    /// outside the 1 to 14 range of the other fields.
    /// </summary>
    public int DriftMinCarWheelAngle
    {
      get
      {
        return _driftMinCarWheelAngle;
      }
      set
      {
        __isset.driftMinCarWheelAngle = true;
        this._driftMinCarWheelAngle = value;
      }
    }

    public int TurnBonusMinCarAngularSpeed
    {
      get
      {
        return _turnBonusMinCarAngularSpeed;
      }
      set
      {
        __isset.turnBonusMinCarAngularSpeed = true;
        this._turnBonusMinCarAngularSpeed = value;
      }
    }

    public int ProximityBonusMinCarSpeed
    {
      get
      {
        return _proximityBonusMinCarSpeed;
      }
      set
      {
        __isset.proximityBonusMinCarSpeed = true;
        this._proximityBonusMinCarSpeed = value;
      }
    }

    public int HitBonusMinCarSpeed
    {
      get
      {
        return _hitBonusMinCarSpeed;
      }
      set
      {
        __isset.hitBonusMinCarSpeed = true;
        this._hitBonusMinCarSpeed = value;
      }
    }

    /// <summary>
    /// Field ID 260, the last of the block that counts down from 264.
    /// </summary>
    public int DriftMaxCooldown
    {
      get
      {
        return _driftMaxCooldown;
      }
      set
      {
        __isset.driftMaxCooldown = true;
        this._driftMaxCooldown = value;
      }
    }

    /// <summary>
    /// IDs resume at 12 here: FlightScoreMultiplier, FlightMinTime and FlightMinCarSpeed travel as
    /// 12, 13 and 14.
    /// </summary>
    public int FlightScoreMultiplier
    {
      get
      {
        return _flightScoreMultiplier;
      }
      set
      {
        __isset.flightScoreMultiplier = true;
        this._flightScoreMultiplier = value;
      }
    }

    public int FlightMinTime
    {
      get
      {
        return _flightMinTime;
      }
      set
      {
        __isset.flightMinTime = true;
        this._flightMinTime = value;
      }
    }

    public int FlightMinCarSpeed
    {
      get
      {
        return _flightMinCarSpeed;
      }
      set
      {
        __isset.flightMinCarSpeed = true;
        this._flightMinCarSpeed = value;
      }
    }


    /// <summary>
    /// The cosine of DriftMinAngle (degrees), in the fixed-float thousandths of the speeds and
    /// multipliers: a drift scores only at a wider angle between heading and travel.
    /// </summary>
    public int DriftCosMinAngle
    {
      // Computed on each read and never stored. It has no flag and plays no part in Read, Write,
      // Equals, GetHashCode or ToString.
      get
      {
        // Turns degrees into radians, takes the cosine, scales it by
        // network_commonConstants.FIXED_FLOAT_PRECISION and rounds to the nearest integer before
        // the cast. Math.Round with no mode rounds ties to even. With DriftMinAngle unset it reads
        // 0, and since cos 0 is 1 the result is the precision constant itself; an angle of 180
        // gives cos = -1 and so the negated constant.
        return (int)Math.Round(Math.Cos(DriftMinAngle * Math.PI / 180d) * network_commonConstants.FIXED_FLOAT_PRECISION);
      }
    }

    /// <summary>
    /// Copies every set field, with its set flag, into the other config.
    /// </summary>
    public void CopyTo(DriftRaceConfig other)
    {
      // Assigns backing fields directly, so the target's setters never run and its flags come only
      // from the struct copy at the end. Values already on the target are overwritten whether or
      // not this instance had the field set. A null argument throws here, before the target
      // changes.
      other._scorePenaltyCollisionCooldown = _scorePenaltyCollisionCooldown;
      other._totalScoreAccumulationCooldown = _totalScoreAccumulationCooldown;
      other._driftMaxCarWheelsAboveRoad = _driftMaxCarWheelsAboveRoad;
      other._driftMinCarSpeed = _driftMinCarSpeed;
      other._driftMinAngle = _driftMinAngle;
      other._driftScoreCarSpeedMultiplier = _driftScoreCarSpeedMultiplier;
      other._driftScoreAngleMultiplier = _driftScoreAngleMultiplier;
      other._driftMinScoreMultiplierTime = _driftMinScoreMultiplierTime;
      other._driftDeltaScoreMultiplierCooldown = _driftDeltaScoreMultiplierCooldown;
      other._driftDeltaScoreMultiplier = _driftDeltaScoreMultiplier;
      other._driftMaxScoreMultiplier = _driftMaxScoreMultiplier;
      other._driftMaxCooldown = _driftMaxCooldown;
      other._flightScoreMultiplier = _flightScoreMultiplier;
      other._flightMinTime = _flightMinTime;
      other._flightMinCarSpeed = _flightMinCarSpeed;
      // Isset is a struct, so this copies the flags by value, and setting a property on either
      // instance afterwards leaves the other's flags alone. It replaces every flag on the target,
      // including flags the target had raised itself.
      other.__isset = __isset;
    }

    /// <summary>
    /// One flag per field, set to true once that field's setter runs, even when the value is 0. A
    /// field left unset keeps its default of 0 but is left out of Write, so the peer sees it as
    /// absent rather than as 0.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// A value type holding nineteen bools in property order. default(Isset) has every flag false,
    /// which is the state a new instance starts in, and assigning the whole struct copies all flags
    /// at once.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool scorePenaltyCollisionCooldown;
      public bool totalScoreAccumulationCooldown;
      public bool driftMaxCarWheelsAboveRoad;
      public bool driftMinCarSpeed;
      public bool driftMinAngle;
      public bool driftScoreCarSpeedMultiplier;
      public bool driftScoreAngleMultiplier;
      public bool driftMinScoreMultiplierTime;
      public bool driftDeltaScoreMultiplierCooldown;
      public bool driftDeltaScoreMultiplier;
      public bool driftMaxScoreMultiplier;
      /// <summary>
      /// This flag and the four after it belong to the fields sent under IDs 264 down to 260.
      /// </summary>
      public bool driftMinCarWheelAngle;
      public bool turnBonusMinCarAngularSpeed;
      public bool proximityBonusMinCarSpeed;
      public bool hitBonusMinCarSpeed;
      public bool driftMaxCooldown;
      public bool flightScoreMultiplier;
      public bool flightMinTime;
      public bool flightMinCarSpeed;
    }

    /// <summary>
    /// Fills this instance from the protocol, matching fields by ID in whatever order they arrive.
    /// Fields absent from the input keep their current value and flag, so reusing an instance can
    /// mix old and new values.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      // ReadStructBegin and ReadStructEnd bracket the field loop. If the protocol throws partway,
      // fields assigned earlier in this call keep their new values and raised flags, since nothing
      // is rolled back.
      iprot.ReadStructBegin();
      while (true)
      {
        // Each header gives the next field's wire type and numeric ID; Stop arrives as a type with
        // no value after it.
        field = iprot.ReadFieldBegin();
        // The Stop marker is the loop's only exit; everything up to it belongs to this struct.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch uses the numeric ID only; the header's name is never consulted. If the same ID
        // arrives twice, the later value overwrites the earlier one and the flag stays true.
        switch (field.ID)
        {
          case 1:
            // A known ID arriving with a different wire type is skipped, leaving the property and
            // its flag untouched.
            if (field.Type == TType.I32) {
              // Going through the setter marks the field as set, so a value read here, even 0, is
              // sent again by Write.
              ScorePenaltyCollisionCooldown = iprot.ReadI32();
            } else { 
              // Skip consumes the whole value of the announced wire type, including any nested
              // containers or structs, so the next ReadFieldBegin lands on the following header.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              TotalScoreAccumulationCooldown = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              DriftMaxCarWheelsAboveRoad = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              DriftMinCarSpeed = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              DriftMinAngle = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              DriftScoreCarSpeedMultiplier = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              DriftScoreAngleMultiplier = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              DriftMinScoreMultiplierTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              DriftDeltaScoreMultiplierCooldown = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              DriftDeltaScoreMultiplier = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              DriftMaxScoreMultiplier = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // The cases list IDs 264 down to 260 between 11 and 12, in declaration order. A switch
          // picks by value, so this order has no effect on which case runs.
          case 264:
            if (field.Type == TType.I32) {
              DriftMinCarWheelAngle = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 263:
            if (field.Type == TType.I32) {
              TurnBonusMinCarAngularSpeed = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 262:
            if (field.Type == TType.I32) {
              ProximityBonusMinCarSpeed = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 261:
            if (field.Type == TType.I32) {
              HitBonusMinCarSpeed = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 260:
            if (field.Type == TType.I32) {
              DriftMaxCooldown = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              FlightScoreMultiplier = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              FlightMinTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              FlightMinCarSpeed = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs this class does not know are skipped whole, so a peer may send extra fields
          // without breaking the read.
          default: 
            // This path also covers any ID from 15 to 259 and anything above 264. Neither a value
            // nor a flag changes for such fields.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs for every field, known or skipped, to pair with ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      // After this, every flag raised during the call marks an I32 field that was present in the
      // input; flags raised before the call stay as they were.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Serializes only the set fields, in ascending ID order, then a Stop marker. The receiving
    /// Read matches on ID and type, so an ID changed here must also change in Read and on the peer.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The name goes on the wire only if the protocol writes struct names. The binary and compact
      // protocols do not, so the peer identifies fields by ID and type alone.
      TStruct struc = new TStruct("DriftRaceConfig");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block overwrites Name, Type and ID before
      // WriteFieldBegin, so none of the three may be dropped from a block.
      TField field = new TField();
      // An unset field produces no bytes at all rather than a zero. An instance with nothing set
      // writes only the struct begin, the Stop marker and the struct end.
      if (__isset.scorePenaltyCollisionCooldown) {
        field.Name = "scorePenaltyCollisionCooldown";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // Write never checks the value's range, so any int, negatives included, goes out as it is.
        oprot.WriteI32(ScorePenaltyCollisionCooldown);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalScoreAccumulationCooldown) {
        field.Name = "totalScoreAccumulationCooldown";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalScoreAccumulationCooldown);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftMaxCarWheelsAboveRoad) {
        field.Name = "driftMaxCarWheelsAboveRoad";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftMaxCarWheelsAboveRoad);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftMinCarSpeed) {
        field.Name = "driftMinCarSpeed";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftMinCarSpeed);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftMinAngle) {
        field.Name = "driftMinAngle";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftMinAngle);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftScoreCarSpeedMultiplier) {
        field.Name = "driftScoreCarSpeedMultiplier";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftScoreCarSpeedMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftScoreAngleMultiplier) {
        field.Name = "driftScoreAngleMultiplier";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftScoreAngleMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftMinScoreMultiplierTime) {
        field.Name = "driftMinScoreMultiplierTime";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftMinScoreMultiplierTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftDeltaScoreMultiplierCooldown) {
        field.Name = "driftDeltaScoreMultiplierCooldown";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftDeltaScoreMultiplierCooldown);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftDeltaScoreMultiplier) {
        field.Name = "driftDeltaScoreMultiplier";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftDeltaScoreMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftMaxScoreMultiplier) {
        field.Name = "driftMaxScoreMultiplier";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftMaxScoreMultiplier);
        oprot.WriteFieldEnd();
      }
      // Emitted after ID 11 and before ID 12, so fields leave in declaration order, not ID order:
      // 1 to 11, then 264 down to 260, then 12 to 14. Read in this class accepts fields in any
      // order.
      if (__isset.driftMinCarWheelAngle) {
        field.Name = "driftMinCarWheelAngle";
        field.Type = TType.I32;
        field.ID = 264;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftMinCarWheelAngle);
        oprot.WriteFieldEnd();
      }
      if (__isset.turnBonusMinCarAngularSpeed) {
        field.Name = "turnBonusMinCarAngularSpeed";
        field.Type = TType.I32;
        field.ID = 263;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TurnBonusMinCarAngularSpeed);
        oprot.WriteFieldEnd();
      }
      if (__isset.proximityBonusMinCarSpeed) {
        field.Name = "proximityBonusMinCarSpeed";
        field.Type = TType.I32;
        field.ID = 262;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProximityBonusMinCarSpeed);
        oprot.WriteFieldEnd();
      }
      if (__isset.hitBonusMinCarSpeed) {
        field.Name = "hitBonusMinCarSpeed";
        field.Type = TType.I32;
        field.ID = 261;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HitBonusMinCarSpeed);
        oprot.WriteFieldEnd();
      }
      if (__isset.driftMaxCooldown) {
        field.Name = "driftMaxCooldown";
        field.Type = TType.I32;
        field.ID = 260;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DriftMaxCooldown);
        oprot.WriteFieldEnd();
      }
      // IDs drop back to 12 after 260. A reader matching on ID, as Read here does, decodes the
      // same struct whichever order the blocks take.
      if (__isset.flightScoreMultiplier) {
        field.Name = "flightScoreMultiplier";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FlightScoreMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.flightMinTime) {
        field.Name = "flightMinTime";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FlightMinTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.flightMinCarSpeed) {
        field.Name = "flightMinCarSpeed";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FlightMinCarSpeed);
        oprot.WriteFieldEnd();
      }
      // Ends the reading loop on the receiving side. It must follow the last field and come before
      // WriteStructEnd.
      oprot.WriteFieldStop();
      // Closes the struct opened at the top. Nothing is written after it for this config.
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two configs are equal when every field has the same set flag and, where set, the same value.
    /// Unset fields compare equal whatever value they hold, and a field set to 0 differs from an
    /// unset one.
    /// </summary>
    public override bool Equals(object that) {
      // The cast yields null both for null and for objects that are not DriftRaceConfig, and both
      // cases return false. A subclass instance passes the cast, since no runtime type comparison
      // is made.
      var other = that as DriftRaceConfig;
      if (other == null) return false;
      // Comparing an instance with itself returns at once, without the nineteen field checks.
      if (ReferenceEquals(this, other)) return true;
      // Each term first requires matching flags, then compares values only if this side's flag is
      // true; since the flags already match, one side's flag is enough. System.Object.Equals boxes
      // both ints and compares them by value. The && chain stops at the first mismatch, so with
      // DriftMinAngle set to 30 on one side and 45 on the other, the later fields are never
      // examined.
      return ((__isset.scorePenaltyCollisionCooldown == other.__isset.scorePenaltyCollisionCooldown) && ((!__isset.scorePenaltyCollisionCooldown) || (System.Object.Equals(ScorePenaltyCollisionCooldown, other.ScorePenaltyCollisionCooldown))))
          && ((__isset.totalScoreAccumulationCooldown == other.__isset.totalScoreAccumulationCooldown) && ((!__isset.totalScoreAccumulationCooldown) || (System.Object.Equals(TotalScoreAccumulationCooldown, other.TotalScoreAccumulationCooldown))))
          && ((__isset.driftMaxCarWheelsAboveRoad == other.__isset.driftMaxCarWheelsAboveRoad) && ((!__isset.driftMaxCarWheelsAboveRoad) || (System.Object.Equals(DriftMaxCarWheelsAboveRoad, other.DriftMaxCarWheelsAboveRoad))))
          && ((__isset.driftMinCarSpeed == other.__isset.driftMinCarSpeed) && ((!__isset.driftMinCarSpeed) || (System.Object.Equals(DriftMinCarSpeed, other.DriftMinCarSpeed))))
          && ((__isset.driftMinAngle == other.__isset.driftMinAngle) && ((!__isset.driftMinAngle) || (System.Object.Equals(DriftMinAngle, other.DriftMinAngle))))
          && ((__isset.driftScoreCarSpeedMultiplier == other.__isset.driftScoreCarSpeedMultiplier) && ((!__isset.driftScoreCarSpeedMultiplier) || (System.Object.Equals(DriftScoreCarSpeedMultiplier, other.DriftScoreCarSpeedMultiplier))))
          && ((__isset.driftScoreAngleMultiplier == other.__isset.driftScoreAngleMultiplier) && ((!__isset.driftScoreAngleMultiplier) || (System.Object.Equals(DriftScoreAngleMultiplier, other.DriftScoreAngleMultiplier))))
          && ((__isset.driftMinScoreMultiplierTime == other.__isset.driftMinScoreMultiplierTime) && ((!__isset.driftMinScoreMultiplierTime) || (System.Object.Equals(DriftMinScoreMultiplierTime, other.DriftMinScoreMultiplierTime))))
          && ((__isset.driftDeltaScoreMultiplierCooldown == other.__isset.driftDeltaScoreMultiplierCooldown) && ((!__isset.driftDeltaScoreMultiplierCooldown) || (System.Object.Equals(DriftDeltaScoreMultiplierCooldown, other.DriftDeltaScoreMultiplierCooldown))))
          && ((__isset.driftDeltaScoreMultiplier == other.__isset.driftDeltaScoreMultiplier) && ((!__isset.driftDeltaScoreMultiplier) || (System.Object.Equals(DriftDeltaScoreMultiplier, other.DriftDeltaScoreMultiplier))))
          && ((__isset.driftMaxScoreMultiplier == other.__isset.driftMaxScoreMultiplier) && ((!__isset.driftMaxScoreMultiplier) || (System.Object.Equals(DriftMaxScoreMultiplier, other.DriftMaxScoreMultiplier))))
          && ((__isset.driftMinCarWheelAngle == other.__isset.driftMinCarWheelAngle) && ((!__isset.driftMinCarWheelAngle) || (System.Object.Equals(DriftMinCarWheelAngle, other.DriftMinCarWheelAngle))))
          && ((__isset.turnBonusMinCarAngularSpeed == other.__isset.turnBonusMinCarAngularSpeed) && ((!__isset.turnBonusMinCarAngularSpeed) || (System.Object.Equals(TurnBonusMinCarAngularSpeed, other.TurnBonusMinCarAngularSpeed))))
          && ((__isset.proximityBonusMinCarSpeed == other.__isset.proximityBonusMinCarSpeed) && ((!__isset.proximityBonusMinCarSpeed) || (System.Object.Equals(ProximityBonusMinCarSpeed, other.ProximityBonusMinCarSpeed))))
          && ((__isset.hitBonusMinCarSpeed == other.__isset.hitBonusMinCarSpeed) && ((!__isset.hitBonusMinCarSpeed) || (System.Object.Equals(HitBonusMinCarSpeed, other.HitBonusMinCarSpeed))))
          && ((__isset.driftMaxCooldown == other.__isset.driftMaxCooldown) && ((!__isset.driftMaxCooldown) || (System.Object.Equals(DriftMaxCooldown, other.DriftMaxCooldown))))
          && ((__isset.flightScoreMultiplier == other.__isset.flightScoreMultiplier) && ((!__isset.flightScoreMultiplier) || (System.Object.Equals(FlightScoreMultiplier, other.FlightScoreMultiplier))))
          && ((__isset.flightMinTime == other.__isset.flightMinTime) && ((!__isset.flightMinTime) || (System.Object.Equals(FlightMinTime, other.FlightMinTime))))
          && ((__isset.flightMinCarSpeed == other.__isset.flightMinCarSpeed) && ((!__isset.flightMinCarSpeed) || (System.Object.Equals(FlightMinCarSpeed, other.FlightMinCarSpeed))));
    }

    /// <summary>
    /// Must agree with Equals, so unset fields add 0 and their stored value never changes the hash.
    /// Each step multiplies by 397 and XORs in the next field, wrapping on overflow inside
    /// unchecked. Example: with only FlightMinTime = 2 and FlightMinCarSpeed = 5 set, the hash is
    /// (2 * 397) ^ 5 = 794 ^ 5 = 799.
    /// </summary>
    public override int GetHashCode() {
      // The hash depends on mutable properties, so changing a set field after the instance is
      // stored as a dictionary key or in a hash set changes its hash there.
      int hashcode = 0;
      // unchecked keeps the multiplications from throwing when the build checks arithmetic;
      // overflow wraps in two's complement instead.
      unchecked {
        // Int32.GetHashCode returns the value itself, so each set field adds its raw value.
        // Position matters: with only FlightMinCarSpeed = 7 set the hash is 7, while with only
        // FlightMinTime = 7 set it is 7 * 397 = 2779. Unset fields still take part in the
        // multiplication, adding 0 at their step.
        hashcode = (hashcode * 397) ^ ((!__isset.scorePenaltyCollisionCooldown) ? 0 : (ScorePenaltyCollisionCooldown.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.totalScoreAccumulationCooldown) ? 0 : (TotalScoreAccumulationCooldown.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftMaxCarWheelsAboveRoad) ? 0 : (DriftMaxCarWheelsAboveRoad.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftMinCarSpeed) ? 0 : (DriftMinCarSpeed.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftMinAngle) ? 0 : (DriftMinAngle.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftScoreCarSpeedMultiplier) ? 0 : (DriftScoreCarSpeedMultiplier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftScoreAngleMultiplier) ? 0 : (DriftScoreAngleMultiplier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftMinScoreMultiplierTime) ? 0 : (DriftMinScoreMultiplierTime.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftDeltaScoreMultiplierCooldown) ? 0 : (DriftDeltaScoreMultiplierCooldown.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftDeltaScoreMultiplier) ? 0 : (DriftDeltaScoreMultiplier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftMaxScoreMultiplier) ? 0 : (DriftMaxScoreMultiplier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftMinCarWheelAngle) ? 0 : (DriftMinCarWheelAngle.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.turnBonusMinCarAngularSpeed) ? 0 : (TurnBonusMinCarAngularSpeed.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.proximityBonusMinCarSpeed) ? 0 : (ProximityBonusMinCarSpeed.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.hitBonusMinCarSpeed) ? 0 : (HitBonusMinCarSpeed.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.driftMaxCooldown) ? 0 : (DriftMaxCooldown.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.flightScoreMultiplier) ? 0 : (FlightScoreMultiplier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.flightMinTime) ? 0 : (FlightMinTime.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.flightMinCarSpeed) ? 0 : (FlightMinCarSpeed.GetHashCode()));
      }
      // Configs that Equals treats as equal get equal hashes, because both methods ignore unset
      // values the same way. The reverse does not hold: different configs can share a hash.
      return hashcode;
    }

    /// <summary>
    /// Lists only set fields, as "DriftRaceConfig(Name: value, ...)". With none set, the result is
    /// "DriftRaceConfig()".
    /// </summary>
    public override string ToString() {
      // Fields print in the order of the blocks below, the same order Write uses: 1 to 11, then
      // 264 down to 260, then 12 to 14. Labels are the PascalCase property names, not the
      // camelCase names that Write passes to the protocol.
      var __sb = new StringBuilder("DriftRaceConfig(");
      bool __first = true;
      if (__isset.scorePenaltyCollisionCooldown) {
        // __first keeps the separator off the first printed field, whichever field that turns out
        // to be.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ScorePenaltyCollisionCooldown: ");
        // Append formats the int with the current culture, so a negative value takes that
        // culture's minus sign.
        __sb.Append(ScorePenaltyCollisionCooldown);
      }
      if (__isset.totalScoreAccumulationCooldown) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TotalScoreAccumulationCooldown: ");
        __sb.Append(TotalScoreAccumulationCooldown);
      }
      if (__isset.driftMaxCarWheelsAboveRoad) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftMaxCarWheelsAboveRoad: ");
        __sb.Append(DriftMaxCarWheelsAboveRoad);
      }
      if (__isset.driftMinCarSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftMinCarSpeed: ");
        __sb.Append(DriftMinCarSpeed);
      }
      if (__isset.driftMinAngle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftMinAngle: ");
        __sb.Append(DriftMinAngle);
      }
      if (__isset.driftScoreCarSpeedMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftScoreCarSpeedMultiplier: ");
        __sb.Append(DriftScoreCarSpeedMultiplier);
      }
      if (__isset.driftScoreAngleMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftScoreAngleMultiplier: ");
        __sb.Append(DriftScoreAngleMultiplier);
      }
      if (__isset.driftMinScoreMultiplierTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftMinScoreMultiplierTime: ");
        __sb.Append(DriftMinScoreMultiplierTime);
      }
      if (__isset.driftDeltaScoreMultiplierCooldown) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftDeltaScoreMultiplierCooldown: ");
        __sb.Append(DriftDeltaScoreMultiplierCooldown);
      }
      if (__isset.driftDeltaScoreMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftDeltaScoreMultiplier: ");
        __sb.Append(DriftDeltaScoreMultiplier);
      }
      if (__isset.driftMaxScoreMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftMaxScoreMultiplier: ");
        __sb.Append(DriftMaxScoreMultiplier);
      }
      if (__isset.driftMinCarWheelAngle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftMinCarWheelAngle: ");
        __sb.Append(DriftMinCarWheelAngle);
      }
      if (__isset.turnBonusMinCarAngularSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TurnBonusMinCarAngularSpeed: ");
        __sb.Append(TurnBonusMinCarAngularSpeed);
      }
      if (__isset.proximityBonusMinCarSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProximityBonusMinCarSpeed: ");
        __sb.Append(ProximityBonusMinCarSpeed);
      }
      if (__isset.hitBonusMinCarSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HitBonusMinCarSpeed: ");
        __sb.Append(HitBonusMinCarSpeed);
      }
      if (__isset.driftMaxCooldown) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DriftMaxCooldown: ");
        __sb.Append(DriftMaxCooldown);
      }
      if (__isset.flightScoreMultiplier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FlightScoreMultiplier: ");
        __sb.Append(FlightScoreMultiplier);
      }
      if (__isset.flightMinTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FlightMinTime: ");
        __sb.Append(FlightMinTime);
      }
      if (__isset.flightMinCarSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FlightMinCarSpeed: ");
        __sb.Append(FlightMinCarSpeed);
      }
      // Example: with only DriftMinAngle = 30 and FlightMinTime = 2 set, the result is
      // DriftRaceConfig(DriftMinAngle: 30, FlightMinTime: 2).
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
