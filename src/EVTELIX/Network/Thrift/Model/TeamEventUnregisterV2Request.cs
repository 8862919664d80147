/*
 * Holds a single optional profile version for a team event unregistration request and maps it to
 * and from a Thrift protocol. The setter and Read raise __isset.profileVersion. Write, Equals,
 * GetHashCode and ToString include the value only when that flag is set, so an explicit 0 and an
 * omitted field are told apart.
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
  public class TeamEventUnregisterV2Request : TBase
  {
    private int _profileVersion;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool profileVersion;
    }

    public TeamEventUnregisterV2Request() {
    }

    public int ProfileVersion {
      get { 
        return _profileVersion;
      }
      set {
        __isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    /// <summary>
    /// Reads until the Stop marker. Only field 1 with wire type I32 is kept; anything else is
    /// skipped, so an empty struct leaves the flag false.
    /// </summary>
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
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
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

    /// <summary>
    /// When the flag is clear, only the struct framing and Stop marker are written, which Read maps
    /// back to an unset value.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TeamEventUnregisterV2Request");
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as TeamEventUnregisterV2Request;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))));
    }

    /// <summary>
    /// int hash codes equal their value, so ProfileVersion = 5 gives 0*397 XOR 5 = 5, and unset
    /// gives 0, the same as an explicit 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.profileVersion) ? 0 : (ProfileVersion.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Prints "TeamEventUnregisterV2Request(ProfileVersion: 5)" when set and
    /// "TeamEventUnregisterV2Request()" when not.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TeamEventUnregisterV2Request(");
      bool __first = true;
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
