using UnityEngine;

/// <summary>
/// Flags kept in the player preferences, each under its own key.
/// </summary>
public static class PlayerPrefVariables
{
	/// <summary>
	/// One flag: read from the preferences, or its default while it was never set.
	/// </summary>
	public class PrefVar
	{
		private readonly string key;
		private readonly bool defaultValue;

		public PrefVar(string key, bool defaultValue)
		{
			this.key = key;
			this.defaultValue = defaultValue;
		}

		public bool Bool
		{
			get { return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0; }
			set { PlayerPrefs.SetInt(key, value ? 1 : 0); }
		}
	}
}
