/*
 * Builds team chat entries that hold either a player message, a system ticker, or both, and turns
 * them into display text. The ticker-only path uses the ticker type to pick a localization key,
 * then fills that key's placeholders from numbered ticker slots. Entries sort by timestamp, with
 * ties broken by hash. They convert to and from TeamChatEntryData without losing either part.
 */
using EVTELIX.Client.Thrift.Model;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;
using UnityEngine;

namespace EVTELIX
{
  using Ticker = EVTELIX.Network.Thrift.Model.Ticker;

  public class TeamChatEntry : System.IComparable<TeamChatEntry>
  {
    /// <summary>
    /// Injected lazily by MessageText rather than by any constructor, so this can be null until
    /// system text is first requested.
    /// </summary>
    [Inject]
    private Settings settings;

    [Inject]
    private GameEventManager gameEventManager;

    public readonly Ticker Ticker;
    public readonly TeamChatMessage Message;

    /// <summary>
    /// Each constructor sets only the fields it receives; the others stay null, and the properties
    /// below branch on which ones are set.
    /// </summary>
    public TeamChatEntry(Ticker ticker)
    {
      Ticker = ticker;
    }

    public TeamChatEntry(TeamChatMessage message)
    {
      Message = message;
    }

    public TeamChatEntry(TeamChatEntryData teamChatEntryData)
    {
      Message = teamChatEntryData.Message;
      Ticker = teamChatEntryData.Ticker;
    }

    /// <summary>
    /// Entries with no message report user 0.
    /// </summary>
    public long UserId => Message != null ? Message.UserId : 0;
    /// <summary>
    /// An entry built from data that carries both a message and a ticker is not a system message.
    /// </summary>
    public bool IsSystemMessage => Ticker != null && Message == null;
    public bool HiddenProfile => Message != null && Message.HiddenProfile;
    /// <summary>
    /// When both parts are present, the ticker's creation time takes precedence over the message
    /// time.
    /// </summary>
    public int Timestamp => Ticker != null ? Ticker.TimeCreated : Message.Timestamp;
    /// <summary>
    /// System entries show a localized placeholder nick instead of a user name.
    /// </summary>
    public string Username => Message != null ? Message.Username : "sysmsgNick".Localize();

