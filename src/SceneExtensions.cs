/*
 * Answers questions about the active Unity scene by comparing its name with SceneName enum names
 * or with prefixes, and builds race scene names. Each check reads the active scene on every call.
 */
using UnityEngine.SceneManagement;
using EVTELIX.Network.Thrift.Model;

public static class SceneExtensions{

	public static string CurrentSceneName{
		get{
			return SceneManager.GetActiveScene().name;
		}
	}

	/// <summary>
	/// Removes every occurrence of Race, Work, Day and Night anywhere in the name. For example,
	/// "RaceCityNight" becomes "City".
	/// </summary>
	public static string CurrentRaceSceneName{
		get {
			string sceneName = SceneManager.GetActiveScene().name.Replace("Race", string.Empty)
			                               .Replace("Work", string.Empty).Replace("Day", string.Empty)
			                               .Replace("Night", string.Empty);
			return sceneName;
		}
	}

	public static bool CurrentSceneIs(SceneName sceneName){
		return CurrentSceneName == sceneName.ToString();
	}

	public static bool IsCurrentSceneStartsWith(string with){
		return CurrentSceneName.StartsWith(with);
	}

	public static bool IsLobbyScene(){
		return CurrentSceneIs(SceneName.Lobby);
	}

	public static bool IsRaceScene(){
		return IsCurrentSceneStartsWith("Race");
	}

	public static bool IsRaceNight(){
		return IsCurrentSceneStartsWith("Race") && CurrentSceneName.Contains("Night");
	}

	public static bool IsAugmentedRealityScene(){
		return CurrentSceneIs(SceneName.AugmentedReality);
	}

	/// <summary>
	/// Produces names that match the prefix IsRaceScene checks: "Race" followed by the track enum's
	/// name.
	/// </summary>
	public static string GetRaceSceneName(RaceTrack raceTrack){
		return "Race" + raceTrack;
	}
}
