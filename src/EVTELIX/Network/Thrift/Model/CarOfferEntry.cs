/*
 * One car offer: a car ID, a custom build string, discount and original Price structs and a
 * discount percentage, carried over Thrift as field IDs 1 to 5. Setters raise __isset flags, and
 * those flags, together with null checks on reference fields, decide Write output, equality,
 * hashing, ToString and XML serialization. Read assigns properties through their setters by ID,
 * hands Price fields to Price.Read and skips unknown IDs or mismatched wire types.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Structure which keeps Car Offers.
  /// </summary>
  [Serializable]
  public class CarOfferEntry : TBase
  {

    /// <summary>
    /// One flag per field, raised only by the property setters; the struct is a public field, so
    /// callers can clear a flag in place.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool carId;
      public bool carCustomBuildId;
      public bool discountPrice;
      public bool discountInPercent;
      public bool originalPrice;
    }

    /// <summary>
    /// An unassigned int reads as 0 but counts as absent while its flag is false.
    /// </summary>
    private int _carId;
    private string _carCustomBuildId;
    private Price _discountPrice;
    private int _discountInPercent;
    private Price _originalPrice;

    public int CarId
    {
      get
      {
        return _carId;
      }
      set
      {
        __isset.carId = true;
        this._carId = value;
      }
    }

    public string CarCustomBuildId
    {
      get
      {
        return _carCustomBuildId;
      }
      set
      {
        __isset.carCustomBuildId = true;
        this._carCustomBuildId = value;
      }
    }

    public Price DiscountPrice
    {
      get
      {
        return _discountPrice;
      }
      set
      {
        __isset.discountPrice = true;
        this._discountPrice = value;
      }
    }

    /// <summary>
    /// in percents from 0 to 100
    /// </summary>
    public int DiscountInPercent
    {
      get
      {
        return _discountInPercent;
      }
      // The 0 to 100 range is not checked by this setter or by Read; e.g. 150 is stored and
      // written as is.
      set
      {
        __isset.discountInPercent = true;
        this._discountInPercent = value;
      }
    }

    public Price OriginalPrice
    {
      get
      {
        return _originalPrice;
      }
      set
      {
        __isset.originalPrice = true;
        this._originalPrice = value;
      }
    }


    public Isset __isset;
    #region XmlSerializer support

    /// <summary>
    /// XmlSerializer calls these methods by property name and emits a property only when its flag
    /// is set, the same rule Write uses.
    /// </summary>
    public bool ShouldSerializeCarId()
    {
      return __isset.carId;
    }

    public bool ShouldSerializeCarCustomBuildId()
    {
      return __isset.carCustomBuildId;
    }

    public bool ShouldSerializeDiscountPrice()
    {
      return __isset.discountPrice;
    }

    public bool ShouldSerializeDiscountInPercent()
    {
      return __isset.discountInPercent;
    }

    public bool ShouldSerializeOriginalPrice()
    {
      return __isset.originalPrice;
    }

    #endregion XmlSerializer support

    /// <summary>
    /// Fills this instance in place without clearing it, so fields missing from the stream keep
    /// their earlier values and flags.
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
              CarId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A string is expected in slot 2; an I32 sent there is skipped and CarCustomBuildId
            // keeps its earlier value.
            if (field.Type == TType.String) {
              CarCustomBuildId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // A fresh Price replaces any earlier one before it reads its nested fields.
              DiscountPrice = new Price();
              DiscountPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              DiscountInPercent = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              OriginalPrice = new Price();
              OriginalPrice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 5 are skipped, so streams carrying extra fields still parse.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ID order 1 to 5 through one reused TField, then a Stop marker that ends the
    /// loop in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarOfferEntry");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.carId) {
        field.Name = "carId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarId);
        oprot.WriteFieldEnd();
      }
      // A set-but-null string is left out, so a reader sees it as unset; an empty string is still
      // written.
      if (CarCustomBuildId != null && __isset.carCustomBuildId) {
        field.Name = "carCustomBuildId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CarCustomBuildId);
        oprot.WriteFieldEnd();
      }
      if (DiscountPrice != null && __isset.discountPrice) {
        field.Name = "discountPrice";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        DiscountPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Written whenever the flag is set, including a percentage of 0.
      if (__isset.discountInPercent) {
        field.Name = "discountInPercent";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DiscountInPercent);
        oprot.WriteFieldEnd();
      }
      if (OriginalPrice != null && __isset.originalPrice) {
        field.Name = "originalPrice";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        OriginalPrice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Flags must match field by field, and values are compared only where set; e.g. two entries
    /// with only CarId 3 set are equal, but if one also has DiscountInPercent set they are not.
    /// Price fields use Price's own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarOfferEntry;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.carId == other.__isset.carId) && ((!__isset.carId) || (System.Object.Equals(CarId, other.CarId))))
        && ((__isset.carCustomBuildId == other.__isset.carCustomBuildId) && ((!__isset.carCustomBuildId) || (System.Object.Equals(CarCustomBuildId, other.CarCustomBuildId))))
        && ((__isset.discountPrice == other.__isset.discountPrice) && ((!__isset.discountPrice) || (System.Object.Equals(DiscountPrice, other.DiscountPrice))))
        && ((__isset.discountInPercent == other.__isset.discountInPercent) && ((!__isset.discountInPercent) || (System.Object.Equals(DiscountInPercent, other.DiscountInPercent))))
        && ((__isset.originalPrice == other.__isset.originalPrice) && ((!__isset.originalPrice) || (System.Object.Equals(OriginalPrice, other.OriginalPrice))));
    }

    /// <summary>
    /// Unset or null fields add 0; e.g. with only CarId 3 set, the first step gives 3 and the four
    /// later steps each multiply by 397, giving 3·397^4.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.carId) ? 0 : (CarId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.carCustomBuildId || CarCustomBuildId == null) ? 0 : (CarCustomBuildId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.discountPrice || DiscountPrice == null) ? 0 : (DiscountPrice.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.discountInPercent) ? 0 : (DiscountInPercent.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.originalPrice || OriginalPrice == null) ? 0 : (OriginalPrice.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only set, non-null fields in ID order; e.g. CarId 3 and DiscountInPercent 20 give
    /// "CarOfferEntry(CarId: 3, DiscountInPercent: 20)".
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CarOfferEntry(");
      bool __first = true;
      if (__isset.carId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarId: ");
        __sb.Append(CarId);
      }
      if (CarCustomBuildId != null && __isset.carCustomBuildId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarCustomBuildId: ");
        __sb.Append(CarCustomBuildId);
      }
      if (DiscountPrice != null && __isset.discountPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DiscountPrice: ");
        __sb.Append(DiscountPrice== null ? "<null>" : DiscountPrice.ToString());
      }
      if (__isset.discountInPercent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DiscountInPercent: ");
        __sb.Append(DiscountInPercent);
      }
      if (OriginalPrice != null && __isset.originalPrice) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OriginalPrice: ");
        __sb.Append(OriginalPrice== null ? "<null>" : OriginalPrice.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
