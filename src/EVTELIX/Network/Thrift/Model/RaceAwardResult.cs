/*
 * Holds a race's award outcome as a Thrift struct with four optional nested struct fields, and
 * moves it to and from a TProtocol stream. Each property setter raises a matching flag in the
 * public __isset struct. Read, Write, Equals, GetHashCode and ToString all check those flags to
 * decide whether a field is present. Read fills fields by field ID as they arrive. Write emits
 * only fields that are both flagged and non-null, so a round trip drops any field that was set to
 * null.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace EVTELIX.Network.Thrift.Model {
  [Serializable]
  public class RaceAwardResult : TBase, TAbstractBase {
    private PrizeAwardResult _raceAwardIncludingBonusResult;
    private BonusAward _raceBonusAward;
    private PrizeAwardResult _lastRaceAdditionalAwardResult;
    private Prize _specialPrize;

    /// <summary>
    /// A new instance starts with every flag false. Code in this class only ever sets flags to true
    /// and never clears them, so unsetting a field means writing false through __isset directly.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool raceAwardIncludingBonusResult;
      public bool raceBonusAward;
      public bool lastRaceAdditionalAwardResult;
      public bool specialPrize;
    }

    public RaceAwardResult() {
    }

    public PrizeAwardResult RaceAwardIncludingBonusResult
    {
      get
      {
        return _raceAwardIncludingBonusResult;
      }
      set
      {
        // The flag is raised even when value is null. Write and ToString then still skip the
        // field, but Equals treats it as present and compares it as null.
        __isset.raceAwardIncludingBonusResult = true;
        this._raceAwardIncludingBonusResult = value;
      }
    }

    public BonusAward RaceBonusAward
    {
      get
      {
        return _raceBonusAward;
      }
      set
      {
        __isset.raceBonusAward = true;
        this._raceBonusAward = value;
      }
    }

    public PrizeAwardResult LastRaceAdditionalAwardResult
    {
      get
      {
        return _lastRaceAdditionalAwardResult;
      }
      set
      {
        __isset.lastRaceAdditionalAwardResult = true;
        this._lastRaceAdditionalAwardResult = value;
      }
    }

    public Prize SpecialPrize
    {
      get
      {
        return _specialPrize;
      }
      set
      {
        __isset.specialPrize = true;
        this._specialPrize = value;
      }
    }

    /// <summary>
    /// Because this is a public struct field, callers can change flags in place, for example
    /// __isset.specialPrize = false. Copying __isset into a local gives a separate copy, and
    /// changes to that copy do not reach this object.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads field headers until a Stop field arrives. A known ID of type Struct creates a fresh
    /// nested object through the setter, which turns its flag on. A known ID of any other type, or
    /// an unknown ID, is passed to TProtocolUtil.Skip so the stream stays aligned for the next
    /// header. Fields absent from the input keep whatever values and flags this instance already
    /// had.
    /// </summary>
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
              RaceAwardIncludingBonusResult = new PrizeAwardResult();
              RaceAwardIncludingBonusResult.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Cases are matched by ID, so listing them as 1, 3, 2, 4 has no effect. The order of
          // fields on the wire decides which one is read first.
          case 3:
            if (field.Type == TType.Struct) {
              RaceBonusAward = new BonusAward();
              RaceBonusAward.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              LastRaceAdditionalAwardResult = new PrizeAwardResult();
              LastRaceAdditionalAwardResult.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              SpecialPrize = new Prize();
              SpecialPrize.Read(iprot);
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
    /// One TField is reused for every header, with Name, Type and ID overwritten before each
    /// WriteFieldBegin. Fields go out in ID order 1, 2, 3, 4. WriteFieldStop closes the list so a
    /// reader's loop ends.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaceAwardResult");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (RaceAwardIncludingBonusResult != null && __isset.raceAwardIncludingBonusResult) {
        field.Name = "raceAwardIncludingBonusResult";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        RaceAwardIncludingBonusResult.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LastRaceAdditionalAwardResult != null && __isset.lastRaceAdditionalAwardResult) {
        field.Name = "lastRaceAdditionalAwardResult";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        LastRaceAdditionalAwardResult.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RaceBonusAward != null && __isset.raceBonusAward) {
        field.Name = "raceBonusAward";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        RaceBonusAward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (SpecialPrize != null && __isset.specialPrize) {
        field.Name = "specialPrize";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        SpecialPrize.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Two instances match when every flag pair agrees and, for each flagged field, the values
    /// compare equal through Object.Equals, which also counts two nulls as equal. The value of an
    /// unflagged field is ignored, so data left under a cleared flag does not affect equality.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as RaceAwardResult;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.raceAwardIncludingBonusResult == other.__isset.raceAwardIncludingBonusResult) && ((!__isset.raceAwardIncludingBonusResult) || (System.Object.Equals(RaceAwardIncludingBonusResult, other.RaceAwardIncludingBonusResult))))
        && ((__isset.raceBonusAward == other.__isset.raceBonusAward) && ((!__isset.raceBonusAward) || (System.Object.Equals(RaceBonusAward, other.RaceBonusAward))))
        && ((__isset.lastRaceAdditionalAwardResult == other.__isset.lastRaceAdditionalAwardResult) && ((!__isset.lastRaceAdditionalAwardResult) || (System.Object.Equals(LastRaceAdditionalAwardResult, other.LastRaceAdditionalAwardResult))))
        && ((__isset.specialPrize == other.__isset.specialPrize) && ((!__isset.specialPrize) || (System.Object.Equals(SpecialPrize, other.SpecialPrize))));
    }

    /// <summary>
    /// Folds the fields in a fixed order as hash = hash * 397 ^ fieldHash, where an unflagged or
    /// null field contributes 0. The unchecked block lets the multiplication wrap instead of
    /// throwing on overflow. With nothing flagged the result is 0. With only SpecialPrize flagged
    /// and hashing to 5, the first three steps leave 0 and the last gives 0 * 397 ^ 5 = 5.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.raceAwardIncludingBonusResult || RaceAwardIncludingBonusResult == null ? 0 : (RaceAwardIncludingBonusResult.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.raceBonusAward || RaceBonusAward == null ? 0 : (RaceBonusAward.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.lastRaceAdditionalAwardResult || LastRaceAdditionalAwardResult == null ? 0 : (LastRaceAdditionalAwardResult.GetHashCode()));
        hashcode = (hashcode * 397) ^ (!__isset.specialPrize || SpecialPrize == null ? 0 : (SpecialPrize.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only fields that are flagged and non-null, in property order rather than wire ID
    /// order. __first keeps the comma separator between entries only, so an instance with nothing
    /// set prints RaceAwardResult().
    /// </summary>
    public override string ToString() {
      var __sb = new TStringBuilder("RaceAwardResult(");
      bool __first = true;
      if (RaceAwardIncludingBonusResult != null && __isset.raceAwardIncludingBonusResult) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceAwardIncludingBonusResult: ");
        __sb.Append(RaceAwardIncludingBonusResult== null ? "<null>" : RaceAwardIncludingBonusResult.ToString());
      }
      if (RaceBonusAward != null && __isset.raceBonusAward) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RaceBonusAward: ");
        __sb.Append(RaceBonusAward== null ? "<null>" : RaceBonusAward.ToString());
      }
      if (LastRaceAdditionalAwardResult != null && __isset.lastRaceAdditionalAwardResult) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LastRaceAdditionalAwardResult: ");
        __sb.Append(LastRaceAdditionalAwardResult== null ? "<null>" : LastRaceAdditionalAwardResult.ToString());
      }
      if (SpecialPrize != null && __isset.specialPrize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpecialPrize: ");
        __sb.Append(SpecialPrize== null ? "<null>" : SpecialPrize.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