    public string MessageText
    {
      get
      {
        // Message text wins over the ticker whenever both are present, so the switch below runs
        // only for ticker-only entries.
        if (Message != null)
        {
          return Message.Message;
        }

        // A null settings field is used as the sign that injection has not run yet. It must run
        // before the event cases, which call gameEventManager.
        if (settings == null)
        {
          DependencyInjector.Inject(this);
        }

        switch (Ticker.Type)
        {
          case TickerType.TEAM_NOTIFICATION_PLAYER_JOIN:
            // For membership notices, ticker slot 2 supplies the player name that replaces
            // %playername% in the localized template.
            return "sysmsgPlayerJoined".Localize().Replace("%playername%", Ticker[2].Value_string);
          case TickerType.TEAM_NOTIFICATION_PLAYER_LEFT:
            return "sysmsgPlayerLeft".Localize().Replace("%playername%", Ticker[2].Value_string);
          case TickerType.TEAM_NOTIFICATION_PLAYER_EXPELLED:
            return "sysmsgPlayerKicked".Localize().Replace("%playername%", Ticker[2].Value_string);
          case TickerType.TEAM_NOTIFICATION_NEW_LEADER:
            return "sysmsgPlayerNewLeader".Localize().Replace("%playername%", Ticker[2].Value_string);
          case TickerType.TEAM_NOTIFICATION_BONUS_ACTIVATED:
            // The bonus is decoded from binary slot 3 here, but from slot 0 in the bonus-ended
            // case.
            var teamBonus1 = Serialization.ReadCompactThrift<TeamBonus>(Ticker[3].Value_binary);
            return "sysmsgBoosterActivated"
                    .Localize()
                    .Replace("%playername%", Ticker[2].Value_string)
                    .Replace("%boostername%", teamBonus1.Type.Localize());
          case TickerType.TEAM_NOTIFICATION_BONUS_ENDED:
            var teamBonus2 = Serialization.ReadCompactThrift<TeamBonus>(Ticker[0].Value_binary);
            return "sysmsgBoosterEnded"
                    .Localize()
                    .Replace("%boostername%", teamBonus2.Type.Localize());
          case TickerType.TEAM_NOTIFICATION_EVENT_STARTED:
            var restrictions1 = Serialization.ReadCompactThrift<TeamEventRestrictions>(Ticker[0].Value_binary);

            // A missing restriction is only logged, and the null value is still passed to
            // gameEventManager below. The same pattern repeats in the next two cases.
            if (restrictions1 == null)
            {
              UnityEngine.Debug.LogWarning("TeamChat: restrictions is NULL for ticker:\n" + Ticker.ToString().FormatRequestOrResponse());
            }

            // The event label has the form "name (classes)".
            var teamEventName = gameEventManager.GetTeamEventName(restrictions1) + " (" + gameEventManager.GetCarClasses(restrictions1) + ")";

            return "sysmsgTeamEventStarted"
              .Localize()
              .Replace("%eventname%", teamEventName)
              .Replace("%numplayers%", Ticker[1].Value_i32.ToString());

          case TickerType.TEAM_NOTIFICATION_EVENT_STAGE_ENDED:
            var restrictions2 = Serialization.ReadCompactThrift<TeamEventRestrictions>(Ticker[0].Value_binary);

            if (restrictions2 == null)
            {
              UnityEngine.Debug.LogWarning("TeamChat: restrictions is NULL for ticker:\n" + Ticker.ToString().FormatRequestOrResponse());
            }

            var teamEventNameWithCars = gameEventManager.GetTeamEventName(restrictions2) + " (" + gameEventManager.GetCarClasses(restrictions2) + ")";

            // Slot 2 chooses the template. If it is zero, the shorter "Zero" text is used and slot
            // 3 is never read.
            int numEventLoss = Ticker[2].Value_i32;

            if (numEventLoss == 0)
            {
              return "sysmsgTeamEventDayEndedZero"
                .Localize()
                .Replace("%eventname%", teamEventNameWithCars)
                .Replace("%eventday%", ("labelStage" + Ticker[1].Value_i32).Localize());
            }
            else
            {
              return "sysmsgTeamEventDayEnded"
                .Localize()
                .Replace("%eventname%", teamEventNameWithCars)
                .Replace("%eventday%", ("labelStage" + Ticker[1].Value_i32).Localize())
                .Replace("%numstarted%", numEventLoss.ToString())
                .Replace("%numplayers%", Ticker[3].Value_i32.ToString());
            }
          case TickerType.TEAM_NOTIFICATION_EVENT_ENDED:
            var restrictions3 = Serialization.ReadCompactThrift<TeamEventRestrictions>(Ticker[0].Value_binary);

            if (restrictions3 == null)
            {
              UnityEngine.Debug.LogWarning("TeamChat: restrictions is NULL for ticker:\n" + Ticker.ToString().FormatRequestOrResponse());
            }

            var teamEventNameWithCars2 = gameEventManager.GetTeamEventName(restrictions3) + " (" + gameEventManager.GetCarClasses(restrictions3) + ")";

            int totalPoints = Ticker[1].Value_i32;
            // A zero in slot 1 selects the short template. Otherwise, that same value fills
            // %teamrank%, slot 4 fills %playername% and slot 5 fills %numpts%.
            if (totalPoints == 0)
            {
              return "sysmsgTeamEventEndedZero"
                .Localize()
                .Replace("%eventname%", teamEventNameWithCars2);
            }
            else
            {
              return "sysmsgTeamEventEnded"
                .Localize()
                .Replace("%eventname%", teamEventNameWithCars2)
                .Replace("%teamrank%", totalPoints.ToString())
                .Replace("%playername%", Ticker[4].Value_string)
                .Replace("%numpts%", Ticker[5].Value_i32.ToString());
            }
          case TickerType.TEAM_NOTIFICATION_EVENT_PLAYER_STATUS:
            int playerPoints = Ticker[7].Value_i32;
            int eventDay = Ticker[4].Value_i32;
            int winCount = Ticker[5].Value_i32;
            int maxCount = Ticker[6].Value_i32;
            string playerName = Ticker[2].Value_string;
            bool stageWon = Ticker[8].Value_bool;
            bool eventCompleted = Ticker[9].Value_bool;

            string statusKey;
            // The "ideal" keys need both a full win count and a won stage. For example, winCount
            // 3, maxCount 3, stageWon true and eventCompleted false gives
            // "sysmsgPlayerIdealEventStage". winCount 2 with a lost stage gives
            // "sysmsgPlayerLostEventStage".
            if (winCount == maxCount && stageWon)
            {
              statusKey = eventCompleted ? "sysmsgPlayerIdealEvent" : "sysmsgPlayerIdealEventStage";
            }
            else
            {
              statusKey = stageWon ? "sysmsgPlayerWonEventStage" : "sysmsgPlayerLostEventStage";
            }

            return statusKey
              .Localize()
              .Replace("%playername%", playerName)
              .Replace("%eventday%", eventDay.ToString())
              .Replace("%numpts%", playerPoints.ToString())
              .Replace("%wincount%", winCount.ToString())
              .Replace("%maxcount%", maxCount.ToString());
        }

        // Ticker types not listed above produce an empty string.
        return string.Empty;
      }
    }

    /// <summary>
    /// Returns the same references passed in through the data constructor, so a round trip keeps
    /// both parts.
    /// </summary>
    public TeamChatEntryData GetThriftData()
    {
      return new TeamChatEntryData
      {
        Message = Message,
        Ticker = Ticker
      };
    }

    public int CompareTo(TeamChatEntry other)
    {
      // Ties on timestamp fall back to hash codes, so distinct entries posted in the same second
      // still get an order. Equal entries have equal hashes and therefore compare as 0.
      return Timestamp == other.Timestamp
                     ? GetHashCode().CompareTo(other.GetHashCode())
                     : Timestamp.CompareTo(other.Timestamp);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // The check requires an exact type match, so subclass instances are never equal to a
      // TeamChatEntry.
      if (obj.GetType() != typeof(TeamChatEntry))
      {
        return false;
      }

      var other = (TeamChatEntry)obj;
      return Equals(Ticker, other.Ticker) && Equals(Message, other.Message);
    }

    public override int GetHashCode()
    {
      // The two part hashes are combined with XOR; an entry with neither part hashes to 0.
      return (Ticker != null ? Ticker.GetHashCode() : 0) ^ (Message != null ? Message.GetHashCode() : 0);
    }
  }
}
