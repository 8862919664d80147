/*
 * Holds the reply to a crew mechanic blueprint request and moves it to and from a Thrift protocol
 * stream: an error code, a profile and two lists of inventory items. Each property setter raises a
 * matching flag in the public __isset struct. Read, Write, Equals, GetHashCode and ToString all
 * check those flags to decide which fields count as present. Read stores what it decodes through
 * the same setters, so a field read from the stream is flagged exactly as if caller code had set
 * it. Write emits only flagged fields, and emits reference-typed ones only when they are also
 * non-null.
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
  /// Marked serializable so that the object, together with its presence flags, can also pass
  /// through .NET serialization apart from the Thrift Read and Write path.
  /// </summary>
  [Serializable]
  public class CrewMechanicCreateBlueprintResponse : TBase
  {
    private ResponseError _error;
    private Profile _profile;
    private List<InventoryItem> _inventoryItems;
    private List<InventoryItem> _pendingInventoryItems;
    /// <summary>
    /// Holds one presence flag per field. The flags start false and become true through the
    /// setters. Nothing in this class clears them again, so to unset a field the flag itself must
    /// be set back to false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool profile;
      public bool inventoryItems;
      public bool pendingInventoryItems;
    }

    /// <summary>
    /// Leaves every field at its default and every flag false, so a fresh instance writes no fields
    /// and compares equal to any other fresh instance.
    /// </summary>
    public CrewMechanicCreateBlueprintResponse() {
    }

    /// <summary>
    /// 
    /// <seealso cref="ResponseError"/>
    /// </summary>
    public ResponseError Error
    {
      get
      {
        return _error;
      }
      // Any assignment, even the enum's zero value, marks the error present. Because the error
      // code is a value type, Write then always emits it.
      set
      {
        __isset.error = true;
        this._error = value;
      }
    }

    public Profile Profile
    {
      get
      {
        return _profile;
      }
      // Assigning null still raises the flag. Write and ToString then leave the profile out, but
      // Equals sees the flag and treats this object as different from one whose profile was never
      // set.
      set
      {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public List<InventoryItem> InventoryItems
    {
      get
      {
        return _inventoryItems;
      }
      set
      {
        __isset.inventoryItems = true;
        this._inventoryItems = value;
      }
    }

    public List<InventoryItem> PendingInventoryItems
    {
      get
      {
        return _pendingInventoryItems;
      }
      set
      {
        __isset.pendingInventoryItems = true;
        this._pendingInventoryItems = value;
      }
    }

    /// <summary>
    /// Consumes one struct from the protocol, which must be positioned at the start of that struct.
    /// Fields may arrive in any order, and each recognised field is stored through its setter.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reads field headers until the Stop marker. A field ID not listed in the switch, or a known
      // ID with an unexpected wire type, is skipped whole so the stream stays aligned for the next
      // header.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The raw 32-bit value is cast to the enum without a range check, so a number that
              // matches no named member is kept as it is.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 3 appears twice, only the
                // items from its last occurrence survive.
                InventoryItems = new List<InventoryItem>();
                TList _list8 = iprot.ReadListBegin();
                // The element count comes from the list header, and each element is decoded as a
                // nested InventoryItem struct. A count of zero leaves an empty list that is still
                // flagged as present.
                for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                {
                  InventoryItem _elem10 = new InventoryItem();
                  _elem10 = new InventoryItem();
                  _elem10.Read(iprot);
                  InventoryItems.Add(_elem10);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                PendingInventoryItems = new List<InventoryItem>();
                TList _list11 = iprot.ReadListBegin();
                for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                {
                  InventoryItem _elem13 = new InventoryItem();
                  _elem13 = new InventoryItem();
                  _elem13.Read(iprot);
                  PendingInventoryItems.Add(_elem13);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field is closed here, skipped ones included, before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each present field with its numeric ID and wire type, then
    /// the Stop marker. These IDs and types must match the ones Read checks, or a round trip drops
    /// the mismatched field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewMechanicCreateBlueprintResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field header. Each branch overwrites its name, type
      // and ID before writing it.
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // A reference-typed field is written only when it is non-null and its flag is raised,
      // whereas the error code needs only the flag.
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (InventoryItems != null && __isset.inventoryItems) {
        field.Name = "inventoryItems";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The list header gives the element type Struct and the current count, which must match
          // the number of elements written after it.
          oprot.WriteListBegin(new TList(TType.Struct, InventoryItems.Count));
          foreach (InventoryItem _iter14 in InventoryItems)
          {
            _iter14.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PendingInventoryItems != null && __isset.pendingInventoryItems) {
        field.Name = "pendingInventoryItems";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, PendingInventoryItems.Count));
          foreach (InventoryItem _iter15 in PendingInventoryItems)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal when they agree on which fields are present and, for each present
    /// field, on its value. Values of unset fields are ignored. Lists are compared with
    /// TCollections.Equals instead of by reference.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as CrewMechanicCreateBlueprintResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.inventoryItems == other.__isset.inventoryItems) && ((!__isset.inventoryItems) || (TCollections.Equals(InventoryItems, other.InventoryItems))))
        && ((__isset.pendingInventoryItems == other.__isset.pendingInventoryItems) && ((!__isset.pendingInventoryItems) || (TCollections.Equals(PendingInventoryItems, other.PendingInventoryItems))));
    }

    /// <summary>
    /// Folds the four fields in a fixed order, multiplying by 397 before each XOR, and an absent
    /// field adds 0. With only the error set and its hash h, the steps give h, h*397, h*397*397 and
    /// finally h*397^3.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      // Unchecked arithmetic lets the multiplications wrap on overflow instead of throwing an
      // exception.
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.error) ? (0) : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.profile || Profile == null) ? (0) : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.inventoryItems) ? (0) : (TCollections.GetHashCode(InventoryItems)));
        hashcode = (hashcode * 397) ^ ((!__isset.pendingInventoryItems) ? (0) : (TCollections.GetHashCode(PendingInventoryItems)));
      }
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new TStringBuilder("CrewMechanicCreateBlueprintResponse(");
      // Decides whether a comma separator comes before the next field. A present error with no
      // other field set gives CrewMechanicCreateBlueprintResponse(Error: X).
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      // A flagged but null profile is left out entirely, so the result never shows the <null> text
      // below.
      if ((Profile != null) && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if ((InventoryItems != null) && __isset.inventoryItems) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InventoryItems: ");
        __sb.Append(InventoryItems);
      }
      if ((PendingInventoryItems != null) && __isset.pendingInventoryItems) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PendingInventoryItems: ");
        __sb.Append(PendingInventoryItems);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
