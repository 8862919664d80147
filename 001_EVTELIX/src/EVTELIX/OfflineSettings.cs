namespace EVTELIX
{
	/// <summary>
	/// Settings of the offline mode, where the game itself answers for the server.
	/// </summary>
	public class OfflineSettings : Settings
	{
		public OfflineSettings()
		{
		}

		/// <summary>
		/// Takes over the stored profiles, the current one and the loader of other settings.
		/// </summary>
		public OfflineSettings(Settings settings)
		{
			Loader = settings.Loader;
			foreach (Profile p in settings.Profiles)
				Profile = p;
			Profile = settings.Profile;
			prices.Clear();
			if (settings is OfflineSettings)
				foreach (var entry in ((OfflineSettings)settings).prices)
					prices[entry.Key] = entry.Value;
		}
	}
}
