/*
 * Wraps an optional CareerDetails and an optional RatingLadderDetails as fields 1 and 2 of one
 * Thrift struct. Read creates each nested object and hands the protocol to that object's own Read,
 * and Write likewise delegates to the nested Write, so the nested types decide their own wire
 * content. Set flags in __isset work as in the nested types, except that a field flagged as set
 * but holding null is left out of Write and ToString.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  [Serializable]
  public class EventsDetails : TBase
  {
    private CareerDetails _careerDetails;
    private RatingLadderDetails _ratingLadderDetails;

    public CareerDetails CareerDetails
    {
      get
      {
        return _careerDetails;
      }
      set
      {
        __isset.careerDetails = true;
        this._careerDetails = value;
      }
    }

    public RatingLadderDetails RatingLadderDetails
    {
      get
      {
        return _ratingLadderDetails;
      }
      set
      {
        __isset.ratingLadderDetails = true;
        this._ratingLadderDetails = value;
      }
    }


    /// <summary>
    /// Flags start false. They turn true through the setters, including when null is assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool careerDetails;
      public bool ratingLadderDetails;
    }

    public EventsDetails() {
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
        // IDs other than 1 and 2, or those IDs with a non-struct wire type, are skipped so the
        // rest of the struct can still be read.
        switch (field.ID)
        {
          case 1:
            // A fresh nested instance is created for each occurrence, so a repeated field 1
            // replaces the earlier object instead of merging into it.
            if (field.Type == TType.Struct) {
              CareerDetails = new CareerDetails();
              CareerDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              RatingLadderDetails = new RatingLadderDetails();
              RatingLadderDetails.Read(iprot);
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
      TStruct struc = new TStruct("EventsDetails");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both checks are needed, because assigning null through the setter still flags the field
      // and writing it would call Write on null.
      if (CareerDetails != null && __isset.careerDetails) {
        field.Name = "careerDetails";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        CareerDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RatingLadderDetails != null && __isset.ratingLadderDetails) {
        field.Name = "ratingLadderDetails";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        RatingLadderDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      EventsDetails other = that as EventsDetails;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Nested values are compared with Object.Equals, which treats two nulls as equal and
      // otherwise calls the nested Equals. Matching therefore follows the nested types' own
      // set-flag rules.
      return ((__isset.careerDetails == other.__isset.careerDetails) && ((!__isset.careerDetails) || (System.Object.Equals(CareerDetails, other.CareerDetails))))
        && ((__isset.ratingLadderDetails == other.__isset.ratingLadderDetails) && ((!__isset.ratingLadderDetails) || (System.Object.Equals(RatingLadderDetails, other.RatingLadderDetails))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // A nested value that is flagged but null contributes 0 here, the same as an unset field,
        // rather than throwing.
        hashcode = (hashcode * 397) ^ (!__isset.careerDetails || CareerDetails == null ? 0 : CareerDetails.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.ratingLadderDetails || RatingLadderDetails == null ? 0 : RatingLadderDetails.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("EventsDetails(");
      bool __first = true;
      if (CareerDetails != null && __isset.careerDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CareerDetails: ");
        __sb.Append(CareerDetails== null ? "<null>" : CareerDetails.ToString());
      }
      if (RatingLadderDetails != null && __isset.ratingLadderDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RatingLadderDetails: ");
        __sb.Append(RatingLadderDetails== null ? "<null>" : RatingLadderDetails.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
