/*
 * Wraps one optional EventRestrictions object, sent as Thrift field 1, and reads or writes it
 * through a TProtocol. Assigning RestrictionsCheckInfo, directly or while Read parses field 1,
 * sets __isset.restrictionsCheckInfo. Write, Equals, GetHashCode and ToString include the
 * restrictions only when that flag is set, and Write and ToString also require a non-null value.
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
  public class ShortTermLeaderboardEventInfo : TBase
  {
    private EventRestrictions _restrictionsCheckInfo;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool restrictionsCheckInfo;
    }

    public ShortTermLeaderboardEventInfo() {
    }

    public EventRestrictions RestrictionsCheckInfo {
      get {
        return _restrictionsCheckInfo;
      }
      set {
        __isset.restrictionsCheckInfo = true;
        this._restrictionsCheckInfo = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Only ID 1 is recognised. Any other ID, or ID 1 with a non-struct type, goes to
        // TProtocolUtil.Skip so the reader stays positioned at the next field header.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              // A fresh EventRestrictions is created and filled in place, so the nested struct's
              // bytes are consumed by its own Read before ReadFieldEnd runs.
              RestrictionsCheckInfo = new EventRestrictions();
              RestrictionsCheckInfo.Read(iprot);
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
      TStruct struc = new TStruct("ShortTermLeaderboardEventInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (RestrictionsCheckInfo != null && __isset.restrictionsCheckInfo) {
        field.Name = "restrictionsCheckInfo";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        RestrictionsCheckInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is written even when no field is set, so an empty object still serialises
      // as a struct whose read loop can end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as ShortTermLeaderboardEventInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.restrictionsCheckInfo == other.__isset.restrictionsCheckInfo) && ((!__isset.restrictionsCheckInfo) || (global::System.Object.Equals(RestrictionsCheckInfo, other.RestrictionsCheckInfo))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // With one field, the starting 0 times 397 vanishes, so the result is the restrictions'
        // own hash, or 0 when the field is unset or null.
        hashcode = (hashcode * 397) ^ ((__isset.restrictionsCheckInfo && RestrictionsCheckInfo != null) ? RestrictionsCheckInfo.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      var sb = new StringBuilder("ShortTermLeaderboardEventInfo(");
      bool __first = true;
      if (RestrictionsCheckInfo != null && __isset.restrictionsCheckInfo) {
        if(!__first) { sb.Append(", "); }
        __first = false;
        sb.Append("RestrictionsCheckInfo: ");
        sb.Append(RestrictionsCheckInfo== null ? "<null>" : RestrictionsCheckInfo.ToString());
      }
      sb.Append(")");
      return sb.ToString();
    }
  }
}
