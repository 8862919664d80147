using System;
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
  public class CrewManagerRequest : TBase
  {
    private Price _price;
    private int _profileVersion;
    private int _itemPricelistId;
    private bool _redoubleLastAward;

    public Price Price
    {
      get
      {
        return _price;
      }
      set
      {
        __isset.price = true;
        this._price = value;
      }
    }

    public int ProfileVersion
    {
      get
      {
        return _profileVersion;
      }
      set
      {
        __isset.profileVersion = true;
        this._profileVersion = value;
      }
    }

    public int ItemPricelistId
    {
      get
      {
        return _itemPricelistId;
      }
      set
      {
        __isset.itemPricelistId = true;
        this._itemPricelistId = value;
      }
    }

    public bool RedoubleLastAward
    {
      get
      {
        return _redoubleLastAward;
      }
      set
      {
        __isset.redoubleLastAward = true;
        this._redoubleLastAward = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool price;
      public bool profileVersion;
      public bool itemPricelistId;
      public bool redoubleLastAward;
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
            if (field.Type == TType.Struct) {
              Price = new Price();
              Price.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ProfileVersion = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              ItemPricelistId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              RedoubleLastAward = iprot.ReadBool();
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
      TStruct struc = new TStruct("CrewManagerRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Price != null && __isset.price) {
        field.Name = "price";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Price.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.profileVersion) {
        field.Name = "profileVersion";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProfileVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemPricelistId) {
        field.Name = "itemPricelistId";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemPricelistId);
        oprot.WriteFieldEnd();
      }
      if (__isset.redoubleLastAward) {
        field.Name = "redoubleLastAward";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(RedoubleLastAward);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as CrewManagerRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.price == other.__isset.price) && ((!__isset.price) || (System.Object.Equals(Price, other.Price))))
        && ((__isset.profileVersion == other.__isset.profileVersion) && ((!__isset.profileVersion) || (System.Object.Equals(ProfileVersion, other.ProfileVersion))))
        && ((__isset.itemPricelistId == other.__isset.itemPricelistId) && ((!__isset.itemPricelistId) || (System.Object.Equals(ItemPricelistId, other.ItemPricelistId))))
        && ((__isset.redoubleLastAward == other.__isset.redoubleLastAward) && ((!__isset.redoubleLastAward) || (System.Object.Equals(RedoubleLastAward, other.RedoubleLastAward))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.price || Price == null ? 0 : Price.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.profileVersion ? 0 : ProfileVersion.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.itemPricelistId ? 0 : ItemPricelistId.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.redoubleLastAward ? 0 : RedoubleLastAward.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new StringBuilder("CrewManagerRequest(");
      bool __first = true;
      if (Price != null && __isset.price) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Price: ");
        __sb.Append(Price== null ? "<null>" : Price.ToString());
      }
      if (__isset.profileVersion) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProfileVersion: ");
        __sb.Append(ProfileVersion);
      }
      if (__isset.itemPricelistId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ItemPricelistId: ");
        __sb.Append(ItemPricelistId);
      }
      if (__isset.redoubleLastAward) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RedoubleLastAward: ");
        __sb.Append(RedoubleLastAward);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
