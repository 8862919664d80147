/*
 * Holds a player's car class, league, level and rank scores as read-only fields, with a score
 * label built once at construction.
 */
using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

namespace EVTELIX
{
	/// <summary>
	/// A wrapper around data that can be used to display a players competitive rank.
	/// </summary>
	public class UserRankData
	{
		public readonly CarClassLevel CarClassLevel;
		public readonly PlayerLeague League;
		public readonly PlayerLeagueLevel Level;
		public readonly int CurrentRankScore;
		public readonly int PassedRankScore;
		public readonly int NextRankScore;
		public readonly string RankString;

		public UserRankData (CarClassLevel carClassLevel, PlayerLeague league, PlayerLeagueLevel level, int current, int passed, int next)
		{
			CarClassLevel = carClassLevel;
			League = league;
			Level = level;

			CurrentRankScore = current;
			PassedRankScore = passed;
			NextRankScore = next;

			// Current 1200 and next 1500 give "1200/1500"; the passed score is not shown.
			RankString = CurrentRankScore.ToString () + "/" + NextRankScore.ToString ();
		}
			
		public bool Equals (UserRankData other)
		{
			// Only league and level are compared; car class and scores are ignored.
			return other != null && League.Equals (other.League) && Level.Equals (other.Level);
		}
	}
}
