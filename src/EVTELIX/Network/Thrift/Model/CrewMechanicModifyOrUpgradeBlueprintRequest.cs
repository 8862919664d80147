/*
 * Carries six optional request fields (two version counters, a car id, two blueprint-related ids
 * and a nested Price) and moves them to and from a Thrift protocol stream. Each property setter
 * also raises its flag in __isset. Read, Write, Equals, GetHashCode and ToString all consult those
 * flags, so a field counts as present only once caller code or Read has assigned it. Write emits
 * the present fields under fixed numeric IDs and Read maps those IDs back, so both ends of the
 * connection must agree on each field's ID and wire type.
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
  public class CrewMechanicModifyOrUpgradeBlueprintRequest : TBase
  {
    /// <summary>
    /// Backing fields hold their type's default (0 or null) until set; only the matching __isset
    /// flag tells whether a 0 was actually assigned or received.
    /// </summary>
    private int _profileVersion;
    private long _playerCarVersion;
    private long _playerCarId;
    private int _blueprintId;
    private int _blueprintImproverId;
    private Price _price;

    public int ProfileVersion
    {
      get
      {
        return _profileVersion;
      }
      set
      {
        // The flag is raised and nothing in this class ever lowers it, so a field returns to
        // absent only if __isset is edited directly.
        __isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    public long PlayerCarVersion
    {
      get
      {
        return _playerCarVersion;
      }
      set
      {
        __isset.playerCarVersion = true;
        this._playerCarVersion = value;
      }
    }

    public long PlayerCarId
    {
      get
      {
        return _playerCarId;
      }
      set
      {
        __isset.playerCarId = true;
        this._playerCarId = value;
      }
    }

    public int BlueprintId
    {
      get
      {
        return _blueprintId;
      }
      set
      {
        __isset.blueprintId = true;
        this._blueprintId = value;
      }
    }

    public int BlueprintImproverId
    {
      get
      {
        return _blueprintImproverId;
      }
      set
      {
        __isset.blueprintImproverId = true;
        this._blueprintImproverId = value;
      }
    }

    public Price Price
    {
      get
      {
        return _price;
      }
      set
      {
        // Assigning null still marks price as present; Write and ToString then leave it out
        // because they also test for null, while Equals treats two set-but-null prices as equal.
        __isset.price = true;
        this._price = value;
      }
    }


    /// <summary>
    /// Because Isset is a struct, copying __isset into a local variable yields a separate copy;
    /// flags must be changed through this field itself.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool profileVersion;
      public bool playerCarVersion;
      public bool playerCarId;
      public bool blueprintId;
      public bool blueprintImproverId;
      public bool price;
    }

    /// <summary>
    /// Loops until the Stop marker and dispatches on field ID; an unknown ID or a wire type that
    /// does not match the expected one is skipped rather than failing. Properties absent from the
    /// stream keep their earlier values and flags, so reading into a reused instance can leave
    /// stale fields in place.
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
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              PlayerCarVersion = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              PlayerCarId = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              BlueprintId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              BlueprintImproverId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              // A new Price is built for each occurrence, so a repeated field 6 replaces the
              // earlier value instead of merging into it.
              Price = new Price();
              Price.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Reached for skipped and unknown fields too, which keeps every ReadFieldBegin paired with
        // a ReadFieldEnd.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order, then the Stop marker that Read waits for; with
    /// no flags set, the struct holds only that marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewMechanicModifyOrUpgradeBlueprintRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarVersion) {
        field.Name = "playerCarVersion";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCarId) {
        field.Name = "playerCarId";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(PlayerCarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.blueprintId) {
        field.Name = "blueprintId";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BlueprintId);
        oprot.WriteFieldEnd();
      }
      if (__isset.blueprintImproverId) {
        field.Name = "blueprintImproverId";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BlueprintImproverId);
        oprot.WriteFieldEnd();
      }
      // Price needs both its flag and a non-null value, so a set-but-null Price is left out of the
      // stream.
      if (Price != null && __isset.price) {
        field.Name = "price";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        Price.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two requests are equal when each field has the same presence in both and, where present, the
    /// same value; an unset field is ignored even if its stored value differs.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CrewMechanicModifyOrUpgradeBlueprintRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.playerCarVersion == other.__isset.playerCarVersion) && ((!__isset.playerCarVersion) || (System.Object.Equals(PlayerCarVersion, other.PlayerCarVersion))))
        && ((__isset.playerCarId == other.__isset.playerCarId) && ((!__isset.playerCarId) || (System.Object.Equals(PlayerCarId, other.PlayerCarId))))
        && ((__isset.blueprintId == other.__isset.blueprintId) && ((!__isset.blueprintId) || (System.Object.Equals(BlueprintId, other.BlueprintId))))
        && ((__isset.blueprintImproverId == other.__isset.blueprintImproverId) && ((!__isset.blueprintImproverId) || (System.Object.Equals(BlueprintImproverId, other.BlueprintImproverId))))
        && ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))));
    }

    /// <summary>
    /// Folds the fields in order with multiply-by-397 and XOR, unchecked so that overflow wraps
    /// instead of throwing; unset fields add 0, which matches Equals. With only BlueprintImproverId
    /// = 4 set, the first four steps stay 0, the fifth gives 0*397 ^ 4 = 4, and the last gives
    /// 4*397 ^ 0 = 1588.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : (ProfileVersion.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.playerCarVersion ? 0 : (PlayerCarVersion.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.playerCarId ? 0 : (PlayerCarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.blueprintId ? 0 : (BlueprintId.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.blueprintImproverId ? 0 : (BlueprintImproverId.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.price || Price == null ? 0 : (Price.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists present fields only, and __first keeps the separator off the first one; with just
    /// ProfileVersion 2 and BlueprintId 10 set, the result is
    /// "CrewMechanicModifyOrUpgradeBlueprintRequest(ProfileVersion: 2, BlueprintId: 10)".
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("CrewMechanicModifyOrUpgradeBlueprintRequest(");
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.playerCarVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarVersion: ");
        __sb.Append(PlayerCarVersion);
      }
      if (__isset.playerCarId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarId: ");
        __sb.Append(PlayerCarId);
      }
      if (__isset.blueprintId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintId: ");
        __sb.Append(BlueprintId);
      }
      if (__isset.blueprintImproverId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintImproverId: ");
        __sb.Append(BlueprintImproverId);
      }
      if (Price != null && __isset.price) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Price: ");
        __sb.Append(Price== null ? "<null>" : Price.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
