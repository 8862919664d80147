using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  /// <summary>
  /// Structure for a Rating Ladder Opponent view
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RatingLadderOpponent : TBase
  {
    private ShortOpponentGame _opponentGame;
    private LeaderboardEntry _playerLeaderboardEntry;
    private LeaderboardEntry _opponentLeaderboardEntry;

    /// <summary>
    /// A Short Opponent Game
    /// </summary>
    public ShortOpponentGame OpponentGame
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

    /// <summary>
    /// Current player's LeaderboardEntry
    /// </summary>
    public LeaderboardEntry PlayerLeaderboardEntry
    {
      get
      {
        return _playerLeaderboardEntry;
      }
      set
      {
        __isset.playerLeaderboardEntry = true;
        this._playerLeaderboardEntry = value;
      }
    }

    /// <summary>
    /// Opponent's LeaderboardEntry
    /// </summary>
    public LeaderboardEntry OpponentLeaderboardEntry
    {
      get
      {
        return _opponentLeaderboardEntry;
      }
      set
      {
        __isset.opponentLeaderboardEntry = true;
        this._opponentLeaderboardEntry = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool opponentGame;
      public bool playerLeaderboardEntry;
      public bool opponentLeaderboardEntry;
    }

    public RatingLadderOpponent() {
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
              OpponentGame = new ShortOpponentGame();
              OpponentGame.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              PlayerLeaderboardEntry = new LeaderboardEntry();
              PlayerLeaderboardEntry.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              OpponentLeaderboardEntry = new LeaderboardEntry();
              OpponentLeaderboardEntry.Read(iprot);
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
      TStruct struc = new TStruct("RatingLadderOpponent");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (OpponentGame != null && __isset.opponentGame) {
        field.Name = "opponentGame";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        OpponentGame.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerLeaderboardEntry != null && __isset.playerLeaderboardEntry) {
        field.Name = "playerLeaderboardEntry";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        PlayerLeaderboardEntry.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OpponentLeaderboardEntry != null && __isset.opponentLeaderboardEntry) {
        field.Name = "opponentLeaderboardEntry";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        OpponentLeaderboardEntry.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as RatingLadderOpponent;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.opponentGame == other.__isset.opponentGame) && ((!__isset.opponentGame) || (System.Object.Equals(OpponentGame, other.OpponentGame))))
        && ((__isset.playerLeaderboardEntry == other.__isset.playerLeaderboardEntry) && ((!__isset.playerLeaderboardEntry) || (System.Object.Equals(PlayerLeaderboardEntry, other.PlayerLeaderboardEntry))))
        && ((__isset.opponentLeaderboardEntry == other.__isset.opponentLeaderboardEntry) && ((!__isset.opponentLeaderboardEntry) || (System.Object.Equals(OpponentLeaderboardEntry, other.OpponentLeaderboardEntry))));
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (!__isset.opponentGame || OpponentGame == null ? 0 :  OpponentGame.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.playerLeaderboardEntry || PlayerLeaderboardEntry == null ? 0 :  PlayerLeaderboardEntry.GetHashCode());
        hashcode = (hashcode * 397) ^ (!__isset.opponentLeaderboardEntry || OpponentLeaderboardEntry == null ? 0 :  OpponentLeaderboardEntry.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RatingLadderOpponent(");
      bool __first = true;
      if (OpponentGame != null && __isset.opponentGame) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentGame: ");
        __sb.Append(OpponentGame== null ? "<null>" : OpponentGame.ToString());
      }
      if (PlayerLeaderboardEntry != null && __isset.playerLeaderboardEntry) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PlayerLeaderboardEntry: ");
        __sb.Append(PlayerLeaderboardEntry== null ? "<null>" : PlayerLeaderboardEntry.ToString());
      }
      if (OpponentLeaderboardEntry != null && __isset.opponentLeaderboardEntry) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("OpponentLeaderboardEntry: ");
        __sb.Append(OpponentLeaderboardEntry== null ? "<null>" : OpponentLeaderboardEntry.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
