/*
 * Carries the server's answer to a crew racer action: an error code, an updated Profile and a
 * PrizeAwardResult. All three are optional and flagged in __isset by their setters. Read accepts
 * the fields in any order, casting the error from I32 and handing the two structs to their own
 * Read methods. Write emits only flagged fields and also skips the two struct fields when null.
 * Equals, GetHashCode and ToString read the same flags, so an absent error and an error set to the
 * enum's zero value are not equal.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class CrewRacerResponse : TBase
  {
    private ResponseError _error;
    private Profile _profile;
    private PrizeAwardResult _awardResult;

    /// <summary>
    /// Check __isset.error to tell whether the server sent an error at all, since Error itself
    /// reads as the enum's default value when absent.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool error;
      public bool profile;
      public bool awardResult;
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

    public PrizeAwardResult AwardResult
    {
      get
      {
        return _awardResult;
      }
      set
      {
        __isset.awardResult = true;
        this._awardResult = value;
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
              // The error code is cast without checking that it is a defined ResponseError member.
              Error = (ResponseError)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // Each nested struct is created fresh before its Read, so a Profile or AwardResult
              // from an earlier Read is replaced, not merged.
              Profile = new Profile();
              Profile.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              AwardResult = new PrizeAwardResult();
              AwardResult.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown field IDs are skipped whole, so a peer sending extra fields does not break
            // parsing.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CrewRacerResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Error needs no null check because it is a value type. The two struct fields below need one
      // in addition to their flags.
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
      if (AwardResult != null && __isset.awardResult) {
        field.Name = "awardResult";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        AwardResult.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as CrewRacerResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Presence must match for each field before values are compared. Profile and AwardResult
      // compare through Object.Equals, which calls their own Equals when both are non-null.
      return ((__isset.error == other.__isset.error) && ((!__isset.error) || (System.Object.Equals(Error, other.Error))))
        && ((__isset.profile == other.__isset.profile) && ((!__isset.profile) || (System.Object.Equals(Profile, other.Profile))))
        && ((__isset.awardResult == other.__isset.awardResult) && ((!__isset.awardResult) || (System.Object.Equals(AwardResult, other.AwardResult))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Unset fields and null structs both contribute 0 before the next multiply by 397, and
        // unchecked lets the products wrap.
        hashcode = (hashcode * 397) ^ (!__isset.error ? 0 : Error.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.profile || Profile == null ? 0 : Profile.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.awardResult || AwardResult == null ? 0 : AwardResult.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      TStringBuilder __sb = new TStringBuilder("CrewRacerResponse(");
      bool __first = true;
      // ToString lists only present fields. A response carrying just an error shows only the Error
      // entry.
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
      if (AwardResult != null && __isset.awardResult) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("AwardResult: ");
        __sb.Append(AwardResult== null ? "<null>" : AwardResult.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
