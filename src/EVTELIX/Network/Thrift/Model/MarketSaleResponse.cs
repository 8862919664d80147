/*
 * Carries the reply to a sale: a ResponseError code and a Profile, each flagged in __isset when
 * assigned. Error travels as a 32-bit integer and is cast back to the enum on read, while Profile
 * is read and written as a nested struct. Read, Write, Equals, GetHashCode and ToString follow the
 * same rule as the request type: only flagged fields are sent, compared, hashed or printed.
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
  public class MarketSaleResponse : TBase
  {
    private ResponseError _error;
    private Profile _profile;

    /// <summary>
    /// Flags are raised by the setters and not cleared by any method here, so a response reused for
    /// a second Read keeps its earlier flags.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool profile;
    }

    public MarketSaleResponse() {
    }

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
              // The enum cast does not check the value, so an integer with no named ResponseError
              // member is stored as it is.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new Profile is allocated before its nested Read, so data from an earlier read is
              // never merged in.
              Profile = new Profile();
              Profile.Read(iprot);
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
      TStruct struc = new TStruct("MarketSaleResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Error is written whenever its flag is set, even when it holds the enum's zero value.
      if (__isset.error) {
        field.Name = "error";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error);
        oprot.WriteFieldEnd();
      }
      // Profile needs both the flag and a non-null value, so a null assigned through the setter is
      // left out of the output.
      if (Profile != null && __isset.profile) {
        field.Name = "profile";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Profile.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as MarketSaleResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // A flag mismatch makes the responses unequal, even when the stored values match.
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // An unset Error adds 0 to the hash.
        hashcode = (hashcode * 397) ^ ((__isset.error) ? Error.GetHashCode() : 0);
        hashcode = (hashcode * 397) ^ ((__isset.profile && Profile != null) ? Profile.GetHashCode() : 0);
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MarketSaleResponse(");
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
