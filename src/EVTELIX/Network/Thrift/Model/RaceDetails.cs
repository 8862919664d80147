/*
 * Holds one race's result record and converts it to and from the Thrift wire format. Every
 * property setter stores its value and also raises the matching flag in `__isset`, and those flags
 * decide what `Write` emits, what `Equals` and `GetHashCode` compare, and what `ToString` prints.
 * `Read` walks the incoming field stream, matches fields by numeric ID, and assigns through the
 * same setters, so a field that came off the wire counts as present. `Distance`, `Quality` and
 * `SurfaceDetails` come from elsewhere in the model; the nested `SurfaceDetails` struct is read
 * and written through its own `Read` and `Write` methods.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Each of the 25 wire fields is a private backing field paired with a presence flag in
  /// `__isset`. A value whose flag is false is treated as absent by serialization, equality,
  /// hashing and printing, even if the backing field holds a non-default value.
  /// </summary>
  [Serializable]
  public class RaceDetails : TBase, TAbstractBase {
    /// <summary>
    /// Backing fields are assigned directly only through the properties below. Writing one of these
    /// fields directly would change the value without raising its flag, so `Write` would still
    /// leave it out.
    /// </summary>
    private int _raceTime;
    private int _nitroStart;
    private int _nitroEnd;
    private int _nitroStart2;
    private int _nitroEnd2;
    private int _startRPM;
    /// <summary>
    /// Reference-typed backing fields start as null. Only `Read` or a caller's assignment gives
    /// them an instance.
    /// </summary>
    private List<int> _gearFrames;
    private Dictionary<int, int> _preparationFrames;
    private Distance _distance;
    private int _topSpeedKmh;
    private int _time60Mph;
    private int _time100Mph;
    private Quality _startQuality;
    private List<Quality> _gearQuality;
    private int _startRPM2;
    private int _startTick;
    private int _raceStartTick;
    private int _wheelSlipTicks;
    private bool _engineBlown;
    private bool _engineStall;
    private int _timeStat1;
    private int _timeStat2;
    private int _timeStat3;
    private bool _dnf;
    private SurfaceDetails _surfaceDetails;

    /// <summary>
    /// Public mutable struct field, so callers can clear a flag in place (for example `__isset.dnf
    /// = false`) to stop a value from being serialized without touching the value itself. Every
    /// flag starts false on a new instance.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Leaves every flag false, so `Write` on a freshly built instance emits only the struct
    /// header, the stop marker and the struct end.
    /// </summary>
    public RaceDetails() {
    }

    /// <summary>
    /// Assigning any value, including 0, raises the flag. An explicit 0 is therefore written to the
    /// wire and is distinguishable from a field that was never assigned.
    /// </summary>
    public int RaceTime {
      get {
        return _raceTime;
      }
      set {
        __isset.raceTime = true;
        this._raceTime = value;
      }
    }

    public int NitroStart {
      get {
        return _nitroStart;
      }
      set {
        __isset.nitroStart = true;
        this._nitroStart = value;
      }
    }

    public int NitroEnd {
      get {
        return _nitroEnd;
      }
      set {
        __isset.nitroEnd = true;
        this._nitroEnd = value;
      }
    }

    public int NitroStart2 {
      get {
        return _nitroStart2;
      }
      set {
        __isset.nitroStart2 = true;
        this._nitroStart2 = value;
      }
    }

    public int NitroEnd2 {
      get {
        return _nitroEnd2;
      }
      set {
        __isset.nitroEnd2 = true;
        this._nitroEnd2 = value;
      }
    }

    public int StartRPM {
      get {
        return _startRPM;
      }
      set {
        __isset.startRPM = true;
        this._startRPM = value;
      }
    }

    /// <summary>
    /// The setter raises the flag even when given null. `Write` and `ToString` then skip the field
    /// because of their null checks, but `Equals` still treats it as present and passes the null
    /// list to `TCollections.Equals`.
    /// </summary>
    public List<int> GearFrames {
      get {
        return _gearFrames;
      }
      set {
        __isset.gearFrames = true;
        this._gearFrames = value;
      }
    }

    /// <summary>
    /// Same presence rule as `GearFrames`: a null assignment marks the field set, but `Write` and
    /// `ToString` skip it because the dictionary is null.
    /// </summary>
    public Dictionary<int, int> PreparationFrames {
      get {
        return _preparationFrames;
      }
      set {
        __isset.preparationFrames = true;
        this._preparationFrames = value;
      }
    }

    /// <summary>
    /// Enum-typed field carried on the wire as a 32-bit integer. `Read` casts the raw number to
    /// `Distance`, and a C# enum cast does not reject numbers outside the declared members.
    /// </summary>
    public Distance Distance {
      get {
        return _distance;
      }
      set {
        __isset.distance = true;
        this._distance = value;
      }
    }

    public int TopSpeedKmh {
      get {
        return _topSpeedKmh;
      }
      set {
        __isset.topSpeedKmh = true;
        this._topSpeedKmh = value;
      }
    }

    public int Time60Mph {
      get {
        return _time60Mph;
      }
      set {
        __isset.time60Mph = true;
        this._time60Mph = value;
      }
    }

    public int Time100Mph {
      get {
        return _time100Mph;
      }
      set {
        __isset.time100Mph = true;
        this._time100Mph = value;
      }
    }

    /// <summary>
    /// Stored and transmitted as an I32 like `Distance`. `Read` casts without validation, so an
    /// unknown number survives a read/write round trip unchanged.
    /// </summary>
    public Quality StartQuality {
      get {
        return _startQuality;
      }
      set {
        __isset.startQuality = true;
        this._startQuality = value;
      }
    }

    /// <summary>
    /// A list of `Quality` values, each sent as an I32. An empty list is still written, with a
    /// count of 0, as long as it is non-null and its flag is set.
    /// </summary>
    public List<Quality> GearQuality {
      get {
        return _gearQuality;
      }
      set {
        __isset.gearQuality = true;
        this._gearQuality = value;
      }
    }

    public int StartRPM2 {
      get {
        return _startRPM2;
      }
      set {
        __isset.startRPM2 = true;
        this._startRPM2 = value;
      }
    }

    public int StartTick {
      get {
        return _startTick;
      }
      set {
        __isset.startTick = true;
        this._startTick = value;
      }
    }

    public int RaceStartTick {
      get {
        return _raceStartTick;
      }
      set {
        __isset.raceStartTick = true;
        this._raceStartTick = value;
      }
    }

    public int WheelSlipTicks {
      get {
        return _wheelSlipTicks;
      }
      set {
        __isset.wheelSlipTicks = true;
        this._wheelSlipTicks = value;
      }
    }

    /// <summary>
    /// Boolean fields use `TType.Bool` on the wire, not I32. `Read` and `Write` must keep that type
    /// pairing, or the receiving side skips the field.
    /// </summary>
    public bool EngineBlown {
      get {
        return _engineBlown;
      }
      set {
        __isset.engineBlown = true;
        this._engineBlown = value;
      }
    }

    public bool EngineStall {
      get {
        return _engineStall;
      }
      set {
        __isset.engineStall = true;
        this._engineStall = value;
      }
    }

    public int TimeStat1 {
      get {
        return _timeStat1;
      }
      set {
        __isset.timeStat1 = true;
        this._timeStat1 = value;
      }
    }

    public int TimeStat2 {
      get {
        return _timeStat2;
      }
      set {
        __isset.timeStat2 = true;
        this._timeStat2 = value;
      }
    }

    public int TimeStat3 {
      get {
        return _timeStat3;
      }
      set {
        __isset.timeStat3 = true;
        this._timeStat3 = value;
      }
    }

    public bool Dnf {
      get {
        return _dnf;
      }
      set {
        __isset.dnf = true;
        this._dnf = value;
      }
    }

    /// <summary>
    /// Nested struct. `Read` always replaces it with a new instance rather than filling an existing
    /// one.
    /// </summary>
    public SurfaceDetails SurfaceDetails {
      get {
        return _surfaceDetails;
      }
      set {
        __isset.surfaceDetails = true;
        this._surfaceDetails = value;
      }
    }


    /// <summary>
    /// Consumes one struct from the protocol. It assigns each recognised field through its
    /// property, so its flag is raised. Fields absent from the stream keep whatever value and flag
    /// the instance already had, so reusing an instance can mix old and new data. The loop ends
    /// only at a `TType.Stop` header.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header (type and ID). The value that follows must be
        // consumed in full before the next header can be read.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch is by numeric ID only; field names on the wire are not consulted. Changing an
        // ID here without changing it in `Write` breaks round trips.
        switch (field.ID)
        {
          // Each case checks the wire type before reading. On a mismatch, `TProtocolUtil.Skip`
          // consumes the value by its declared type, so the stream stays aligned and the property
          // keeps its previous state.
          case 1:
            if (field.Type == TType.I32) {
              RaceTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              NitroStart = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              NitroEnd = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              NitroStart2 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              NitroEnd2 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              StartRPM = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.List) {
              {
                // A new list replaces any existing one. If the stream carried ID 7 twice, only the
                // second occurrence remains.
                GearFrames = new List<int>();
                TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header. Each element is read as I32
                // without checking the element type the header declares.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  int _elem2 = 0;
                  _elem2 = iprot.ReadI32();
                  GearFrames.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Map) {
              {
                // A new dictionary replaces any earlier one before the entries are read.
                PreparationFrames = new Dictionary<int, int>();
                TMap _map3 = iprot.ReadMapBegin();
                // Entries are assigned through the indexer, so a repeated key keeps its last
                // value. For example, pairs (3,10) then (3,12) yield {3:12}, and the map holds
                // fewer entries than `_map3.Count`.
                for( int _i4 = 0; _i4 < _map3.Count; ++_i4)
                {
                  int _key5;
                  int _val6;
                  _key5 = iprot.ReadI32();
                  _val6 = iprot.ReadI32();
                  PreparationFrames[_key5] = _val6;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              // The raw I32 is cast straight to the enum with no range check.
              Distance = (Distance)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              TopSpeedKmh = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              Time60Mph = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              Time100Mph = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              StartQuality = (Quality)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.List) {
              {
                GearQuality = new List<Quality>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  // The `POOR` initialiser is overwritten immediately by the value read on the
                  // next line.
                  Quality _elem9 = Quality.POOR;
                  _elem9 = (Quality)iprot.ReadI32();
                  GearQuality.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              StartRPM2 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              StartTick = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              RaceStartTick = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              WheelSlipTicks = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Bool) {
              EngineBlown = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Bool) {
              EngineStall = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              TimeStat1 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              TimeStat2 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              TimeStat3 = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.Bool) {
              Dnf = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.Struct) {
              // Creates a fresh nested instance and hands the protocol to it. Its `Read` consumes
              // everything up to and including the nested struct's stop and end markers, so
              // `ReadFieldEnd` below lines up with this outer field.
              SurfaceDetails = new SurfaceDetails();
              SurfaceDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so a stream containing extra fields can
          // still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, including skipped and unknown ones, to keep begin/end calls
        // paired on the protocol.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order, and only those whose flag is set. Collection and struct
    /// fields also need a non-null value. The output ends with a stop marker so a reader's field
    /// loop terminates.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceDetails");
      oprot.WriteStructBegin(struc);
      // One `TField` instance is reused for every field; name, type and ID are all overwritten
      // before each `WriteFieldBegin`.
      TField field = new TField();
      if (__isset.raceTime) {
        field.Name = "raceTime";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RaceTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroStart) {
        field.Name = "nitroStart";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NitroStart);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroEnd) {
        field.Name = "nitroEnd";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NitroEnd);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroStart2) {
        field.Name = "nitroStart2";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NitroStart2);
        oprot.WriteFieldEnd();
      }
      if (__isset.nitroEnd2) {
        field.Name = "nitroEnd2";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NitroEnd2);
        oprot.WriteFieldEnd();
      }
      if (__isset.startRPM) {
        field.Name = "startRPM";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartRPM);
        oprot.WriteFieldEnd();
      }
      // Both conditions are required. A flagged but null list is silently omitted rather than
      // causing a null dereference.
      if (GearFrames != null && __isset.gearFrames) {
        field.Name = "gearFrames";
        field.Type = TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the element type and count ahead of the elements, and `Read`
          // relies on that count to know how many I32 values follow.
          oprot.WriteListBegin(new TList(TType.I32, GearFrames.Count));
          foreach (int _iter10 in GearFrames)
          {
            oprot.WriteI32(_iter10);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PreparationFrames != null && __isset.preparationFrames) {
        field.Name = "preparationFrames";
        field.Type = TType.Map;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // Keys and values are both declared as I32. Entry order follows the dictionary's own
          // enumeration order, which the reader does not depend on because it rebuilds by key.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, PreparationFrames.Count));
          foreach (int _iter11 in PreparationFrames.Keys)
          {
            oprot.WriteI32(_iter11);
            oprot.WriteI32(PreparationFrames[_iter11]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.distance) {
        field.Name = "distance";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        // Enums are sent as their underlying integer; `Read` reverses this with a cast.
        oprot.WriteI32((int)Distance);
        oprot.WriteFieldEnd();
      }
      if (__isset.topSpeedKmh) {
        field.Name = "topSpeedKmh";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TopSpeedKmh);
        oprot.WriteFieldEnd();
      }
      if (__isset.time60Mph) {
        field.Name = "time60Mph";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time60Mph);
        oprot.WriteFieldEnd();
      }
      if (__isset.time100Mph) {
        field.Name = "time100Mph";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time100Mph);
        oprot.WriteFieldEnd();
      }
      if (__isset.startQuality) {
        field.Name = "startQuality";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)StartQuality);
        oprot.WriteFieldEnd();
      }
      if (GearQuality != null && __isset.gearQuality) {
        field.Name = "gearQuality";
        field.Type = TType.List;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, GearQuality.Count));
          foreach (Quality _iter12 in GearQuality)
          {
            // Each `Quality` element is cast to int, mirroring the per-element cast in `Read` for
            // field 14.
            oprot.WriteI32((int)_iter12);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.startRPM2) {
        field.Name = "startRPM2";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartRPM2);
        oprot.WriteFieldEnd();
      }
      if (__isset.startTick) {
        field.Name = "startTick";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartTick);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceStartTick) {
        field.Name = "raceStartTick";
        field.Type = TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RaceStartTick);
        oprot.WriteFieldEnd();
      }
      if (__isset.wheelSlipTicks) {
        field.Name = "wheelSlipTicks";
        field.Type = TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WheelSlipTicks);
        oprot.WriteFieldEnd();
      }
      if (__isset.engineBlown) {
        field.Name = "engineBlown";
        field.Type = TType.Bool;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(EngineBlown);
        oprot.WriteFieldEnd();
      }
      if (__isset.engineStall) {
        field.Name = "engineStall";
        field.Type = TType.Bool;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(EngineStall);
        oprot.WriteFieldEnd();
      }
      if (__isset.timeStat1) {
        field.Name = "timeStat1";
        field.Type = TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TimeStat1);
        oprot.WriteFieldEnd();
      }
      if (__isset.timeStat2) {
        field.Name = "timeStat2";
        field.Type = TType.I32;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TimeStat2);
        oprot.WriteFieldEnd();
      }
      if (__isset.timeStat3) {
        field.Name = "timeStat3";
        field.Type = TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TimeStat3);
        oprot.WriteFieldEnd();
      }
      if (__isset.dnf) {
        field.Name = "dnf";
        field.Type = TType.Bool;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Dnf);
        oprot.WriteFieldEnd();
      }
      // The nested struct writes its own field list and stop marker inside this field's begin/end
      // pair.
      if (SurfaceDetails != null && __isset.surfaceDetails) {
        field.Name = "surfaceDetails";
        field.Type = TType.Struct;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        SurfaceDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Without the stop marker, `Read` on the other side would keep reading past this struct's
      // data.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when, for every field, their flags match and, if the flag is set,
    /// their values match. A value whose flag is unset is ignored. For example, if a has `RaceTime`
    /// set to 5 and b has only the backing field at 5 with no flag, they are not equal. Two new
    /// instances are equal.
    /// </summary>
    public override bool Equals(object that) {
      RaceDetails other = that as RaceDetails;
      if (other == null)
        return false;
      // A reference match short-circuits the 25 per-field checks.
      if (ReferenceEquals(this, other))
        return true;
      // Scalar and enum fields are compared with `System.Object.Equals`. The three collection
      // fields use `TCollections.Equals`, and the nested struct uses its own `Equals` through
      // `System.Object.Equals`.
      return
        ((__isset.raceTime == other.__isset.raceTime) && ((!__isset.raceTime) || (System.Object.Equals(RaceTime, other.RaceTime)))) && 
        ((__isset.nitroStart == other.__isset.nitroStart) && ((!__isset.nitroStart) || (System.Object.Equals(NitroStart, other.NitroStart)))) && 
        ((__isset.nitroEnd == other.__isset.nitroEnd) && ((!__isset.nitroEnd) || (System.Object.Equals(NitroEnd, other.NitroEnd)))) && 
        ((__isset.nitroStart2 == other.__isset.nitroStart2) && ((!__isset.nitroStart2) || (System.Object.Equals(NitroStart2, other.NitroStart2)))) && 
        ((__isset.nitroEnd2 == other.__isset.nitroEnd2) && ((!__isset.nitroEnd2) || (System.Object.Equals(NitroEnd2, other.NitroEnd2)))) && 
        ((__isset.startRPM == other.__isset.startRPM) && ((!__isset.startRPM) || (System.Object.Equals(StartRPM, other.StartRPM)))) && 
        ((__isset.gearFrames == other.__isset.gearFrames) && ((!__isset.gearFrames) || (TCollections.Equals(GearFrames, other.GearFrames)))) && 
        ((__isset.preparationFrames == other.__isset.preparationFrames) && ((!__isset.preparationFrames) || (TCollections.Equals(PreparationFrames, other.PreparationFrames)))) && 
        ((__isset.distance == other.__isset.distance) && ((!__isset.distance) || (System.Object.Equals(Distance, other.Distance)))) && 
        ((__isset.topSpeedKmh == other.__isset.topSpeedKmh) && ((!__isset.topSpeedKmh) || (System.Object.Equals(TopSpeedKmh, other.TopSpeedKmh)))) && 
        ((__isset.time60Mph == other.__isset.time60Mph) && ((!__isset.time60Mph) || (System.Object.Equals(Time60Mph, other.Time60Mph)))) && 
        ((__isset.time100Mph == other.__isset.time100Mph) && ((!__isset.time100Mph) || (System.Object.Equals(Time100Mph, other.Time100Mph)))) && 
        ((__isset.startQuality == other.__isset.startQuality) && ((!__isset.startQuality) || (System.Object.Equals(StartQuality, other.StartQuality)))) && 
        ((__isset.gearQuality == other.__isset.gearQuality) && ((!__isset.gearQuality) || (TCollections.Equals(GearQuality, other.GearQuality)))) && 
        ((__isset.startRPM2 == other.__isset.startRPM2) && ((!__isset.startRPM2) || (System.Object.Equals(StartRPM2, other.StartRPM2)))) && 
        ((__isset.startTick == other.__isset.startTick) && ((!__isset.startTick) || (System.Object.Equals(StartTick, other.StartTick)))) && 
        ((__isset.raceStartTick == other.__isset.raceStartTick) && ((!__isset.raceStartTick) || (System.Object.Equals(RaceStartTick, other.RaceStartTick)))) && 
        ((__isset.wheelSlipTicks == other.__isset.wheelSlipTicks) && ((!__isset.wheelSlipTicks) || (System.Object.Equals(WheelSlipTicks, other.WheelSlipTicks)))) && 
        ((__isset.engineBlown == other.__isset.engineBlown) && ((!__isset.engineBlown) || (System.Object.Equals(EngineBlown, other.EngineBlown)))) && 
        ((__isset.engineStall == other.__isset.engineStall) && ((!__isset.engineStall) || (System.Object.Equals(EngineStall, other.EngineStall)))) && 
        ((__isset.timeStat1 == other.__isset.timeStat1) && ((!__isset.timeStat1) || (System.Object.Equals(TimeStat1, other.TimeStat1)))) && 
        ((__isset.timeStat2 == other.__isset.timeStat2) && ((!__isset.timeStat2) || (System.Object.Equals(TimeStat2, other.TimeStat2)))) && 
        ((__isset.timeStat3 == other.__isset.timeStat3) && ((!__isset.timeStat3) || (System.Object.Equals(TimeStat3, other.TimeStat3)))) && 
        ((__isset.dnf == other.__isset.dnf) && ((!__isset.dnf) || (System.Object.Equals(Dnf, other.Dnf)))) && 
        ((__isset.surfaceDetails == other.__isset.surfaceDetails) && ((!__isset.surfaceDetails) || (System.Object.Equals(SurfaceDetails, other.SurfaceDetails))));
    }

    /// <summary>
    /// Combines all 25 fields in ID order with multiply-by-397-then-XOR. An unset field contributes
    /// 0, so backing values without flags do not affect the hash, which keeps it consistent with
    /// `Equals`. Worked example with only `RaceTime` = 5 and `NitroStart` = 2 set: step 1 gives
    /// 0*397 ^ 5 = 5, step 2 gives 5*397 ^ 2 = 1985 ^ 2 = 1987, and each later unset field just
    /// multiplies by 397.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // `unchecked` lets the repeated multiplication wrap around on int overflow instead of
      // throwing in a checked build context.
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.raceTime ? 0 : RaceTime.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.nitroStart ? 0 : NitroStart.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.nitroEnd ? 0 : NitroEnd.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.nitroStart2 ? 0 : NitroStart2.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.nitroEnd2 ? 0 : NitroEnd2.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.startRPM ? 0 : StartRPM.GetHashCode());
        // Collection hashes come from `TCollections.GetHashCode`, paired with the
        // `TCollections.Equals` comparison above.
        hashcode = (hashcode * 397) ^ (!__isset.gearFrames ? 0 : TCollections.GetHashCode(GearFrames));
        hashcode = (hashcode * 397) ^ (!__isset.preparationFrames ? 0 : TCollections.GetHashCode(PreparationFrames));
        hashcode = (hashcode * 397) ^ (!__isset.distance ? 0 : Distance.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.topSpeedKmh ? 0 : TopSpeedKmh.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.time60Mph ? 0 : Time60Mph.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.time100Mph ? 0 : Time100Mph.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.startQuality ? 0 : StartQuality.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.gearQuality ? 0 : TCollections.GetHashCode(GearQuality));
        hashcode = (hashcode * 397) ^ (!__isset.startRPM2 ? 0 : StartRPM2.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.startTick ? 0 : StartTick.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.raceStartTick ? 0 : RaceStartTick.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.wheelSlipTicks ? 0 : WheelSlipTicks.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.engineBlown ? 0 : EngineBlown.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.engineStall ? 0 : EngineStall.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.timeStat1 ? 0 : TimeStat1.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.timeStat2 ? 0 : TimeStat2.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.timeStat3 ? 0 : TimeStat3.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.dnf ? 0 : Dnf.GetHashCode());
        // This is the only line that checks for null as well as the flag. A flagged but null
        // nested struct hashes as 0 instead of dereferencing null.
        hashcode = (hashcode * 397) ^ (!__isset.surfaceDetails || SurfaceDetails == null ? 0 : SurfaceDetails.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Builds `RaceDetails(` followed by the set fields as `Name: value`, separated by commas, then
    /// `)`. `__first` suppresses the separator before the first printed field. For example, with
    /// only `RaceTime` = 5 and `TopSpeedKmh` = 200 set, the output is `RaceDetails(RaceTime: 5,
    /// TopSpeedKmh: 200)`, and with nothing set it is `RaceDetails()`.
    /// </summary>
    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("RaceDetails(");
      // Stays true until some field is printed, so the comma logic works no matter which subset of
      // fields is present.
      bool __first = true;
      if (__isset.raceTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTime: ");
        __sb.Append(RaceTime);
      }
      if (__isset.nitroStart) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroStart: ");
        __sb.Append(NitroStart);
      }
      if (__isset.nitroEnd) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroEnd: ");
        __sb.Append(NitroEnd);
      }
      if (__isset.nitroStart2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroStart2: ");
        __sb.Append(NitroStart2);
      }
      if (__isset.nitroEnd2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("NitroEnd2: ");
        __sb.Append(NitroEnd2);
      }
      if (__isset.startRPM) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartRPM: ");
        __sb.Append(StartRPM);
      }
      // Collections and the nested struct print only when non-null as well as flagged, matching
      // the rule `Write` uses.
      if (GearFrames != null && __isset.gearFrames) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GearFrames: ");
        __sb.Append(GearFrames);
      }
      if (PreparationFrames != null && __isset.preparationFrames) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PreparationFrames: ");
        __sb.Append(PreparationFrames);
      }
      if (__isset.distance) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Distance: ");
        __sb.Append(Distance);
      }
      if (__isset.topSpeedKmh) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TopSpeedKmh: ");
        __sb.Append(TopSpeedKmh);
      }
      if (__isset.time60Mph) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time60Mph: ");
        __sb.Append(Time60Mph);
      }
      if (__isset.time100Mph) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time100Mph: ");
        __sb.Append(Time100Mph);
      }
      if (__isset.startQuality) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartQuality: ");
        __sb.Append(StartQuality);
      }
      if (GearQuality != null && __isset.gearQuality) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GearQuality: ");
        __sb.Append(GearQuality);
      }
      if (__isset.startRPM2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartRPM2: ");
        __sb.Append(StartRPM2);
      }
      if (__isset.startTick) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartTick: ");
        __sb.Append(StartTick);
      }
      if (__isset.raceStartTick) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceStartTick: ");
        __sb.Append(RaceStartTick);
      }
      if (__isset.wheelSlipTicks) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WheelSlipTicks: ");
        __sb.Append(WheelSlipTicks);
      }
      if (__isset.engineBlown) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EngineBlown: ");
        __sb.Append(EngineBlown);
      }
      if (__isset.engineStall) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EngineStall: ");
        __sb.Append(EngineStall);
      }
      if (__isset.timeStat1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeStat1: ");
        __sb.Append(TimeStat1);
      }
      if (__isset.timeStat2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeStat2: ");
        __sb.Append(TimeStat2);
      }
      if (__isset.timeStat3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeStat3: ");
        __sb.Append(TimeStat3);
      }
      if (__isset.dnf) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Dnf: ");
        __sb.Append(Dnf);
      }
      if (SurfaceDetails != null && __isset.surfaceDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SurfaceDetails: ");
        __sb.Append(SurfaceDetails== null ? "<null>" : SurfaceDetails.ToString());
      }
      // The closing parenthesis is appended unconditionally, so the output is well formed even
      // when no field is set.
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// One flag per wire field, named after the field. Because this is a value type, copying
    /// `__isset` out of an instance gives an independent snapshot of which fields were present at
    /// that moment. Adding a wire field means adding a flag here and updating `Read`, `Write`,
    /// `Equals`, `GetHashCode` and `ToString` to match.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool raceTime;
      public bool nitroStart;
      public bool nitroEnd;
      public bool nitroStart2;
      public bool nitroEnd2;
      public bool startRPM;
      public bool gearFrames;
      public bool preparationFrames;
      public bool distance;
      public bool topSpeedKmh;
      public bool time60Mph;
      public bool time100Mph;
      public bool startQuality;
      public bool gearQuality;
      public bool startRPM2;
      public bool startTick;
      public bool raceStartTick;
      public bool wheelSlipTicks;
      public bool engineBlown;
      public bool engineStall;
      public bool timeStat1;
      public bool timeStat2;
      public bool timeStat3;
      public bool dnf;
      public bool surfaceDetails;
    }

  }
}
