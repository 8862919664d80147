/*
 * Turns race-preparation responses and game events into indented multiline debug text, and
 * re-indents bracketed request or response strings. Each method empties its own static
 * StringBuilder, appends to it and returns a copy of it, so one call's result survives the next
 * call. The game event dump embeds the response dump for a valid prepare response, and
 * FormatRequestOrResponse hands the text to RequestsResponsesFormatter, which walks it one
 * character at a time while tracking a bracket depth.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Facebook.Unity;
using EVTELIX;
using EVTELIX.Network.Thrift;
using EVTELIX.Network.Thrift.Model;
using Tapjoy;
using Debug = UnityEngine.Debug;

public static class LoggingExtensions
{
	/// <summary>
	/// One builder is reused by every call to avoid allocations. ToString copies the result out,
	/// but calls must stay on one thread.
	/// </summary>
	static StringBuilder sb1;

	public static string Dump(this RacePrepareResponse responseV2, int tabCount = 0)
	{
		// The builder is created on first use and then kept, so later calls reuse its buffer.
		if (sb1 == null)
			sb1 = new StringBuilder();

		// Empties whatever the previous call left. Without this, each dump would also contain
		// every earlier one.
		if (sb1.Length > 0)
			sb1.Remove(0, sb1.Length);

		// Adds four spaces per tabCount level; fields get three more.
		var TABS = string.Empty;
		for (int i = 0; i < tabCount; i++)
			TABS += "    ";

		// The null case still gets the indent, so at tabCount 1 it prints "
		// RacePrepareResponse(NULL)".
		sb1.Append(TABS);
		if (responseV2 == null)
		{
			sb1.Append("RacePrepareResponse(NULL)");
			return sb1.ToString();
		}

		sb1.AppendLine("RacePrepareResponse(");

		// Only fields flagged in __isset are printed, so an unset field is left out rather than
		// shown with a default value. At tabCount 1 each field line starts with seven spaces.
		if (responseV2.__isset.error)
		{
			sb1.Append(TABS);
			sb1.Append("   Error: ");
			sb1.AppendLine(responseV2.Error.ToString());
		}

		if (responseV2.__isset.syncDetails)
		{
			sb1.Append(TABS);
			sb1.Append("   SyncDetails: ");
			sb1.AppendLine(responseV2.SyncDetails.ToString());
		}

		if (responseV2.__isset.eventRestrictionCheckError)
		{
			sb1.Append(TABS);
			sb1.Append("   EventRestrictionCheckError: ");
			sb1.AppendLine(responseV2.EventRestrictionCheckError.ToString());
		}

		if (responseV2.__isset.playerLeaderboardEntry)
		{
			sb1.Append(TABS);
			sb1.Append("   PlayerLeaderboardEntry: ");
			sb1.AppendLine(responseV2.PlayerLeaderboardEntry.ToString());
		}
		
		if (responseV2.__isset.opponentLeaderboardEntry)
		{
			sb1.Append(TABS);
			sb1.Append("   OpponentLeaderboardEntry: ");
			sb1.AppendLine(responseV2.OpponentLeaderboardEntry.ToString());
		}

		if (responseV2.__isset.profile)
		{
			sb1.Append(TABS);
			sb1.Append("   Profile: ");
			sb1.AppendLine(responseV2.Profile.ToString());
		}

		if (responseV2.__isset.finalFundsAwardOnWin)
		{
			sb1.Append(TABS);
			sb1.Append("   FinalFundsAwardOnWin: ");
			sb1.AppendLine(responseV2.FinalFundsAwardOnWin.ToString());
		}

		if (responseV2.__isset.raceCacheSigned)
		{
			sb1.Append(TABS);
			sb1.Append("   RaceCacheSigned: ");
			sb1.AppendLine(responseV2.RaceCacheSigned.ToString());
		}

		if (responseV2.__isset.shortOpponentGames)
		{
			// Games are listed only when both the container and its list are set.
			if (responseV2.ShortOpponentGames.__isset.games)
			{
				sb1.Append(TABS);
				sb1.Append("   ShortOpponentGames(");
				// The "0" format prints the bare count, giving a header such as
				// "ShortOpponentGames(3):".
				sb1.Append(responseV2.ShortOpponentGames.Games.Count.ToString("0"));
				sb1.AppendLine("):");
				sb1.Append(TABS);
				sb1.AppendLine("   {");


				for (int i = 0; i < responseV2.ShortOpponentGames.Games.Count; i++)
				{
					// Each game prints its zero-based index, and bools appear as True or False,
					// e.g. "[0]: { Used: True, Win: False, Distance: ...".
					var game = responseV2.ShortOpponentGames.Games[i];
					sb1.Append(TABS);
					sb1.Append("       [");
					sb1.Append(i);
					sb1.Append("]: { Used: ");
					sb1.Append(game.Used);
					// Win is printed only for used games.
					if (game.Used)
					{
						sb1.Append(", Win: ");
						sb1.Append(game.Win);
					}
					sb1.Append(", Distance: ");
					sb1.Append(game.Distance);
					sb1.Append(", WithTrafficLight: ");
					sb1.Append(game.WithTrafficLight);
					sb1.Append(", Underground: ");
					sb1.Append(game.Underground);
					
					sb1.Append(", Opponent: ");
					sb1.Append(game.Opponent);
					sb1.Append(", ShortOpponentCar: ");
					sb1.Append(game.OpponentCar);

					sb1.AppendLine(" }");
				}

				sb1.Append(TABS);
				sb1.AppendLine("   }");
			}			
		}

		sb1.Append(TABS);
		// No newline follows the closing bracket, so the caller decides what comes next; the game
		// event dump adds one with AppendLine.
		sb1.Append(")");

		return sb1.ToString();
	}

	static StringBuilder sb2;

	/// <summary>
	/// Unlike the response dump, this one takes no indent level, and its field lines always start
	/// with three spaces. A non-null event opens with a header such as
	/// "GameEvent&lt;TYPE&gt;[id](".
	/// </summary>
	public static string Dump(this GameEvent gameEvent)
	{
		if (sb2 == null)
			sb2 = new StringBuilder();

		if (sb2.Length > 0)
			sb2.Remove(0, sb2.Length);

		// A null event gives "GameEvent(NULL)" without touching any of its properties.
		if (gameEvent == null)
		{
			sb2.Append("GameEvent(NULL)");
			return sb2.ToString();
		}

		sb2.Append("GameEvent<");
		sb2.Append(gameEvent.Type);
		sb2.Append(">[");
		sb2.Append(gameEvent.Id);
		sb2.AppendLine("](");

		sb2.Append("   Name: ");
		sb2.AppendLine(gameEvent.Name);
		sb2.Append("   State: ");
		sb2.AppendLine(gameEvent.State.ToString());
		sb2.Append("   Race: ");
		sb2.AppendLine(gameEvent.Race.ToString("0"));
		sb2.Append("   RaceCount: ");
		sb2.AppendLine(gameEvent.RaceCount.ToString("0"));
		sb2.Append("   Race/Count: ");
		sb2.AppendLine(gameEvent.RaceCountString);
		sb2.Append("   WinsCount: ");
		sb2.AppendLine(gameEvent.WinsCount.ToString("0"));
		sb2.Append("   RestRacesCount: ");
		sb2.AppendLine(gameEvent.RestRacesCount.ToString("0"));
		sb2.AppendLine("   ... ");

		// The team block is printed only for TEAM_TOURNAMENT events, so other types skip the
		// Settings lookup.
		if (gameEvent.Type == EventType.TEAM_TOURNAMENT)
		{
			// Requires Settings to be registered with DependencyInjector.
			var settings = DependencyInjector.Resolve<Settings>();
			
			var restWinsCount = gameEvent.GetRestWinsCount(settings);
			sb2.Append("   TeamEvent.RestWinsCount: ");
			sb2.AppendLine(restWinsCount.ToString());

			sb2.Append("   TeamEventStartTime: ");
			sb2.AppendLine(gameEvent.TeamEventInfo.NextDayStartTime.ToString());
			sb2.Append("   TeamEventCurrentDay: ");
			sb2.AppendLine(gameEvent.TeamEventCurrentDay.ToString());

			sb2.Append("   TeamEventRestrictions: ");
			sb2.AppendLine(gameEvent.TeamEventRestrictions != null ? gameEvent.TeamEventRestrictions.ToString() : "NULL");

			var requiredClasses = gameEvent.TeamEventRequireClasses;
			sb2.Append("   TeamEventRequireClass: ");
			sb2.AppendLine(requiredClasses != null ? requiredClasses.ToArray().ToString() : "NULL");

			sb2.Append("   TeamEventRequireCarId: ");
			sb2.AppendLine(gameEvent.TeamEventRequireCarId.ToString("0"));

			sb2.Append("   TeamEventTeamsRegistered: ");
			sb2.AppendLine(gameEvent.TeamEventTeamsRegistered.ToString());

			sb2.Append("   TeamEventUsersRegistered: ");
			sb2.AppendLine(gameEvent.TeamEventUsersRegistered.ToString());

			sb2.Append("   TeamEventMembersRegistered: ");
			sb2.AppendLine(gameEvent.TeamEventMembersRegistered.ToString());

			sb2.Append("   CollectedTeamPoints: ");
			sb2.AppendLine(gameEvent.CollectedTeamPoints.ToString("0"));

			sb2.AppendLine("   ... ");
		}

		sb2.Append("   Have PrepareResponse: ");
		sb2.AppendLine((gameEvent.RacePrepareResponse != null).ToString());
		sb2.Append("   Is PrepareResponse valid: ");
		sb2.AppendLine(gameEvent.IsRacePrepareResponseValid().ToString());
		// The validity check runs a second time here to choose the branch. A valid response is
		// dumped in full; otherwise only the reason text from GetPrepareValidnessLogString is
		// printed.
		if (gameEvent.IsRacePrepareResponseValid())
		{
			sb2.AppendLine("   PrepareResponse:");
			// The nested dump uses sb1, a different builder from sb2, so it does not clear the
			// text built so far here.
			sb2.AppendLine(gameEvent.RacePrepareResponse.Dump(tabCount: 1));
		}
		else
		{
			sb2.Append("   Prepare validness: ");
			sb2.AppendLine(gameEvent.GetPrepareValidnessLogString());
		}

		sb2.Append("   Have StartResponse: ");
		sb2.AppendLine((gameEvent.RaceStartResponse != null).ToString());
		sb2.Append("   Have EndResponse: ");
		sb2.AppendLine((gameEvent.RaceEndResponse != null).ToString());
		// Like the response dump, the closing bracket has no newline after it.
		sb2.Append(")");

		return sb2.ToString();
	}

	public static string FormatRequestOrResponse(this string input)
	{
		// The formatted text ends with the input's last kept character, so a newline is added
		// after it.
		return RequestsResponsesFormatter.FormatRequestOrResponse(input) + "\n";
	}
}

/// <summary>
/// Pretty-prints bracketed text. An opening bracket or a comma starts a new line, indented four
/// spaces per open level. A closing bracket goes on its own line one level out, and spaces after
/// any of these are dropped. "A(b, c)" becomes "A(", "    b,", "    c", ")". Brackets inside quoted
/// values are treated the same way.
/// </summary>
static class RequestsResponsesFormatter
{
	const string INDENT_STRING = "    ";

	/// <summary>
	/// This is a shared builder cleared on each call, so it follows the same single-thread rule as
	/// the dump builders.
	/// </summary>
	static StringBuilder sb;

	public static string FormatRequestOrResponse(string input)
	{
		if (sb == null)
			sb = new StringBuilder();

		if (sb.Length > 0)
			sb.Remove(0, sb.Length);

		int indentLevel = 0;
		// This starts true, so spaces before the first character are dropped.
		bool skipSpaces = true;

		// Null or empty input gives an empty string.
		if (!string.IsNullOrEmpty(input))
		{
			for (int i = 0; i < input.Length; i++)
			{
				char symb = input[i];
				if (skipSpaces)
				{
					// Only the space character is skipped. Tabs and line breaks go through the
					// default case unchanged.
					if (symb.Equals(' '))
						continue;
					skipSpaces = false;
				}

				switch (symb)
				{
					case '(':
					case '[':
						// The level is raised before the indent, so the contents sit one level
						// deeper: "A(b" becomes "A(", then "    b".
						indentLevel++;
						sb.Append(symb);
						sb.AppendLine();
						sb.AppendCount(INDENT_STRING, indentLevel);
						skipSpaces = true;
						break;

					// A comma breaks the line but keeps the current level, so sibling values line
					// up.
					case ',':
						sb.Append(symb);
						sb.AppendLine();
						sb.AppendCount(INDENT_STRING, indentLevel);
						skipSpaces = true;
						break;

					case ')':
					case ']':
						// An extra closing bracket makes the level negative, and AppendCount then
						// adds no indent.
						indentLevel--;
						// The newline and the reduced indent go before the bracket, so it lines up
						// with the line that opened it.
						sb.AppendLine();
						sb.AppendCount(INDENT_STRING, indentLevel);
						sb.Append(symb);
						skipSpaces = true;
						break;

					default:
						// Every other character is copied as is, including quotes, so the
						// formatter does not track quoted spans.
						sb.Append(symb);
						break;
				}
			}


		}

		return sb.ToString();
	}

	static void AppendCount(this StringBuilder sb, string add, int count)
	{
		// A count of zero or less appends nothing.
		for (int i = 0; i < count; i++)
			sb.Append (add);
	}
}
