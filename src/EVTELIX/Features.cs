/*
 * Keeps three per-profile on/off flags as PrefVar entries whose keys end with the profile id, so
 * each profile has its own values.
 */
using UnityEngine;

namespace EVTELIX
{
	public class Features
	{
		PlayerPrefVariables.PrefVar thumzupHelpEnabled;
		PlayerPrefVariables.PrefVar customPartsViewShown;
		PlayerPrefVariables.PrefVar customPartsButtonShown;

		/// <summary>
		/// Profile 42 gives the key "thumzupHelpEnabled42"; the help flag is built with true, the
		/// other two with false.
		/// </summary>
		public Features(long profileId)
		{
			thumzupHelpEnabled = new PlayerPrefVariables.PrefVar("thumzupHelpEnabled"+profileId, true);
			customPartsViewShown = new PlayerPrefVariables.PrefVar("customPartsViewShown"+profileId, false);
			customPartsButtonShown = new PlayerPrefVariables.PrefVar("customPartsButtonShown"+profileId, false);
		}

		public bool ThumzupHelpEnabled
		{
			get { return thumzupHelpEnabled.Bool; } 
			set { thumzupHelpEnabled.Bool = value; }
		}

		public bool CustomPartsViewShown
		{
			get { return customPartsViewShown.Bool; } 
			set { customPartsViewShown.Bool = value; }
		}

		public bool CustomPartsButtonShown
		{
			get { return customPartsButtonShown.Bool; } 
			set { customPartsButtonShown.Bool = value; }
		}

		/// <summary>
		/// PlayerPrefs.Save writes every modified PlayerPrefs entry to disk, not just these flags.
		/// </summary>
		public void Save()
		{
			PlayerPrefs.Save();
		}
	}
}
