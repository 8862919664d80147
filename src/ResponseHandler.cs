using EVTELIX;

/// <summary>
/// Applies what a response carries to the player's profile and tells the game about it.
/// </summary>
public class ResponseHandler
{
	[Inject]
	private Settings settings;

	[Inject]
	private ApplicationEventDispatcher eventDispatcher;

	/// <summary>
	/// Merges the changed profile fields into settings.Profile, then fires the profile update
	/// and after-update events in that order.
	/// </summary>
	public void Profile(EVTELIX.Network.Thrift.Model.Profile updatedProfile)
	{
		var profile = settings.Profile;
		profile.Update(updatedProfile);
		eventDispatcher.FireOnProfileUpdate(profile, updatedProfile);
		eventDispatcher.FireOnProfileAfterUpdate(profile);
	}
}
