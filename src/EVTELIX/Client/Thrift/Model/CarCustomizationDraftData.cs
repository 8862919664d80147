/*
 * Holds a set of optional car customization edits (tint, stock paint variant, rims, per-part info,
 * added, edited and removed decal layers per view, and underglow) and converts them to and from a
 * Thrift protocol stream. Each property setter raises a matching flag in __isset. Read, Write,
 * Equals, GetHashCode and ToString all check those flags, so a field counts as present only after
 * it has been assigned or read. Read fills fields from IDs 1 to 8 through the setters. Write emits
 * the present, non-null fields in ID order and ends with a stop marker, while nested structs and
 * decal layers serialize themselves through their own Read and Write.
 */
namespace EVTELIX.Client.Thrift.Model {
  /// <summary>
  /// Structure that holds the local draft changes for car customization
  /// 
  /// Attributes:
  ///  - Tint
  ///  - StockPaintVariant
  ///  - Rims
  ///  - Parts
  ///  - AddedDecals
  ///  - EditedDecals
  ///  - RemovedDecals
  ///  - Underglow
  /// </summary>
  [System.Serializable]
  public class CarCustomizationDraftData : global::Thrift.Protocol.TBase, global::Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Reference fields stay null until assigned, but presence is tracked separately in __isset
    /// rather than by nullness.
    /// </summary>
    private EVTELIX.Network.Thrift.Model.CustomizationColor _tint;
    /// <summary>
    /// Being an enum, this field is never null; before any assignment it holds the zero value, so
    /// only __isset.stockPaintVariant tells an unset variant from an explicit zero.
    /// </summary>
    private EVTELIX.Network.Thrift.Model.CustomizationVariant _stockPaintVariant;
    private EVTELIX.Network.Thrift.Model.Rims _rims;
    /// <summary>
    /// Each CarPart key maps to one CarPartInfo; Read and Write carry the key on the wire as a
    /// 32-bit integer.
    /// </summary>
    private System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.CarPart, EVTELIX.Network.Thrift.Model.CarPartInfo> _parts;
    /// <summary>
    /// The three decal dictionaries share one shape, a decal view mapped to an ordered list of
    /// layers; Write reads each list's Count for its header, so every list value must be non-null.
    /// </summary>
    private System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>> _addedDecals;
    private System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>> _editedDecals;
    private System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>> _removedDecals;
    private EVTELIX.Network.Thrift.Model.Underglow _underglow;

    public CarCustomizationDraftData() {
    }

    public EVTELIX.Network.Thrift.Model.CustomizationColor Tint {
      get {
        return _tint;
      }
      // Assigning marks the field present even when the value is null; Write still omits a null
      // value, because it checks for null as well as the flag.
      set {
        __isset.tint = true;
        this._tint = value;
      }
    }

    public EVTELIX.Network.Thrift.Model.CustomizationVariant StockPaintVariant {
      get {
        return _stockPaintVariant;
      }
      set {
        __isset.stockPaintVariant = true;
        this._stockPaintVariant = value;
      }
    }

    public EVTELIX.Network.Thrift.Model.Rims Rims {
      get {
        return _rims;
      }
      set {
        __isset.rims = true;
        this._rims = value;
      }
    }

    public System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.CarPart, EVTELIX.Network.Thrift.Model.CarPartInfo> Parts {
      get {
        return _parts;
      }
      set {
        __isset.parts = true;
        this._parts = value;
      }
    }

    public System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>> AddedDecals {
      get {
        return _addedDecals;
      }
      set {
        __isset.addedDecals = true;
        this._addedDecals = value;
      }
    }

    public System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>> EditedDecals {
      get {
        return _editedDecals;
      }
      set {
        __isset.editedDecals = true;
        this._editedDecals = value;
      }
    }

    public System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>> RemovedDecals {
      get {
        return _removedDecals;
      }
      set {
        __isset.removedDecals = true;
        this._removedDecals = value;
      }
    }

    public EVTELIX.Network.Thrift.Model.Underglow Underglow {
      get {
        return _underglow;
      }
      set {
        __isset.underglow = true;
        this._underglow = value;
      }
    }


