/*
 * Holds a response made of an error code, kept as the ResponseError enum but carried as an int on
 * the wire, plus optional Profile and InventoryItem structs, each with a presence flag in __isset.
 * Read fills the properties from a Thrift stream by field ID and skips unknown or mistyped fields.
 * Write emits only flagged fields, and for the two structs only when they are also non-null.
 * Equals, GetHashCode and ToString follow the same flags, so unset fields never affect comparison
 * or output.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;




namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CrewMechanicModifyOrUpgradeBlueprintResponse : TBase
  {
    /// <summary>
    /// Error holds the enum's zero value until set, so check __isset.error, not the value, to learn
    /// whether one arrived.
    /// </summary>
    private ResponseError _error;
    private Profile _profile;
    private InventoryItem _inventoryItem;

    public ResponseError Error
    {
      get
      {
        return _error;
      }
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
      set
      {
        __isset.profile = true;
        this._profile = value;
      }
    }

    public InventoryItem InventoryItem
    {
      get
      {
        return _inventoryItem;
      }
      set
      {
        __isset.inventoryItem = true;
        this._inventoryItem = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool error;
      public bool profile;
      public bool inventoryItem;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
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
              // Casting an int to an enum never fails in C#, so a code with no named member is
              // kept as its raw number rather than rejected.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh Profile reads the nested struct through its own Read, which must consume
              // up to that struct's Stop marker before this loop can move on to the next field.
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              InventoryItem = new InventoryItem();
              InventoryItem.Read(iprot);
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
      TStruct struc = new TStruct("CrewMechanicModifyOrUpgradeBlueprintResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The enum goes back out as its underlying int, so an unnamed code read earlier
        // round-trips unchanged.
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // Requires both the flag and a non-null object; a Profile assigned null is dropped from the
      // stream.
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (InventoryItem != null && __isset.inventoryItem) {
        field.Name = "inventoryItem";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        InventoryItem.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CrewMechanicModifyOrUpgradeBlueprintResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.inventoryItem == other.__isset.inventoryItem) && ((!__isset.inventoryItem) || (System.Object.Equals(InventoryItem, other.InventoryItem))));
    }

    /// <summary>
    /// Uses the same 397-multiply-and-XOR fold. With only Error set to underlying value 1, the
    /// steps give 1, then 1*397 = 397, then 397*397 = 157609.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : (Error.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : (Profile.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.inventoryItem || InventoryItem == null ? 0 : (InventoryItem.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new StringBuilder("CrewMechanicModifyOrUpgradeBlueprintResponse(");
      bool __first = true;
      if (__isset.error) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Error: ");
        __sb.Append(Error);
      }
      if (Profile != null && __isset.profile) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Profile: ");
        __sb.Append(Profile== null ? "<null>" : Profile.ToString());
      }
      if (InventoryItem != null && __isset.inventoryItem) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InventoryItem: ");
        __sb.Append(InventoryItem== null ? "<null>" : InventoryItem.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
