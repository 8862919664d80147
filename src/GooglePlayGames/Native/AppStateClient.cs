using UnityEngine;

namespace GooglePlayGames.Native
{
	/// <summary>
	/// Loads and writes saved-state slots, reporting each result through the listener.
	/// </summary>
	interface AppStateClient
	{
		void LoadState(int slot, BasicApi.OnStateLoadedListener listener);
		void UpdateState(int slot, byte[] data, BasicApi.OnStateLoadedListener listener);
	}
}