    /// <summary>
    /// As a public mutable struct field, its flags can be changed directly; clearing one hides that
    /// field from Write, Equals, GetHashCode and ToString without touching the stored value.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One flag per property, all false on a new instance; each setter sets its flag and nothing in
    /// this class resets one.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool tint;
      public bool stockPaintVariant;
      public bool rims;
      public bool parts;
      public bool addedDecals;
      public bool editedDecals;
      public bool removedDecals;
      public bool underglow;
    }

    /// <summary>
    /// Reads one struct from iprot, looping over field headers until a Stop field arrives. A field
    /// with a known ID and the expected wire type is decoded and assigned through its property,
    /// which sets its flag. A known ID with the wrong wire type, or an unknown ID, is skipped so
    /// the stream stays aligned. Read does not reset the instance first, so fields missing from the
    /// stream keep whatever values and flags they already had.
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
            // Only a struct-typed field 1 is decoded; any other wire type under ID 1 is skipped,
            // not rejected.
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              Tint = new EVTELIX.Network.Thrift.Model.CustomizationColor();
              Tint.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The raw integer is cast to the enum without a range check, so a number with no named
            // member is kept in the property as that number.
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              StockPaintVariant = (EVTELIX.Network.Thrift.Model.CustomizationVariant)iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              Rims = new EVTELIX.Network.Thrift.Model.Rims();
              Rims.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.Map) {
              // A fresh dictionary replaces any earlier Parts, so if field 4 appears twice only
              // the last map read survives.
              Parts = new System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.CarPart, EVTELIX.Network.Thrift.Model.CarPartInfo>();
              global::Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
              for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
              {
                EVTELIX.Network.Thrift.Model.CarPart _key2;
                EVTELIX.Network.Thrift.Model.CarPartInfo _val3;
                _key2 = (EVTELIX.Network.Thrift.Model.CarPart)iprot.ReadI32();
                _val3 = new EVTELIX.Network.Thrift.Model.CarPartInfo();
                _val3.Read(iprot);
                // Indexer assignment means a key repeated within one map keeps its last value
                // instead of throwing, as Add would.
                Parts[_key2] = _val3;
              }
              iprot.ReadMapEnd();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == global::Thrift.Protocol.TType.Map) {
              // Each entry is an I32 view key followed by a nested list of layer structs; the list
              // header's count says how many layers to read before ReadListEnd.
              AddedDecals = new System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>>();
              global::Thrift.Protocol.TMap _map4 = iprot.ReadMapBegin();
              for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
              {
                EVTELIX.Network.Thrift.Model.DecalView _key6;
                System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer> _val7;
                _key6 = (EVTELIX.Network.Thrift.Model.DecalView)iprot.ReadI32();
                {
                  _val7 = new System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>();
                  global::Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                  for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                  {
                    EVTELIX.Network.Thrift.Model.DecalLayer _elem10;
                    _elem10 = new EVTELIX.Network.Thrift.Model.DecalLayer();
                    _elem10 = new EVTELIX.Network.Thrift.Model.DecalLayer();
                    _elem10.Read(iprot);
                    _val7.Add(_elem10);
                  }
                  iprot.ReadListEnd();
                }
                // As with Parts, a view key repeated in the map overwrites the earlier list for
                // that view.
                AddedDecals[_key6] = _val7;
              }
              iprot.ReadMapEnd();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == global::Thrift.Protocol.TType.Map) {
              // Same layout and overwrite rules as field 5, stored under field 6.
              EditedDecals = new System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>>();
              global::Thrift.Protocol.TMap _map11 = iprot.ReadMapBegin();
              for( int _i12 = 0; _i12 < _map11.Count; ++_i12)
              {
                EVTELIX.Network.Thrift.Model.DecalView _key13;
                System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer> _val14;
                _key13 = (EVTELIX.Network.Thrift.Model.DecalView)iprot.ReadI32();
                {
                  _val14 = new System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>();
                  global::Thrift.Protocol.TList _list15 = iprot.ReadListBegin();
                  for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
                  {
                    EVTELIX.Network.Thrift.Model.DecalLayer _elem17;
                    _elem17 = new EVTELIX.Network.Thrift.Model.DecalLayer();
                    _elem17 = new EVTELIX.Network.Thrift.Model.DecalLayer();
                    _elem17.Read(iprot);
                    _val14.Add(_elem17);
                  }
                  iprot.ReadListEnd();
                }
                EditedDecals[_key13] = _val14;
              }
              iprot.ReadMapEnd();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == global::Thrift.Protocol.TType.Map) {
              // Same layout and overwrite rules as field 5, stored under field 7.
              RemovedDecals = new System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.DecalView, System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>>();
              global::Thrift.Protocol.TMap _map18 = iprot.ReadMapBegin();
              for( int _i19 = 0; _i19 < _map18.Count; ++_i19)
              {
                EVTELIX.Network.Thrift.Model.DecalView _key20;
                System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer> _val21;
                _key20 = (EVTELIX.Network.Thrift.Model.DecalView)iprot.ReadI32();
                {
                  _val21 = new System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.DecalLayer>();
                  global::Thrift.Protocol.TList _list22 = iprot.ReadListBegin();
                  for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
                  {
                    EVTELIX.Network.Thrift.Model.DecalLayer _elem24;
                    _elem24 = new EVTELIX.Network.Thrift.Model.DecalLayer();
                    _elem24 = new EVTELIX.Network.Thrift.Model.DecalLayer();
                    _elem24.Read(iprot);
                    _val21.Add(_elem24);
                  }
                  iprot.ReadListEnd();
                }
                RemovedDecals[_key20] = _val21;
              }
              iprot.ReadMapEnd();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              Underglow = new EVTELIX.Network.Thrift.Model.Underglow();
              Underglow.Read(iprot);
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping by the declared type consumes the whole value, nested containers included, so
          // IDs this class does not know leave the read position correct for the next field.
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs for every field, decoded or skipped, so each ReadFieldBegin is paired with an end.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the struct header, then each field whose flag is set and whose value is non-null, in
    /// ascending ID order from 1 to 8, then a stop field and the struct end. A single TField object
    /// is reused, with its name, type and ID overwritten before each WriteFieldBegin. For example,
    /// with only Tint and Underglow assigned, the output holds field 1, then field 8, then the
    /// stop.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("CarCustomizationDraftData");
      oprot.WriteStructBegin(struc);
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      if (Tint != null && __isset.tint) {
        field.Name = "tint";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Tint.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Only the flag is checked here: an enum cannot be null, so field 2 is written whenever it
      // has been assigned, even when its value is zero.
      if (__isset.stockPaintVariant) {
        field.Name = "stockPaintVariant";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)StockPaintVariant);
        oprot.WriteFieldEnd();
      }
      if (Rims != null && __isset.rims) {
        field.Name = "rims";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Rims.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Parts != null && __isset.parts) {
        field.Name = "parts";
        field.Type = global::Thrift.Protocol.TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 keys, struct values and the current count, and the loop must
          // then write exactly that many pairs; changing Parts during the foreach throws from the
          // enumerator.
          oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.Struct, Parts.Count));
          foreach (EVTELIX.Network.Thrift.Model.CarPart _iter25 in Parts.Keys)
          {
            oprot.WriteI32((int)_iter25);
            // Each value is looked up again by key and must be non-null, since its own Write is
            // called.
            Parts[_iter25].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (AddedDecals != null && __isset.addedDecals) {
        field.Name = "addedDecals";
        field.Type = global::Thrift.Protocol.TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The map header declares I32 view keys and list values; each value is then written as a
          // list header of structs, its layers and a list end.
          oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.List, AddedDecals.Count));
          foreach (EVTELIX.Network.Thrift.Model.DecalView _iter26 in AddedDecals.Keys)
          {
            oprot.WriteI32((int)_iter26);
            {
              // The count is taken from the list itself, so the number of layers written for a
              // view is that list's length at this moment.
              oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, AddedDecals[_iter26].Count));
              foreach (EVTELIX.Network.Thrift.Model.DecalLayer _iter27 in AddedDecals[_iter26])
              {
                _iter27.Write(oprot);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EditedDecals != null && __isset.editedDecals) {
        field.Name = "editedDecals";
        field.Type = global::Thrift.Protocol.TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.List, EditedDecals.Count));
          foreach (EVTELIX.Network.Thrift.Model.DecalView _iter28 in EditedDecals.Keys)
          {
            oprot.WriteI32((int)_iter28);
            {
              oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, EditedDecals[_iter28].Count));
              foreach (EVTELIX.Network.Thrift.Model.DecalLayer _iter29 in EditedDecals[_iter28])
              {
                _iter29.Write(oprot);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RemovedDecals != null && __isset.removedDecals) {
        field.Name = "removedDecals";
        field.Type = global::Thrift.Protocol.TType.Map;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new global::Thrift.Protocol.TMap(global::Thrift.Protocol.TType.I32, global::Thrift.Protocol.TType.List, RemovedDecals.Count));
          foreach (EVTELIX.Network.Thrift.Model.DecalView _iter30 in RemovedDecals.Keys)
          {
            oprot.WriteI32((int)_iter30);
            {
              oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, RemovedDecals[_iter30].Count));
              foreach (EVTELIX.Network.Thrift.Model.DecalLayer _iter31 in RemovedDecals[_iter30])
              {
                _iter31.Write(oprot);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Underglow != null && __isset.underglow) {
        field.Name = "underglow";
        field.Type = global::Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Underglow.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop field is what ends the receiving Read loop; without it a reader would run on into
      // whatever bytes follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when every flag pair matches and each set field's values match; a
    /// field's stored value is ignored while its flag is unset. Enums and nested structs are
    /// compared with Object.Equals and dictionaries with TCollections.Equals. A field flagged as
    /// set but holding null differs from an unset one here, although Write emits neither.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarCustomizationDraftData;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.tint == other.__isset.tint) && ((!__isset.tint) || (System.Object.Equals(Tint, other.Tint))))
        && ((__isset.stockPaintVariant == other.__isset.stockPaintVariant) && ((!__isset.stockPaintVariant) || (System.Object.Equals(StockPaintVariant, other.StockPaintVariant))))
        && ((__isset.rims == other.__isset.rims) && ((!__isset.rims) || (System.Object.Equals(Rims, other.Rims))))
        && ((__isset.parts == other.__isset.parts) && ((!__isset.parts) || (global::Thrift.Collections.TCollections.Equals(Parts, other.Parts))))
        && ((__isset.addedDecals == other.__isset.addedDecals) && ((!__isset.addedDecals) || (global::Thrift.Collections.TCollections.Equals(AddedDecals, other.AddedDecals))))
        && ((__isset.editedDecals == other.__isset.editedDecals) && ((!__isset.editedDecals) || (global::Thrift.Collections.TCollections.Equals(EditedDecals, other.EditedDecals))))
        && ((__isset.removedDecals == other.__isset.removedDecals) && ((!__isset.removedDecals) || (global::Thrift.Collections.TCollections.Equals(RemovedDecals, other.RemovedDecals))))
        && ((__isset.underglow == other.__isset.underglow) && ((!__isset.underglow) || (System.Object.Equals(Underglow, other.Underglow))));
    }

    /// <summary>
    /// Starts at 0 and, for each field in ID order, multiplies the running value by 397 and XORs in
    /// that field's hash. An unset field, or a null struct field, contributes 0. The arithmetic is
    /// unchecked, so overflow wraps instead of throwing. An unset field still multiplies the
    /// running value, so the same hash placed at a different position gives a different result.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.tint || Tint == null ? 0 : (Tint.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.stockPaintVariant ? 0 : (StockPaintVariant.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.rims || Rims == null ? 0 : (Rims.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.parts ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(Parts)));
        hashcode = (hashcode * 397) ^ (!__isset.addedDecals ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(AddedDecals)));
        hashcode = (hashcode * 397) ^ (!__isset.editedDecals ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(EditedDecals)));
        hashcode = (hashcode * 397) ^ (!__isset.removedDecals ? 0 : (global::Thrift.Collections.TCollections.GetHashCode(RemovedDecals)));
        hashcode = (hashcode * 397) ^ (!__isset.underglow || Underglow == null ? 0 : (Underglow.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists present, non-null fields in ID order as "Name: value", where __first puts ", " only
    /// before the second and later entries; with nothing set the result is
    /// "CarCustomizationDraftData()".
    /// </summary>
    public override string ToString() {
      global::Thrift.Collections.TStringBuilder __sb = new global::Thrift.Collections.TStringBuilder("CarCustomizationDraftData(");
      bool __first = true;
      if (Tint != null && __isset.tint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Tint: ");
        __sb.Append(Tint== null ? "<null>" : Tint.ToString());
      }
      if (__isset.stockPaintVariant) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StockPaintVariant: ");
        __sb.Append(StockPaintVariant);
      }
      if (Rims != null && __isset.rims) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rims: ");
        __sb.Append(Rims== null ? "<null>" : Rims.ToString());
      }
      if (Parts != null && __isset.parts) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Parts: ");
        __sb.Append(Parts);
      }
      if (AddedDecals != null && __isset.addedDecals) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AddedDecals: ");
        __sb.Append(AddedDecals);
      }
      if (EditedDecals != null && __isset.editedDecals) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EditedDecals: ");
        __sb.Append(EditedDecals);
      }
      if (RemovedDecals != null && __isset.removedDecals) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RemovedDecals: ");
        __sb.Append(RemovedDecals);
      }
      if (Underglow != null && __isset.underglow) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Underglow: ");
        __sb.Append(Underglow== null ? "<null>" : Underglow.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
