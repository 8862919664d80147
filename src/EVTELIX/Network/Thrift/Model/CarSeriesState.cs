/*
 * Holds six optional values for a car series state and moves them to and from a Thrift protocol
 * stream. Each property setter raises a matching flag in __isset, and those flags decide what
 * Write emits, what Equals compares, what GetHashCode mixes in and what ToString prints. Read
 * walks incoming fields until the stop marker and assigns through the setters, so every field it
 * accepts is also marked present. Nested CarDetails and OpponentGame values are handled by their
 * own Read and Write. Wire IDs run 1 to 5 and then 7; an ID of 6 falls to the default branch and
 * is skipped.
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
  public class CarSeriesState : TBase
  {
    private string _token;
    private CarDetails _playerCarDetails;
    private OpponentGame _opponentGame;
    private long _timeCreatedInMillis;
    private int _carSeriesSetId;

    /// <summary>
    /// Presence flags, one per property, all false on a new instance, so a fresh object writes no
    /// fields. Because this is a public field, a caller can clear a flag to drop a value from
    /// Write, Equals and ToString without touching the stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool token;
      public bool playerCarDetails;
      public bool opponentGame;
      public bool timeCreatedInMillis;
      public bool carSeriesSetId;
      public bool carSeriesId;
    }

    public CarSeriesState() {
    }

    public string Token
    {
      get
      {
        return _token;
      }
      // Assigning null still marks the token present. Write and ToString skip it because they also
      // test for null, but Equals treats it as different from an instance whose token was never
      // set.
      set
      {
        __isset.token = true;
        this._token = value;
      }
    }

    public CarDetails PlayerCarDetails
    {
      get
      {
        return _playerCarDetails;
      }
      set
      {
        __isset.playerCarDetails = true;
        this._playerCarDetails = value;
      }
    }

    public OpponentGame OpponentGame
    {
      get
      {
        return _opponentGame;
      }
      set
      {
        __isset.opponentGame = true;
        this._opponentGame = value;
      }
    }

    public long TimeCreatedInMillis
    {
      get
      {
        return _timeCreatedInMillis;
      }
      set
      {
        __isset.timeCreatedInMillis = true;
        this._timeCreatedInMillis = value;
      }
    }

    public int CarSeriesSetId
    {
      get
      {
        return _carSeriesSetId;
      }
      set
      {
        __isset.carSeriesSetId = true;
        this._carSeriesSetId = value;
      }
    }

    private int _carSeriesId;
    public int CarSeriesId
    {
      get
      {
        return _carSeriesId;
      }
      set
      {
        __isset.carSeriesId = true;
        this._carSeriesId = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order. A known ID with an unexpected wire type, or any unknown ID,
    /// is skipped so the stream stays aligned for the next field. Nothing is cleared first, so a
    /// field absent from the message keeps whatever this instance held before.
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
            if (field.Type == TType.String) {
              Token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // The new CarDetails is assigned before its Read consumes the nested struct, so the
              // flag is already set even if that nested read throws partway.
              PlayerCarDetails = new CarDetails();
              PlayerCarDetails.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              OpponentGame = new OpponentGame();
              OpponentGame.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              TimeCreatedInMillis = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              CarSeriesSetId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              CarSeriesId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, skipped ones included, so begin and end calls stay paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits set fields in ascending ID order and ends with the stop marker that Read's loop waits
    /// for. The one TField is reused, with its name, type and ID overwritten before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CarSeriesState");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Reference fields need both the flag and a non-null value. A null assigned through the
      // property is left out, so after a round trip through Read that flag comes back false.
      if (Token != null && __isset.token) {
        field.Name = "token";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        field.Name = "playerCarDetails";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        PlayerCarDetails.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentGame != null && __isset.opponentGame) {
        field.Name = "opponentGame";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        OpponentGame.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Value fields depend only on the flag, so a set zero is still written and read back as
      // present.
      if (__isset.timeCreatedInMillis) {
        field.Name = "timeCreatedInMillis";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TimeCreatedInMillis);
        oprot.WriteFieldEnd();
      }
      if (__isset.carSeriesSetId) {
        field.Name = "carSeriesSetId";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarSeriesSetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.carSeriesId) {
        field.Name = "carSeriesId";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarSeriesId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Each field must have the same presence flag on both sides and, where set, equal values;
    /// values behind a false flag are ignored. Example: two instances with only CarSeriesId 7 set
    /// are equal, but if one also has Token set to null the flags differ and the result is false.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as CarSeriesState;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.token == other.__isset.token) && ((!__isset.token) || (System.Object.Equals(Token, other.Token))))
        && ((__isset.playerCarDetails == other.__isset.playerCarDetails) && ((!__isset.playerCarDetails) || (System.Object.Equals(PlayerCarDetails, other.PlayerCarDetails))))
        && ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))))
        && ((__isset.timeCreatedInMillis == other.__isset.timeCreatedInMillis) && ((!__isset.timeCreatedInMillis) || (System.Object.Equals(TimeCreatedInMillis, other.TimeCreatedInMillis))))
        && ((__isset.carSeriesSetId == other.__isset.carSeriesSetId) && ((!__isset.carSeriesSetId) || (System.Object.Equals(CarSeriesSetId, other.CarSeriesSetId))))
        && ((__isset.carSeriesId == other.__isset.carSeriesId) && ((!__isset.carSeriesId) || (System.Object.Equals(CarSeriesId, other.CarSeriesId))));
    }

    /// <summary>
    /// Folds fields in order as hash = hash * 397 XOR fieldHash, with unset or null fields adding 0
    /// and overflow wrapping. Example with only CarSeriesSetId 5 set: the first four steps leave 0,
    /// the fifth gives 5, and the last gives 5 * 397 = 1985.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ ((!__isset.token || Token == null) ? 0 : (Token.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.playerCarDetails || PlayerCarDetails == null) ? 0 : (PlayerCarDetails.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.opponentGame || OpponentGame == null) ? 0 : (OpponentGame.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.timeCreatedInMillis) ? 0 : (TimeCreatedInMillis.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.carSeriesSetId) ? 0 : (CarSeriesSetId.GetHashCode()));
        hashcode = (hashcode * 397) ^ ((!__isset.carSeriesId) ? 0 : (CarSeriesId.GetHashCode()));
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only present fields, comma-separated in ID order. With none set the result is
    /// "CarSeriesState()"; with CarSeriesSetId 5 and CarSeriesId 7 it is
    /// "CarSeriesState(CarSeriesSetId: 5, CarSeriesId: 7)".
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("CarSeriesState(");
      bool __first = true;
      if (Token != null && __isset.token) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Token: ");
        __sb.Append(Token);
      }
      if (PlayerCarDetails != null && __isset.playerCarDetails) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerCarDetails: ");
        __sb.Append(PlayerCarDetails== null ? "<null>" : PlayerCarDetails.ToString());
      }
      if (OpponentGame != null && __isset.opponentGame) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentGame: ");
        __sb.Append(OpponentGame== null ? "<null>" : OpponentGame.ToString());
      }
      if (__isset.timeCreatedInMillis) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TimeCreatedInMillis: ");
        __sb.Append(TimeCreatedInMillis);
      }
      if (__isset.carSeriesSetId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarSeriesSetId: ");
        __sb.Append(CarSeriesSetId);
      }
      if (__isset.carSeriesId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CarSeriesId: ");
        __sb.Append(CarSeriesId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
