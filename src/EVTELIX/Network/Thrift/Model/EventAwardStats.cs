using System;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class EventAwardStats : TBase, TAbstractBase
  {
    private int _consumables;
    private int _bonusFundsSkills;
    private int _clanPoints;
    private int _blueprints;
    private int _blueprintImprovers;
    private int _carBoosters;
    private int _wildCards;
    private int _consumablesTeam;
    private int _teamPoints;
    private int _prizeCards;
    private int _bonusFundsManager;
    private int _bonusFundsTeam;
    private int _funds;
    private Dictionary<Coupon, int> _coupons;

    public int Consumables
    {
      get
      {
        return _consumables;
      }
      set
      {
        __isset.consumables = true;
        this._consumables = value;
      }
    }

    public int BonusFundsSkills
    {
      get
      {
        return _bonusFundsSkills;
      }
      set
      {
        __isset.bonusFundsSkills = true;
        this._bonusFundsSkills = value;
      }
    }

    public int ClanPoints
    {
      get
      {
        return _clanPoints;
      }
      set
      {
        __isset.clanPoints = true;
        this._clanPoints = value;
      }
    }

    public int Blueprints
    {
      get
      {
        return _blueprints;
      }
      set
      {
        __isset.blueprints = true;
        this._blueprints = value;
      }
    }

    public int BlueprintImprovers
    {
      get
      {
        return _blueprintImprovers;
      }
      set
      {
        __isset.blueprintImprovers = true;
        this._blueprintImprovers = value;
      }
    }

    public int CarBoosters
    {
      get
      {
        return _carBoosters;
      }
      set
      {
        __isset.carBoosters = true;
        this._carBoosters = value;
      }
    }

    public int WildCards
    {
      get
      {
        return _wildCards;
      }
      set
      {
        __isset.wildCards = true;
        this._wildCards = value;
      }
    }

    public int ConsumablesTeam
    {
      get
      {
        return _consumablesTeam;
      }
      set
      {
        __isset.consumablesTeam = true;
        this._consumablesTeam = value;
      }
    }

    public int TeamPoints
    {
      get
      {
        return _teamPoints;
      }
      set
      {
        __isset.teamPoints = true;
        this._teamPoints = value;
      }
    }

    public int PrizeCards
    {
      get
      {
        return _prizeCards;
      }
      set
      {
        __isset.prizeCards = true;
        this._prizeCards = value;
      }
    }

    public int BonusFundsManager
    {
      get
      {
        return _bonusFundsManager;
      }
      set
      {
        __isset.bonusFundsManager = true;
        this._bonusFundsManager = value;
      }
    }

    public int BonusFundsTeam
    {
      get
      {
        return _bonusFundsTeam;
      }
      set
      {
        __isset.bonusFundsTeam = true;
        this._bonusFundsTeam = value;
      }
    }

    public int Funds
    {
      get
      {
        return _funds;
      }
      set
      {
        __isset.funds = true;
        this._funds = value;
      }
    }

    public Dictionary<Coupon, int> Coupons
    {
      get
      {
        return _coupons;
      }
      set
      {
        __isset.coupons = true;
        this._coupons = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool consumables;
      public bool bonusFundsSkills;
      public bool clanPoints;
      public bool blueprints;
      public bool blueprintImprovers;
      public bool carBoosters;
      public bool wildCards;
      public bool consumablesTeam;
      public bool teamPoints;
      public bool prizeCards;
      public bool bonusFundsManager;
      public bool bonusFundsTeam;
      public bool funds;
      public bool coupons;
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
              Consumables = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              BonusFundsSkills = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              ClanPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Blueprints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              BlueprintImprovers = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              CarBoosters = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              WildCards = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              ConsumablesTeam = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              TeamPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              PrizeCards = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              BonusFundsManager = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              BonusFundsTeam = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              Funds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Map) {
              {
                Coupons = new Dictionary<Coupon, int>();
                TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  Coupon _key7;
                  int _val8;
                  _key7 = (Coupon)iprot.ReadI32();
                  _val8 = iprot.ReadI32();
                  Coupons[_key7] = _val8;
                }
                iprot.ReadMapEnd();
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
      TStruct struc = new TStruct("EventAwardStats");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.consumables) {
        field.Name = "consumables";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consumables);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonusFundsSkills) {
        field.Name = "bonusFundsSkills";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BonusFundsSkills);
        oprot.WriteFieldEnd();
      }
      if (__isset.clanPoints) {
        field.Name = "clanPoints";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ClanPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.blueprints) {
        field.Name = "blueprints";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Blueprints);
        oprot.WriteFieldEnd();
      }
      if (__isset.blueprintImprovers) {
        field.Name = "blueprintImprovers";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BlueprintImprovers);
        oprot.WriteFieldEnd();
      }
      if (__isset.carBoosters) {
        field.Name = "carBoosters";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarBoosters);
        oprot.WriteFieldEnd();
      }
      if (__isset.wildCards) {
        field.Name = "wildCards";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WildCards);
        oprot.WriteFieldEnd();
      }
      if (__isset.consumablesTeam) {
        field.Name = "consumablesTeam";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ConsumablesTeam);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamPoints) {
        field.Name = "teamPoints";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.prizeCards) {
        field.Name = "prizeCards";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PrizeCards);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonusFundsManager) {
        field.Name = "bonusFundsManager";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BonusFundsManager);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonusFundsTeam) {
        field.Name = "bonusFundsTeam";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BonusFundsTeam);
        oprot.WriteFieldEnd();
      }
      if (__isset.funds) {
        field.Name = "funds";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Funds);
        oprot.WriteFieldEnd();
      }
      if (Coupons != null && __isset.coupons) {
        field.Name = "coupons";
        field.Type = TType.Map;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Coupons.Count));
          foreach (Coupon _iter9 in Coupons.Keys)
          {
            oprot.WriteI32((int)_iter9);
            oprot.WriteI32(Coupons[_iter9]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as EventAwardStats;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return ((__isset.consumables == other.__isset.consumables) && ((!__isset.consumables) || (System.Object.Equals(Consumables, other.Consumables))))
        && ((__isset.bonusFundsSkills == other.__isset.bonusFundsSkills) && ((!__isset.bonusFundsSkills) || (System.Object.Equals(BonusFundsSkills, other.BonusFundsSkills))))
        && ((__isset.clanPoints == other.__isset.clanPoints) && ((!__isset.clanPoints) || (System.Object.Equals(ClanPoints, other.ClanPoints))))
        && ((__isset.blueprints == other.__isset.blueprints) && ((!__isset.blueprints) || (System.Object.Equals(Blueprints, other.Blueprints))))
        && ((__isset.blueprintImprovers == other.__isset.blueprintImprovers) && ((!__isset.blueprintImprovers) || (System.Object.Equals(BlueprintImprovers, other.BlueprintImprovers))))
        && ((__isset.carBoosters == other.__isset.carBoosters) && ((!__isset.carBoosters) || (System.Object.Equals(CarBoosters, other.CarBoosters))))
        && ((__isset.wildCards == other.__isset.wildCards) && ((!__isset.wildCards) || (System.Object.Equals(WildCards, other.WildCards))))
        && ((__isset.consumablesTeam == other.__isset.consumablesTeam) && ((!__isset.consumablesTeam) || (System.Object.Equals(ConsumablesTeam, other.ConsumablesTeam))))
        && ((__isset.teamPoints == other.__isset.teamPoints) && ((!__isset.teamPoints) || (System.Object.Equals(TeamPoints, other.TeamPoints))))
        && ((__isset.prizeCards == other.__isset.prizeCards) && ((!__isset.prizeCards) || (System.Object.Equals(PrizeCards, other.PrizeCards))))
        && ((__isset.bonusFundsManager == other.__isset.bonusFundsManager) && ((!__isset.bonusFundsManager) || (System.Object.Equals(BonusFundsManager, other.BonusFundsManager))))
        && ((__isset.bonusFundsTeam == other.__isset.bonusFundsTeam) && ((!__isset.bonusFundsTeam) || (System.Object.Equals(BonusFundsTeam, other.BonusFundsTeam))))
        && ((__isset.funds == other.__isset.funds) && ((!__isset.funds) || (System.Object.Equals(Funds, other.Funds))))
        && ((__isset.coupons == other.__isset.coupons) && ((!__isset.coupons) || (TCollections.Equals(Coupons, other.Coupons))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.consumables ? 0 : Consumables.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.bonusFundsSkills ? 0 : BonusFundsSkills.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.clanPoints ? 0 : ClanPoints.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.blueprints ? 0 : Blueprints.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.blueprintImprovers ? 0 : BlueprintImprovers.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.carBoosters ? 0 : CarBoosters.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.wildCards ? 0 : WildCards.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.consumablesTeam ? 0 : ConsumablesTeam.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.teamPoints ? 0 : TeamPoints.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.prizeCards ? 0 : PrizeCards.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.bonusFundsManager ? 0 : BonusFundsManager.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.bonusFundsTeam ? 0 : BonusFundsTeam.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.funds ? 0 : Funds.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.coupons ? 0 : TCollections.GetHashCode(Coupons));
      }
      return hashcode;
    }

    public override string ToString() {
      TStringBuilder __sb = new TStringBuilder("EventAwardStats(");
      bool __first = true;
      if(__isset.consumables) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Consumables: ");
        __sb.Append(Consumables);
      }
      if(__isset.bonusFundsSkills) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusFundsSkills: ");
        __sb.Append(BonusFundsSkills);
      }
      if(__isset.clanPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClanPoints: ");
        __sb.Append(ClanPoints);
      }
      if(__isset.blueprints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Blueprints: ");
        __sb.Append(Blueprints);
      }
      if(__isset.blueprintImprovers) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BlueprintImprovers: ");
        __sb.Append(BlueprintImprovers);
      }
      if(__isset.carBoosters) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarBoosters: ");
        __sb.Append(CarBoosters);
      }
      if(__isset.wildCards) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WildCards: ");
        __sb.Append(WildCards);
      }
      if(__isset.consumablesTeam) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConsumablesTeam: ");
        __sb.Append(ConsumablesTeam);
      }
      if(__isset.teamPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TeamPoints: ");
        __sb.Append(TeamPoints);
      }
      if(__isset.prizeCards) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PrizeCards: ");
        __sb.Append(PrizeCards);
      }
      if(__isset.bonusFundsManager) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusFundsManager: ");
        __sb.Append(BonusFundsManager);
      }
      if(__isset.bonusFundsTeam) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BonusFundsTeam: ");
        __sb.Append(BonusFundsTeam);
      }
      if(__isset.funds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Funds: ");
        __sb.Append(Funds);
      }
      if (Coupons != null && __isset.coupons) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Coupons: ");
        __sb.Append((ICollection)Coupons);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
