using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AmazonReceipt : TBase
  {
    private string _type;
    private string _purchaseToken;
    private string _productIdentifier;
    private string _subscriptionStartDate;
    private string _subscriptionEndDate;
    private SpecialOffer _specialOffer;
    private string _userId;
    private string _receiptId;
    private PurchaseSource _source;

    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool type;
      public bool purchaseToken;
      public bool productIdentifier;
      public bool subscriptionStartDate;
      public bool subscriptionEndDate;
      public bool specialOffer;
      public bool userId;
      public bool receiptId;
      public bool source;
    }

    public AmazonReceipt() {
    }

    public string Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public string PurchaseToken {
      get {
        return _purchaseToken;
      }
      set {
        __isset.purchaseToken = true;
        this._purchaseToken = value;
      }
    }

    public string ProductIdentifier {
      get {
        return _productIdentifier;
      }
      set {
        __isset.productIdentifier = true;
        this._productIdentifier = value;
      }
    }

    public string SubscriptionStartDate {
      get {
        return _subscriptionStartDate;
      }
      set {
        __isset.subscriptionStartDate = true;
        this._subscriptionStartDate = value;
      }
    }

    public string SubscriptionEndDate {
      get {
        return _subscriptionEndDate;
      }
      set {
        __isset.subscriptionEndDate = true;
        this._subscriptionEndDate = value;
      }
    }

    /// <summary>
    /// 
    /// <seealso cref="SpecialOffer"/>
    /// </summary>
    public SpecialOffer SpecialOffer {
      get {
        return _specialOffer;
      }
      set {
        __isset.specialOffer = true;
        this._specialOffer = value;
      }
    }

    public string UserId {
      get {
        return _userId;
      }
      set {
        __isset.userId = true;
        this._userId = value;
      }
    }

    public string ReceiptId {
      get {
        return _receiptId;
      }
      set {
        __isset.receiptId = true;
        this._receiptId = value;
      }
    }

    /// <summary>
    /// 
    /// <seealso cref="PurchaseSource"/>
    /// </summary>
    public PurchaseSource Source {
      get {
        return _source;
      }
      set {
        __isset.source = true;
        this._source = value;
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
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Type = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              PurchaseToken = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              ProductIdentifier = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              SubscriptionStartDate = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              SubscriptionEndDate = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              SpecialOffer = new SpecialOffer();
              SpecialOffer.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              UserId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              ReceiptId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Source = (PurchaseSource)iprot.ReadI32();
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
      TStruct struc = new TStruct("AmazonReceipt");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Type != null && __isset.type) {
        field.Name = "type";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type);
        oprot.WriteFieldEnd();
      }
      if (PurchaseToken != null && __isset.purchaseToken) {
        field.Name = "purchaseToken";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PurchaseToken);
        oprot.WriteFieldEnd();
      }
      if (ProductIdentifier != null && __isset.productIdentifier) {
        field.Name = "productIdentifier";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ProductIdentifier);
        oprot.WriteFieldEnd();
      }
      if (SubscriptionStartDate != null && __isset.subscriptionStartDate) {
        field.Name = "subscriptionStartDate";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SubscriptionStartDate);
        oprot.WriteFieldEnd();
      }
      if (SubscriptionEndDate != null && __isset.subscriptionEndDate) {
        field.Name = "subscriptionEndDate";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SubscriptionEndDate);
        oprot.WriteFieldEnd();
      }
      if (SpecialOffer != null && __isset.specialOffer) {
        field.Name = "specialOffer";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        SpecialOffer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UserId != null && __isset.userId) {
        field.Name = "userId";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserId);
        oprot.WriteFieldEnd();
      }
      if (ReceiptId != null && __isset.receiptId) {
        field.Name = "receiptId";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ReceiptId);
        oprot.WriteFieldEnd();
      }
      if (__isset.source) {
        field.Name = "source";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Source);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as AmazonReceipt;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.type == other.__isset.type) && ((!__isset.type) || (System.Object.Equals(Type, other.Type))))
        && ((__isset.purchaseToken == other.__isset.purchaseToken) && ((!__isset.purchaseToken) || (System.Object.Equals(PurchaseToken, other.PurchaseToken))))
        && ((__isset.productIdentifier == other.__isset.productIdentifier) && ((!__isset.productIdentifier) || (System.Object.Equals(ProductIdentifier, other.ProductIdentifier))))
        && ((__isset.subscriptionStartDate == other.__isset.subscriptionStartDate) && ((!__isset.subscriptionStartDate) || (System.Object.Equals(SubscriptionStartDate, other.SubscriptionStartDate))))
        && ((__isset.subscriptionEndDate == other.__isset.subscriptionEndDate) && ((!__isset.subscriptionEndDate) || (System.Object.Equals(SubscriptionEndDate, other.SubscriptionEndDate))))
        && ((__isset.specialOffer == other.__isset.specialOffer) && ((!__isset.specialOffer) || (System.Object.Equals(SpecialOffer, other.SpecialOffer))))
        && ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (System.Object.Equals(UserId, other.UserId))))
        && ((__isset.receiptId == other.__isset.receiptId) && ((!__isset.receiptId) || (System.Object.Equals(ReceiptId, other.ReceiptId))))
        && ((__isset.source == other.__isset.source) && ((!__isset.source) || (System.Object.Equals(Source, other.Source))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.type) ? 0 : (Type.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.purchaseToken) ? 0 : (PurchaseToken.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.productIdentifier) ? 0 : (ProductIdentifier.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.subscriptionStartDate) ? 0 : (SubscriptionStartDate.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.subscriptionEndDate) ? 0 : (SubscriptionEndDate.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.specialOffer) ? 0 : (SpecialOffer.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.userId) ? 0 : (UserId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.receiptId) ? 0 : (ReceiptId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.source) ? 0 : (Source.GetHashCode()));
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AmazonReceipt(");
      bool __first = true;
      if (Type != null && __isset.type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Type: ");
        __sb.Append(Type);
      }
      if (PurchaseToken != null && __isset.purchaseToken) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PurchaseToken: ");
        __sb.Append(PurchaseToken);
      }
      if (ProductIdentifier != null && __isset.productIdentifier) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProductIdentifier: ");
        __sb.Append(ProductIdentifier);
      }
      if (SubscriptionStartDate != null && __isset.subscriptionStartDate) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SubscriptionStartDate: ");
        __sb.Append(SubscriptionStartDate);
      }
      if (SubscriptionEndDate != null && __isset.subscriptionEndDate) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SubscriptionEndDate: ");
        __sb.Append(SubscriptionEndDate);
      }
      if (SpecialOffer != null && __isset.specialOffer) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpecialOffer: ");
        __sb.Append(SpecialOffer== null ? "<null>" : SpecialOffer.ToString());
      }
      if (UserId != null && __isset.userId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UserId: ");
        __sb.Append(UserId);
      }
      if (ReceiptId != null && __isset.receiptId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReceiptId: ");
        __sb.Append(ReceiptId);
      }
      if (__isset.source) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Source: ");
        __sb.Append(Source);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
