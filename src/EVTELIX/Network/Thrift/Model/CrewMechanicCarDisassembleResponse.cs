/*
 * Holds the result of a car-disassembly call as six optional fields and moves it to and from a
 * Thrift protocol. Each property setter raises a matching flag in __isset. That flag, not the
 * field value, decides what Write sends, what Equals compares, what GetHashCode mixes in and what
 * ToString prints. Read fills the object by assigning through those setters, so every field that
 * arrives with its expected wire type ends up flagged. Fields run in ascending ID order in both
 * Read and Write, from 1 for Error through 6 for Consumables.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CrewMechanicCarDisassembleResponse : TBase, TAbstractBase
  {
    private ResponseError _error;
    private Profile _profile;
    private PlayerCars _playerCars;
    private List<InventoryItem> _inventoryItems;
    private List<InventoryItem> _pendingInventoryItems;
    private Dictionary<Consumable, int> _consumables;

    /// <summary>
    /// One flag per field, raised by the property setters or by direct assignment to __isset.
    /// Nothing in this class clears a flag, so a field once set stays set until its flag is reset
    /// by hand.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool error;
      public bool profile;
      public bool playerCars;
      public bool inventoryItems;
      public bool pendingInventoryItems;
      public bool consumables;
    }

    public CrewMechanicCarDisassembleResponse() {
    }

    public ResponseError Error {
      get {
        return _error;
      }
      set {
        __isset.error = true;
        this._error = value;
      }
    }

    public Profile Profile {
      get {
        return _profile;
      }
      // Assigning null still raises the flag. Write and ToString then leave the field out because
      // they also test for null, while Equals and GetHashCode treat it as present.
      set {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public PlayerCars PlayerCars {
      get {
        return _playerCars;
      }
      set {
        __isset.playerCars = true;
        this._playerCars = value;
      }
    }

    public List<InventoryItem> InventoryItems {
      get {
        return _inventoryItems;
      }
      set {
        __isset.inventoryItems = true;
        this._inventoryItems = value;
      }
    }

    public List<InventoryItem> PendingInventoryItems {
      get {
        return _pendingInventoryItems;
      }
      set {
        __isset.pendingInventoryItems = true;
        this._pendingInventoryItems = value;
      }
    }

    public Dictionary<Consumable, int> Consumables {
      get {
        return _consumables;
      }
      set {
        __isset.consumables = true;
        this._consumables = value;
      }
    }


    /// <summary>
    /// Public and mutable, so callers can mark or unmark a field without touching its value; Write
    /// follows whatever these flags say.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Consumes one struct from iprot as field headers with values, in any order, until a Stop
    /// header. Fields missing from the input keep their current values and flags, so reusing an
    /// instance mixes old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // A known ID with an unexpected wire type is skipped instead of failing, and unknown IDs
        // fall to the default branch. Both keep the stream aligned for the next header.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The I32 is cast straight to ResponseError with no range check, so a number outside
              // the enum's named values is kept as is.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // The nested struct reads its own fields up to its own Stop marker, leaving the
              // stream at this struct's next field header.
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              PlayerCars = new PlayerCars();
              PlayerCars.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one. The header's count, not a terminator, fixes
                // how many InventoryItem structs are read, so a count of 0 yields an empty but
                // flagged list.
                InventoryItems = new List<InventoryItem>();
                TList _list26 = iprot.ReadListBegin();
                for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
                {
                  InventoryItem _elem28 = new InventoryItem();
                  _elem28 = new InventoryItem();
                  _elem28.Read(iprot);
                  InventoryItems.Add(_elem28);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                PendingInventoryItems = new List<InventoryItem>();
                TList _list29 = iprot.ReadListBegin();
                for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                {
                  InventoryItem _elem31 = new InventoryItem();
                  _elem31 = new InventoryItem();
                  _elem31.Read(iprot);
                  PendingInventoryItems.Add(_elem31);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Map) {
              {
                // Keys and values are both read as I32, with the key cast to Consumable. If a key
                // appears twice, the indexer keeps the later value, so the dictionary can hold
                // fewer entries than the header's count.
                Consumables = new Dictionary<Consumable, int>();
                TMap _map32 = iprot.ReadMapBegin();
                for( int _i33 = 0; _i33 < _map32.Count; ++_i33)
                {
                  Consumable _key34;
                  int _val35;
                  _key34 = (Consumable)iprot.ReadI32();
                  _val35 = iprot.ReadI32();
                  Consumables[_key34] = _val35;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the field whether it was read or skipped, keeping begin and end calls paired for
        // protocols that track nesting.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only flagged fields. Error is tested on its flag alone since an enum can't be null,
    /// while the reference-typed fields must also be non-null. The single TField is reused and
    /// overwritten before each WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewMechanicCarDisassembleResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCars != null && __isset.playerCars) {
        field.Name = "playerCars";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        PlayerCars.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (InventoryItems != null && __isset.inventoryItems) {
        field.Name = "inventoryItems";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header carries element type Struct and the item count, then each item writes
          // itself. The count is taken before the loop, so the list must not change while it is
          // written.
          oprot.WriteListBegin(new TList(TType.Struct, InventoryItems.Count));
          foreach (InventoryItem _iter36 in InventoryItems)
          {
            _iter36.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PendingInventoryItems != null && __isset.pendingInventoryItems) {
        field.Name = "pendingInventoryItems";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, PendingInventoryItems.Count));
          foreach (InventoryItem _iter37 in PendingInventoryItems)
          {
            _iter37.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Consumables != null && __isset.consumables) {
        field.Name = "consumables";
        field.Type = TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // Example: a map of two consumables to 3 and 1 writes a header (I32, I32, 2), then the
          // first key as I32, 3, the second key as I32, 1. Read consumes them in the same
          // key-value pairs.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Consumables.Count));
          foreach (Consumable _iter38 in Consumables.Keys)
          {
            oprot.WriteI32((int)_iter38);
            oprot.WriteI32(Consumables[_iter38]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's field loop; without it Read would keep reading
      // headers past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two responses are equal when every flag matches and, for each flagged field, the values
    /// match; unflagged values are ignored. Lists and the dictionary are compared through
    /// TCollections rather than by reference.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CrewMechanicCarDisassembleResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.playerCars == other.__isset.playerCars) && ((!__isset.playerCars) || (System.Object.Equals(PlayerCars, other.PlayerCars))))
        && ((__isset.inventoryItems == other.__isset.inventoryItems) && ((!__isset.inventoryItems) || (TCollections.Equals(InventoryItems, other.InventoryItems))))
        && ((__isset.pendingInventoryItems == other.__isset.pendingInventoryItems) && ((!__isset.pendingInventoryItems) || (TCollections.Equals(PendingInventoryItems, other.PendingInventoryItems))))
        && ((__isset.consumables == other.__isset.consumables) && ((!__isset.consumables) || (TCollections.Equals(Consumables, other.Consumables))));
    }

    /// <summary>
    /// Folds the six fields in ID order as hash*397 XOR part, with 0 for an unflagged field.
    /// Example: with only Error set and hash code h, the first step gives h. Each of the five later
    /// steps multiplies by 397 and XORs 0, giving h times 397 to the fifth power before any
    /// overflow.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      hash = (hash * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
      hash = (hash * 397) ^ (!__isset.profile || Profile == null ? 0 : Profile.GetHashCode());
      hash = (hash * 397) ^ (!__isset.playerCars || PlayerCars == null ? 0 : PlayerCars.GetHashCode());
      hash = (hash * 397) ^ (!__isset.inventoryItems ? 0 : TCollections.GetHashCode(InventoryItems));
      hash = (hash * 397) ^ (!__isset.pendingInventoryItems ? 0 : TCollections.GetHashCode(PendingInventoryItems));
      hash = (hash * 397) ^ (!__isset.consumables ? 0 : TCollections.GetHashCode(Consumables));
      return hash;
    }

    /// <summary>
    /// Lists flagged, non-null fields in ID order as "Name: value", with ", " before every one
    /// after the first. With nothing flagged, the result is just the type name with empty
    /// parentheses.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CrewMechanicCarDisassembleResponse(");
      bool __first = true;
      if(__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if(Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if(PlayerCars != null && __isset.playerCars) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCars: ");
        __sb.Append(PlayerCars== null ? "<null>" : PlayerCars.ToString());
      }
      if(InventoryItems != null && __isset.inventoryItems) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InventoryItems: ");
        __sb.Append(InventoryItems);
      }
      if(PendingInventoryItems != null && __isset.pendingInventoryItems) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PendingInventoryItems: ");
        __sb.Append(PendingInventoryItems);
      }
      if(Consumables != null && __isset.consumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Consumables: ");
        __sb.Append(Consumables);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
