using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class BonusAward : TBase
  {
    private int _managerFunds;
    private int _managerFundsInPercent;
    private int _skillFunds;
    private int _teamFunds;
    private int _teamFundsInPercent;
    private List<PrizeConsumable> _teamConsumables;
    private List<PrizeConsumable> _promoterConsumables;
    private List<PrizeConsumable> _managerConsumables;
    private int _vipFunds;
    private List<PrizeConsumable> _vipConsumables;

    public int ManagerFunds
    {
      get
      {
        return _managerFunds;
      }
      set
      {
        __isset.managerFunds = true;
        this._managerFunds = value;
      }
    }

    public int ManagerFundsInPercent
    {
      get
      {
        return _managerFundsInPercent;
      }
      set
      {
        __isset.managerFundsInPercent = true;
        this._managerFundsInPercent = value;
      }
    }

    public int SkillFunds
    {
      get
      {
        return _skillFunds;
      }
      set
      {
        __isset.skillFunds = true;
        this._skillFunds = value;
      }
    }

    public int TeamFunds
    {
      get
      {
        return _teamFunds;
      }
      set
      {
        __isset.teamFunds = true;
        this._teamFunds = value;
      }
    }

    public int TeamFundsInPercent
    {
      get
      {
        return _teamFundsInPercent;
      }
      set
      {
        __isset.teamFundsInPercent = true;
        this._teamFundsInPercent = value;
      }
    }

    public List<PrizeConsumable> TeamConsumables
    {
      get
      {
        return _teamConsumables;
      }
      set
      {
        __isset.teamConsumables = true;
        this._teamConsumables = value;
      }
    }

    public List<PrizeConsumable> PromoterConsumables
    {
      get
      {
        return _promoterConsumables;
      }
      set
      {
        __isset.promoterConsumables = true;
        this._promoterConsumables = value;
      }
    }

    public List<PrizeConsumable> ManagerConsumables
    {
      get
      {
        return _managerConsumables;
      }
      set
      {
        __isset.managerConsumables = true;
        this._managerConsumables = value;
      }
    }

    public int VipFunds
    {
      get
      {
        return _vipFunds;
      }
      set
      {
        __isset.vipFunds = true;
        this._vipFunds = value;
      }
    }

    public List<PrizeConsumable> VipConsumables
    {
      get
      {
        return _vipConsumables;
      }
      set
      {
        __isset.vipConsumables = true;
        this._vipConsumables = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool managerFunds;
      public bool managerFundsInPercent;
      public bool skillFunds;
      public bool teamFunds;
      public bool teamFundsInPercent;
      public bool teamConsumables;
      public bool promoterConsumables;
      public bool managerConsumables;
      public bool vipFunds;
      public bool vipConsumables;
    }

    public BonusAward() {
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
            if (field.Type == TType.I32) {
              ManagerFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ManagerFundsInPercent = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              SkillFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              TeamFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              TeamFundsInPercent = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                TeamConsumables = new List<PrizeConsumable>();
                TList _list280 = iprot.ReadListBegin();
                for( int _i281 = 0; _i281 < _list280.Count; ++_i281)
                {
                  PrizeConsumable _elem282 = new PrizeConsumable();
                  _elem282 = new PrizeConsumable();
                  _elem282.Read(iprot);
                  TeamConsumables.Add(_elem282);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.List) {
              {
                PromoterConsumables = new List<PrizeConsumable>();
                TList _list283 = iprot.ReadListBegin();
                for( int _i284 = 0; _i284 < _list283.Count; ++_i284)
                {
                  PrizeConsumable _elem285 = new PrizeConsumable();
                  _elem285 = new PrizeConsumable();
                  _elem285.Read(iprot);
                  PromoterConsumables.Add(_elem285);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.List) {
              {
                ManagerConsumables = new List<PrizeConsumable>();
                TList _list286 = iprot.ReadListBegin();
                for( int _i287 = 0; _i287 < _list286.Count; ++_i287)
                {
                  PrizeConsumable _elem288 = new PrizeConsumable();
                  _elem288 = new PrizeConsumable();
                  _elem288.Read(iprot);
                  ManagerConsumables.Add(_elem288);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              VipFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                VipConsumables = new List<PrizeConsumable>();
                TList _list289 = iprot.ReadListBegin();
                for( int _i290 = 0; _i290 < _list289.Count; ++_i290)
                {
                  PrizeConsumable _elem291 = new PrizeConsumable();
                  _elem291 = new PrizeConsumable();
                  _elem291.Read(iprot);
                  VipConsumables.Add(_elem291);
                }
                iprot.ReadListEnd();
              }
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
      TStruct struc = new TStruct("BonusAward");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.managerFunds) {
        field.Name = "managerFunds";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ManagerFunds);
        oprot.WriteFieldEnd();
      }
      if (__isset.managerFundsInPercent) {
        field.Name = "managerFundsInPercent";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ManagerFundsInPercent);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillFunds) {
        field.Name = "skillFunds";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkillFunds);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamFunds) {
        field.Name = "teamFunds";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamFunds);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamFundsInPercent) {
        field.Name = "teamFundsInPercent";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamFundsInPercent);
        oprot.WriteFieldEnd();
      }
      if (TeamConsumables != null && __isset.teamConsumables) {
        field.Name = "teamConsumables";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TeamConsumables.Count));
          foreach (PrizeConsumable _iter292 in TeamConsumables)
          {
            _iter292.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PromoterConsumables != null && __isset.promoterConsumables) {
        field.Name = "promoterConsumables";
        field.Type = TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, PromoterConsumables.Count));
          foreach (PrizeConsumable _iter293 in PromoterConsumables)
          {
            _iter293.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ManagerConsumables != null && __isset.managerConsumables) {
        field.Name = "managerConsumables";
        field.Type = TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ManagerConsumables.Count));
          foreach (PrizeConsumable _iter294 in ManagerConsumables)
          {
            _iter294.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.vipFunds) {
        field.Name = "vipFunds";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(VipFunds);
        oprot.WriteFieldEnd();
      }
      if (VipConsumables != null && __isset.vipConsumables) {
        field.Name = "vipConsumables";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, VipConsumables.Count));
          foreach (PrizeConsumable _iter295 in VipConsumables)
          {
            _iter295.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as BonusAward;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.managerFunds == other.__isset.managerFunds) && ((!__isset.managerFunds) || (System.Object.Equals(ManagerFunds, other.ManagerFunds))))
        && ((__isset.managerFundsInPercent == other.__isset.managerFundsInPercent) && ((!__isset.managerFundsInPercent) || (System.Object.Equals(ManagerFundsInPercent, other.ManagerFundsInPercent))))
        && ((__isset.skillFunds == other.__isset.skillFunds) && ((!__isset.skillFunds) || (System.Object.Equals(SkillFunds, other.SkillFunds))))
        && ((__isset.teamFunds == other.__isset.teamFunds) && ((!__isset.teamFunds) || (System.Object.Equals(TeamFunds, other.TeamFunds))))
        && ((__isset.teamFundsInPercent == other.__isset.teamFundsInPercent) && ((!__isset.teamFundsInPercent) || (System.Object.Equals(TeamFundsInPercent, other.TeamFundsInPercent))))
        && ((__isset.teamConsumables == other.__isset.teamConsumables) && ((!__isset.teamConsumables) || (TCollections.Equals(TeamConsumables, other.TeamConsumables))))
        && ((__isset.promoterConsumables == other.__isset.promoterConsumables) && ((!__isset.promoterConsumables) || (TCollections.Equals(PromoterConsumables, other.PromoterConsumables))))
        && ((__isset.managerConsumables == other.__isset.managerConsumables) && ((!__isset.managerConsumables) || (TCollections.Equals(ManagerConsumables, other.ManagerConsumables))))
        && ((__isset.vipFunds == other.__isset.vipFunds) && ((!__isset.vipFunds) || (System.Object.Equals(VipFunds, other.VipFunds))))
        && ((__isset.vipConsumables == other.__isset.vipConsumables) && ((!__isset.vipConsumables) || (TCollections.Equals(VipConsumables, other.VipConsumables))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.managerFunds) ? 0 : (ManagerFunds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.managerFundsInPercent) ? 0 : (ManagerFundsInPercent.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.skillFunds) ? 0 : (SkillFunds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.teamFunds) ? 0 : (TeamFunds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.teamFundsInPercent) ? 0 : (TeamFundsInPercent.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.teamConsumables) ? 0 : (TCollections.GetHashCode(TeamConsumables)));
        hashcode = (hashcode * 397) ^ ((!__isset.promoterConsumables) ? 0 : (TCollections.GetHashCode(PromoterConsumables)));
        hashcode = (hashcode * 397) ^ ((!__isset.managerConsumables) ? 0 : (TCollections.GetHashCode(ManagerConsumables)));
        hashcode = (hashcode * 397) ^ ((!__isset.vipFunds) ? 0 : (VipFunds.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.vipConsumables) ? 0 : (TCollections.GetHashCode(VipConsumables)));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new TStringBuilder("BonusAward(");
      bool __first = true;
      if (__isset.managerFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ManagerFunds: ");
        __sb.Append(ManagerFunds);
      }
      if (__isset.managerFundsInPercent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ManagerFundsInPercent: ");
        __sb.Append(ManagerFundsInPercent);
      }
      if (__isset.skillFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SkillFunds: ");
        __sb.Append(SkillFunds);
      }
      if (__isset.teamFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamFunds: ");
        __sb.Append(TeamFunds);
      }
      if (__isset.teamFundsInPercent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamFundsInPercent: ");
        __sb.Append(TeamFundsInPercent);
      }
      if (TeamConsumables != null && __isset.teamConsumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamConsumables: ");
        __sb.Append((ICollection)TeamConsumables);
      }
      if (PromoterConsumables != null && __isset.promoterConsumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PromoterConsumables: ");
        __sb.Append((ICollection)PromoterConsumables);
      }
      if (ManagerConsumables != null && __isset.managerConsumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ManagerConsumables: ");
        __sb.Append((ICollection)ManagerConsumables);
      }
      if (__isset.vipFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VipFunds: ");
        __sb.Append(VipFunds);
      }
      if (VipConsumables != null && __isset.vipConsumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("VipConsumables: ");
        __sb.Append((ICollection)VipConsumables);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
