/*
 * Holds one race's data as a Thrift struct and converts it to and from a TProtocol stream. Each
 * property setter raises the matching flag in __isset, and Write, Equals, GetHashCode and ToString
 * all go by those flags, so a field counts as present only after it has been assigned, either by
 * calling code or by Read. Read accepts fields in any order, while Write always emits them in ID
 * order 1 to 5 and then a stop marker. The nested Prize and ShortOpponentGame values are handled
 * by their own Read and Write.
 */
namespace EVTELIX.Network.Thrift.Model
{
  using System;
  using System.Collections.Generic;
  using global::Thrift;
  using global::Thrift.Collections;
  using global::Thrift.Protocol;
  using global::Thrift.Transport;
  
  [Serializable]
  public class CareerRaceInfo : TBase
  {

    /// <summary>
    /// One flag per field, set to true by that field's setter; nothing in this class sets a flag
    /// back to false, so assigning null still marks the field as set.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool award;
      public bool unlocks;
      public bool betInFunds;
      public bool opponent;
      public bool raceTrack;
    }

    private Prize _award;
    private List<UnlockableContent> _unlocks;
    private int _betInFunds;
    private ShortOpponentGame _opponent;
    private RaceTrack _raceTrack;
    /// <summary>
    /// Public, so code outside the class can read or change presence without touching the values
    /// behind it.
    /// </summary>
    public Isset __isset;

    public Prize Award
    {
      get
      {
        return _award;
      }
      set
      {
        __isset.award = true;
        this._award = value;
      }
    }

    public List<UnlockableContent> Unlocks
    {
      get
      {
        return _unlocks;
      }
      set
      {
        __isset.unlocks = true;
        this._unlocks = value;
      }
    }

    public int BetInFunds
    {
      get
      {
        return _betInFunds;
      }
      set
      {
        __isset.betInFunds = true;
        this._betInFunds = value;
      }
    }

    public ShortOpponentGame Opponent
    {
      get
      {
        return _opponent;
      }
      set
      {
        __isset.opponent = true;
        this._opponent = value;
      }
    }

    public RaceTrack RaceTrack
    {
      get
      {
        return _raceTrack;
      }
      set
      {
        __isset.raceTrack = true;
        this._raceTrack = value;
      }
    }

    /// <summary>
    /// Reads fields until the stop marker. A known ID with an unexpected wire type, or an unknown
    /// ID, is skipped and its flag stays as it was. Nothing is reset first, so fields missing from
    /// the stream keep any earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot) {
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
              Award = new Prize();
              Award.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // Each occurrence of field 2 replaces the list with a new one; its length comes
                // from the list header, so a count of 0 gives an empty list that is still marked
                // as set.
                Unlocks = new List<UnlockableContent>();
                TList _list165 = iprot.ReadListBegin();
                for( int _i166 = 0; _i166 < _list165.Count; ++_i166)
                {
                  UnlockableContent _elem167;
                  // The raw I32 is cast straight to the enum; C# does not check the value, so
                  // numbers outside the declared members are kept unchanged.
                  _elem167 = (UnlockableContent)iprot.ReadI32();
                  Unlocks.Add(_elem167);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              BetInFunds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Opponent = new ShortOpponentGame();
              Opponent.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              // Same unchecked cast as the list elements: any I32 on the wire becomes a RaceTrack
              // value.
              RaceTrack = (RaceTrack)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed through Skip so the stream stays aligned on the next field
          // header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CareerRaceInfo");
      oprot.WriteStructBegin(struc);
      // A single TField is reused, and each block overwrites Name, Type and ID before
      // WriteFieldBegin.
      TField field = new TField();
      // Reference fields need both a set flag and a non-null value; a field that is set to null is
      // left out of the output.
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Unlocks != null && __isset.unlocks) {
        field.Name = "unlocks";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type I32 and the count, and each enum is written as its int
          // value, matching the cast in Read.
          oprot.WriteListBegin(new TList(TType.I32, Unlocks.Count));
          foreach (UnlockableContent _iter168 in Unlocks)
          {
            oprot.WriteI32((int)_iter168);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value fields are written whenever their flag is set, including a value of 0, since an int
      // cannot be null.
      if (__isset.betInFunds) {
        field.Name = "betInFunds";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BetInFunds);
        oprot.WriteFieldEnd();
      }
      if (Opponent != null && __isset.opponent) {
        field.Name = "opponent";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Opponent.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.raceTrack) {
        field.Name = "raceTrack";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RaceTrack);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct; Read's loop breaks only when it sees it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances are equal only if the same fields are set on both; fields whose flags are
    /// false are not compared, so stale values behind them do not matter.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CareerRaceInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.award == other.__isset.award) && ((!__isset.award) || (System.Object.Equals(Award, other.Award))))
        && ((__isset.unlocks == other.__isset.unlocks) && ((!__isset.unlocks) || (TCollections.Equals(Unlocks, other.Unlocks))))
        && ((__isset.betInFunds == other.__isset.betInFunds) && ((!__isset.betInFunds) || (System.Object.Equals(BetInFunds, other.BetInFunds))))
        && ((__isset.opponent == other.__isset.opponent) && ((!__isset.opponent) || (System.Object.Equals(Opponent, other.Opponent))))
        && ((__isset.raceTrack == other.__isset.raceTrack) && ((!__isset.raceTrack) || (System.Object.Equals(RaceTrack, other.RaceTrack))));
    }

    /// <summary>
    /// Each step multiplies the running value by 397 and XORs in the next field's hash, with 0 for
    /// unset fields, so field order changes the result. Example: with only BetInFunds = 5 set, the
    /// value goes 0, 0, 5, 1985, 788045.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.award || Award == null ? 0 : (Award.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.unlocks ? 0 : (TCollections.GetHashCode(Unlocks)));
        hashcode = (hashcode * 397) ^ (!__isset.betInFunds ? 0 : (BetInFunds.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.opponent || Opponent == null ? 0 : (Opponent.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.raceTrack ? 0 : (RaceTrack.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Only set, non-null fields are listed; __first makes ", " go before every entry except the
    /// first.
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("CareerRaceInfo(");
      bool __first = true;
      if (Award != null && __isset.award) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Award: ");
        __sb.Append(Award== null ? "<null>" : Award.ToString());
      }
      if (Unlocks != null && __isset.unlocks) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Unlocks: ");
        __sb.Append(Unlocks);
      }
      if (__isset.betInFunds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("BetInFunds: ");
        __sb.Append(BetInFunds);
      }
      if (Opponent != null && __isset.opponent) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Opponent: ");
        __sb.Append(Opponent== null ? "<null>" : Opponent.ToString());
      }
      if (__isset.raceTrack) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceTrack: ");
        __sb.Append(RaceTrack);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
