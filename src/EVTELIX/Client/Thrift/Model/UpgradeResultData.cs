/*
 * Holds a set of numeric vehicle figures, namely doubles for power, torque, weight, durability,
 * grip, nitro and shift time, two lists of torque-curve samples, and three ints, as a Thrift
 * struct that can be read from and written to a TProtocol. Every property setter also raises a
 * matching flag in the public __isset struct. Equals, GetHashCode, ToString and Write all consult
 * those flags, so a field that was never assigned counts as absent rather than as zero. Read
 * consumes tagged fields until a Stop marker and assigns through the setters, so each field it
 * decodes becomes flagged. Write emits only flagged fields, in ascending ID order from 1 to 14,
 * followed by a stop marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Client.Thrift.Model
{
  /// <summary>
  /// Implements TBase so other Thrift structs and the transport code can call Read and Write on it.
  /// Its state is plain fields plus the presence flags, and the type does no locking.
  /// </summary>
  [Serializable]
  public class UpgradeResultData : TBase, TAbstractBase
  {
    /// <summary>
    /// These backing fields keep their C# default of 0 until assigned, so their values only mean
    /// something when the matching __isset flag is true.
    /// </summary>
    private double _power;
    private double _torque;
    private double _weight;
    private double _durability;
    private double _originalGrip;
    private double _grip;
    private double _nitroTorqueBonus;
    private double _nitroDurationInMillis;
    private double _shiftTimeInMillis;
    /// <summary>
    /// Either list may be null even when its flag is set, because the setter accepts null. Write
    /// and ToString both check for null before using it.
    /// </summary>
    private List<EVTELIX.Network.Thrift.Model.TorqueCurveSample> _torqueCurve;
    private List<EVTELIX.Network.Thrift.Model.TorqueCurveSample> _torqueCurveOriginal;
    private int _stockRevLimiter;
    private int _weightRank;
    private int _shiftTimeInMillisRank;

    /// <summary>
    /// A new instance has every flag false, so writing it at once produces an empty struct that
    /// holds only the stop marker.
    /// </summary>
    public UpgradeResultData()
    {
    }

    /// <summary>
    /// There is one flag per serialisable field, each starting false. Assigning a property sets its
    /// flag, and only code that writes to __isset directly can clear one.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool power;
      public bool torque;
      public bool weight;
      public bool durability;
      public bool originalGrip;
      public bool grip;
      public bool nitroTorqueBonus;
      public bool nitroDurationInMillis;
      public bool shiftTimeInMillis;
      public bool torqueCurve;
      public bool torqueCurveOriginal;
      public bool stockRevLimiter;
      public bool weightRank;
      public bool shiftTimeInMillisRank;
    }

    public double Power
    {
      get
      {
        return _power;
      }
      set
      {
        // The flag is set whatever the value, so assigning 0 still marks Power as present, and
        // Write will then send it.
        __isset.power = true;
        this._power = value;
      }
    }

    public double Torque
    {
      get
      {
        return _torque;
      }
      set
      {
        __isset.torque = true;
        this._torque = value;
      }
    }

    public double Weight
    {
      get
      {
        return _weight;
      }
      set
      {
        __isset.weight = true;
        this._weight = value;
      }
    }

    public double Durability
    {
      get
      {
        return _durability;
      }
      set
      {
        __isset.durability = true;
        this._durability = value;
      }
    }

    public double OriginalGrip
    {
      get
      {
        return _originalGrip;
      }
      set
      {
        __isset.originalGrip = true;
        this._originalGrip = value;
      }
    }

    public double Grip
    {
      get
      {
        return _grip;
      }
      set
      {
        __isset.grip = true;
        this._grip = value;
      }
    }

    public double NitroTorqueBonus
    {
      get
      {
        return _nitroTorqueBonus;
      }
      set
      {
        __isset.nitroTorqueBonus = true;
        this._nitroTorqueBonus = value;
      }
    }

    public double NitroDurationInMillis
    {
      get
      {
        return _nitroDurationInMillis;
      }
      set
      {
        __isset.nitroDurationInMillis = true;
        this._nitroDurationInMillis = value;
      }
    }

    public double ShiftTimeInMillis
    {
      get
      {
        return _shiftTimeInMillis;
      }
      set
      {
        __isset.shiftTimeInMillis = true;
        this._shiftTimeInMillis = value;
      }
    }

    /// <summary>
    /// The getter hands back the stored list reference itself, so a caller that adds to it changes
    /// what this object later writes and compares.
    /// </summary>
    public List<EVTELIX.Network.Thrift.Model.TorqueCurveSample> TorqueCurve
    {
      get
      {
        return _torqueCurve;
      }
      // Assigning null still raises the flag. Write and ToString then omit the field, while Equals
      // and GetHashCode still treat it as set.
      set
      {
        __isset.torqueCurve = true;
        this._torqueCurve = value;
      }
    }

    public List<EVTELIX.Network.Thrift.Model.TorqueCurveSample> TorqueCurveOriginal
    {
      get
      {
        return _torqueCurveOriginal;
      }
      set
      {
        __isset.torqueCurveOriginal = true;
        this._torqueCurveOriginal = value;
      }
    }

    /// <summary>
    /// The three int fields follow the same rule as the doubles: 0 is the default and is
    /// indistinguishable from a real 0 unless the flag is checked.
    /// </summary>
    public int StockRevLimiter
    {
      get
      {
        return _stockRevLimiter;
      }
      set
      {
        __isset.stockRevLimiter = true;
        this._stockRevLimiter = value;
      }
    }

    public int WeightRank
    {
      get
      {
        return _weightRank;
      }
      set
      {
        __isset.weightRank = true;
        this._weightRank = value;
      }
    }

    public int ShiftTimeInMillisRank
    {
      get
      {
        return _shiftTimeInMillisRank;
      }
      set
      {
        __isset.shiftTimeInMillisRank = true;
        this._shiftTimeInMillisRank = value;
      }
    }


    /// <summary>
    /// The field is public, so callers can clear a flag to drop a field from Write, Equals and
    /// ToString without touching the stored value.
    /// </summary>
    public Isset __isset;
    #region Standard object members

    /// <summary>
    /// Two instances are equal only when exactly the same fields are flagged and every flagged
    /// field matches. Unflagged values are ignored, so if a has Power set to 0 and b never set
    /// Power, they are unequal even though both hold 0.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as UpgradeResultData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Each clause first requires equal flags, then compares values only if the field is set. The
      // doubles go through Object.Equals, under which NaN equals NaN. The lists go through
      // TCollections.Equals rather than reference equality.
      return ((__isset.power == other.__isset.power) && ((!__isset.power) || (System.Object.Equals(Power, other.Power))))
        && ((__isset.torque == other.__isset.torque) && ((!__isset.torque) || (System.Object.Equals(Torque, other.Torque))))
        && ((__isset.weight == other.__isset.weight) && ((!__isset.weight) || (System.Object.Equals(Weight, other.Weight))))
        && ((__isset.durability == other.__isset.durability) && ((!__isset.durability) || (System.Object.Equals(Durability, other.Durability))))
        && ((__isset.originalGrip == other.__isset.originalGrip) && ((!__isset.originalGrip) || (System.Object.Equals(OriginalGrip, other.OriginalGrip))))
        && ((__isset.grip == other.__isset.grip) && ((!__isset.grip) || (System.Object.Equals(Grip, other.Grip))))
        && ((__isset.nitroTorqueBonus == other.__isset.nitroTorqueBonus) && ((!__isset.nitroTorqueBonus) || (System.Object.Equals(NitroTorqueBonus, other.NitroTorqueBonus))))
        && ((__isset.nitroDurationInMillis == other.__isset.nitroDurationInMillis) && ((!__isset.nitroDurationInMillis) || (System.Object.Equals(NitroDurationInMillis, other.NitroDurationInMillis))))
        && ((__isset.shiftTimeInMillis == other.__isset.shiftTimeInMillis) && ((!__isset.shiftTimeInMillis) || (System.Object.Equals(ShiftTimeInMillis, other.ShiftTimeInMillis))))
        && ((__isset.torqueCurve == other.__isset.torqueCurve) && ((!__isset.torqueCurve) || (TCollections.Equals(TorqueCurve, other.TorqueCurve))))
        && ((__isset.torqueCurveOriginal == other.__isset.torqueCurveOriginal) && ((!__isset.torqueCurveOriginal) || (TCollections.Equals(TorqueCurveOriginal, other.TorqueCurveOriginal))))
        && ((__isset.stockRevLimiter == other.__isset.stockRevLimiter) && ((!__isset.stockRevLimiter) || (System.Object.Equals(StockRevLimiter, other.StockRevLimiter))))
        && ((__isset.weightRank == other.__isset.weightRank) && ((!__isset.weightRank) || (System.Object.Equals(WeightRank, other.WeightRank))))
        && ((__isset.shiftTimeInMillisRank == other.__isset.shiftTimeInMillisRank) && ((!__isset.shiftTimeInMillisRank) || (System.Object.Equals(ShiftTimeInMillisRank, other.ShiftTimeInMillisRank))));
    }

    /// <summary>
    /// The fields are folded in ID order with the multiplier 397. An unset field contributes 0,
    /// which keeps the hash consistent with Equals, since values that Equals ignores never affect
    /// the hash.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // The unchecked block lets the multiplication wrap on int overflow instead of throwing. For
      // example, if only Power is set with hash h, the first step yields h, and each of the 13
      // later steps multiplies by 397 and XORs with 0, wrapping as it goes.
      unchecked {
        hashcode = (hashcode * 397) ^ (__isset.power ? Power.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.torque ? Torque.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.weight ? Weight.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.durability ? Durability.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.originalGrip ? OriginalGrip.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.grip ? Grip.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.nitroTorqueBonus ? NitroTorqueBonus.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.nitroDurationInMillis ? NitroDurationInMillis.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.shiftTimeInMillis ? ShiftTimeInMillis.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.torqueCurve ? TCollections.GetHashCode(TorqueCurve) : 0);
        hashcode = (hashcode * 397) ^ (__isset.torqueCurveOriginal ? TCollections.GetHashCode(TorqueCurveOriginal) : 0);
        hashcode = (hashcode * 397) ^ (__isset.stockRevLimiter ? StockRevLimiter.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.weightRank ? WeightRank.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ (__isset.shiftTimeInMillisRank ? ShiftTimeInMillisRank.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      // The output lists only flagged fields, each shown as "Name: value", inside
      // "UpgradeResultData(" and ")". With nothing set, the result is just "UpgradeResultData()".
      var __sb = new TStringBuilder("UpgradeResultData(");
      // __first suppresses the separator before the first printed field, so ", " appears only
      // between entries and never leads.
      bool __first = true;
      if (__isset.power) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Power: ");
        __sb.Append(Power);
      }
      if (__isset.torque) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Torque: ");
        __sb.Append(Torque);
      }
      if (__isset.weight) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Weight: ");
        __sb.Append(Weight);
      }
      if (__isset.durability) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Durability: ");
        __sb.Append(Durability);
      }
      if (__isset.originalGrip) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OriginalGrip: ");
        __sb.Append(OriginalGrip);
      }
      if (__isset.grip) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Grip: ");
        __sb.Append(Grip);
      }
      if (__isset.nitroTorqueBonus) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroTorqueBonus: ");
        __sb.Append(NitroTorqueBonus);
      }
      if (__isset.nitroDurationInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroDurationInMillis: ");
        __sb.Append(NitroDurationInMillis);
      }
      if (__isset.shiftTimeInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ShiftTimeInMillis: ");
        __sb.Append(ShiftTimeInMillis);
      }
      // A list also needs a non-null reference, which mirrors Write, so a flagged null list is
      // left out of the text.
      if (TorqueCurve != null && __isset.torqueCurve) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TorqueCurve: ");
        // The cast picks the ICollection overload of Append for the list.
        __sb.Append((ICollection)TorqueCurve);
      }
      if (TorqueCurveOriginal != null && __isset.torqueCurveOriginal) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TorqueCurveOriginal: ");
        __sb.Append((ICollection)TorqueCurveOriginal);
      }
      if (__isset.stockRevLimiter) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StockRevLimiter: ");
        __sb.Append(StockRevLimiter);
      }
      if (__isset.weightRank) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WeightRank: ");
        __sb.Append(WeightRank);
      }
      if (__isset.shiftTimeInMillisRank) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ShiftTimeInMillisRank: ");
        __sb.Append(ShiftTimeInMillisRank);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    #endregion

    /// <summary>
    /// Expects the protocol to be positioned at the start of this struct. Read never resets
    /// existing state, so any field absent from the input keeps its previous value and flag, and
    /// reading into a reused instance merges old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The Stop marker is the only way out of the loop. It is the marker Write emits last.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Each known ID is decoded only when the wire type matches. Otherwise the value is
            // skipped, and the property and its flag stay untouched.
            if (field.Type == TType.Double) {
              Power = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Double) {
              Torque = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Double) {
              Weight = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Double) {
              Durability = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Double) {
              OriginalGrip = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Double) {
              Grip = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Double) {
              NitroTorqueBonus = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Double) {
              NitroDurationInMillis = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Double) {
              ShiftTimeInMillis = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                // The list is created and flagged before the header is read. If ReadListBegin or
                // an element read throws, TorqueCurve is left as a new, partly filled list with
                // its flag set.
                TorqueCurve = new List<EVTELIX.Network.Thrift.Model.TorqueCurveSample>();
                TList _list64 = iprot.ReadListBegin();
                // The element count comes from the list header. Each element decodes itself
                // through TorqueCurveSample.Read, which consumes its whole nested struct.
                for( int _i65 = 0; _i65 < _list64.Count; ++_i65)
                {
                  EVTELIX.Network.Thrift.Model.TorqueCurveSample _elem66;
                  _elem66 = new EVTELIX.Network.Thrift.Model.TorqueCurveSample();
                  _elem66.Read(iprot);
                  TorqueCurve.Add(_elem66);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // This is the same pattern as field 10. Any earlier TorqueCurveOriginal list is
                // replaced, not appended to.
                TorqueCurveOriginal = new List<EVTELIX.Network.Thrift.Model.TorqueCurveSample>();
                TList _list67 = iprot.ReadListBegin();
                for( int _i68 = 0; _i68 < _list67.Count; ++_i68)
                {
                  EVTELIX.Network.Thrift.Model.TorqueCurveSample _elem69;
                  _elem69 = new EVTELIX.Network.Thrift.Model.TorqueCurveSample();
                  _elem69.Read(iprot);
                  TorqueCurveOriginal.Add(_elem69);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            // Fields 12 to 14 are 32-bit integers. A value sent under another type is skipped
            // instead of converted.
            if (field.Type == TType.I32) {
              StockRevLimiter = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              WeightRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              ShiftTimeInMillisRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped by type, so input carrying extra fields still parses and
          // those fields are dropped.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, including skipped ones, which keeps the protocol's
        // field framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// One TField instance is reused, and each block overwrites its Name, Type and ID before
    /// WriteFieldBegin. Only flagged fields are written, in ascending ID order.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("UpgradeResultData");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An unset field produces no bytes at all, so the receiver keeps whatever it already held
      // for that ID, as Read shows.
      if (__isset.power) {
        field.Name = "power";
        field.Type = TType.Double;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Power);
        oprot.WriteFieldEnd();
      }
      if (__isset.torque) {
        field.Name = "torque";
        field.Type = TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Torque);
        oprot.WriteFieldEnd();
      }
      if (__isset.weight) {
        field.Name = "weight";
        field.Type = TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Weight);
        oprot.WriteFieldEnd();
      }
      if (__isset.durability) {
        field.Name = "durability";
        field.Type = TType.Double;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Durability);
        oprot.WriteFieldEnd();
      }
      if (__isset.originalGrip) {
        field.Name = "originalGrip";
        field.Type = TType.Double;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(OriginalGrip);
        oprot.WriteFieldEnd();
      }
      if (__isset.grip) {
        field.Name = "grip";
        field.Type = TType.Double;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Grip);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroTorqueBonus) {
        field.Name = "nitroTorqueBonus";
        field.Type = TType.Double;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(NitroTorqueBonus);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroDurationInMillis) {
        field.Name = "nitroDurationInMillis";
        field.Type = TType.Double;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(NitroDurationInMillis);
        oprot.WriteFieldEnd();
      }
      if (__isset.shiftTimeInMillis) {
        field.Name = "shiftTimeInMillis";
        field.Type = TType.Double;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(ShiftTimeInMillis);
        oprot.WriteFieldEnd();
      }
      // Both a non-null reference and the flag are required. A flagged null list is left out
      // silently rather than written as empty.
      if (TorqueCurve != null && __isset.torqueCurve) {
        field.Name = "torqueCurve";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the count taken before iterating. Changing
          // the list while the foreach runs makes the enumerator throw.
          oprot.WriteListBegin(new TList(TType.Struct, TorqueCurve.Count));
          foreach (EVTELIX.Network.Thrift.Model.TorqueCurveSample _iter70 in TorqueCurve)
          {
            // Each sample writes its own nested struct, including its own stop marker.
            _iter70.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TorqueCurveOriginal != null && __isset.torqueCurveOriginal) {
        field.Name = "torqueCurveOriginal";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TorqueCurveOriginal.Count));
          foreach (EVTELIX.Network.Thrift.Model.TorqueCurveSample _iter71 in TorqueCurveOriginal)
          {
            _iter71.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The int fields are written with WriteI32 under IDs 12 to 14, matching the I32 checks in
      // Read.
      if (__isset.stockRevLimiter) {
        field.Name = "stockRevLimiter";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StockRevLimiter);
        oprot.WriteFieldEnd();
      }
      if (__isset.weightRank) {
        field.Name = "weightRank";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeightRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.shiftTimeInMillisRank) {
        field.Name = "shiftTimeInMillisRank";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShiftTimeInMillisRank);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read. Leaving it out would make the reader
      // treat the bytes that follow as further fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
