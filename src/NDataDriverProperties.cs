/// <summary>
/// One side of a race result, the player's or the opponent's: name, car and its picture, team or
/// clan logo, times and speeds as shown (already formatted), car rank, and the opponent's profile
/// lock and car-like button.
/// </summary>
public class NDataDriverProperties : EZData.Context
{
	/// <summary>
	/// Each Property is readonly and made once, so bindings to it stay valid for the object's whole
	/// life.
	/// </summary>
	private readonly EZData.Property<string> privatePlayerNameProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayerCarProperty = new EZData.Property<string>(string.Empty);
	/// <summary>
	/// The texture and team-logo properties are created without an initial value, unlike the texts,
	/// which start empty.
	/// </summary>
	private readonly EZData.Property<UnityEngine.Texture2D> privatePlayerCarThumbnailProperty = new EZData.Property<UnityEngine.Texture2D>();
	private readonly EZData.Property<string> privatePlayerClanLogoProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<TeamLogoTextured> privateTeamLogoProperty = new EZData.Property<TeamLogoTextured>();
	/// <summary>
	/// Starts false.
	/// </summary>
	private readonly EZData.Property<bool> privateIsTeamMemberProperty = new EZData.Property<bool>(false);
	/// <summary>
	/// Times and speeds are stored as finished strings, so units and rounding are applied before
	/// they are set, and nothing here parses them back.
	/// </summary>
	private readonly EZData.Property<string> privatePlayerTimeProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayerReactionTimeProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayer60AccelTimeProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayer100AccelTimeProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayerTopSpeedProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayer60ftTimeProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayer330ftTimeProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<string> privatePlayer14MileTimeProperty = new EZData.Property<string>(string.Empty);
	/// <summary>
	/// ShowCarRank has no plain accessor, so it is set only through ShowCarRankProperty.
	/// </summary>
	private readonly EZData.Property<bool> privateShowCarRankProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateCarRankProperty = new EZData.Property<int>(0);
	/// <summary>
	/// The lock and like-button fields start false and 0. The class summary ties them to the
	/// opponent's side, so the player's side can leave them at these values.
	/// </summary>
	private readonly EZData.Property<bool> privateIsProfileLockedProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<bool> privateLikeButtonAvailableProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<bool> privateAnimateLikeButtonProperty = new EZData.Property<bool>(false);
	private readonly EZData.Property<int> privateLikeCountProperty = new EZData.Property<int>(0);

	public EZData.Property<string> PlayerNameProperty
	{
		get { return privatePlayerNameProperty; }
	}

	public string PlayerName
	{
		get { return PlayerNameProperty.GetValue(); }
		set { PlayerNameProperty.SetValue(value); }
	}

	/// <summary>
	/// The car's own name, or its model name when it has none.
	/// </summary>
	public EZData.Property<string> PlayerCarProperty
	{
		get { return privatePlayerCarProperty; }
	}

	public string PlayerCar
	{
		get { return PlayerCarProperty.GetValue(); }
		set { PlayerCarProperty.SetValue(value); }
	}

	public EZData.Property<UnityEngine.Texture2D> PlayerCarThumbnailProperty
	{
		get { return privatePlayerCarThumbnailProperty; }
	}

	public UnityEngine.Texture2D PlayerCarThumbnail
	{
		get { return PlayerCarThumbnailProperty.GetValue(); }
		set { PlayerCarThumbnailProperty.SetValue(value); }
	}

	/// <summary>
	/// Sprite name of the clan logo.
	/// </summary>
	public EZData.Property<string> PlayerClanLogoProperty
	{
		get { return privatePlayerClanLogoProperty; }
	}

	public string PlayerClanLogo
	{
		get { return PlayerClanLogoProperty.GetValue(); }
		set { PlayerClanLogoProperty.SetValue(value); }
	}

	public EZData.Property<TeamLogoTextured> TeamLogoProperty
	{
		get { return privateTeamLogoProperty; }
	}

	public TeamLogoTextured TeamLogo
	{
		get { return TeamLogoProperty.GetValue(); }
		set { TeamLogoProperty.SetValue(value); }
	}

	public EZData.Property<bool> IsTeamMemberProperty
	{
		get { return privateIsTeamMemberProperty; }
	}

	public bool IsTeamMember
	{
		get { return IsTeamMemberProperty.GetValue(); }
		set { IsTeamMemberProperty.SetValue(value); }
	}

	/// <summary>
	/// The race time, or a not-available text.
	/// </summary>
	public EZData.Property<string> PlayerTimeProperty
	{
		get { return privatePlayerTimeProperty; }
	}

	public string PlayerTime
	{
		get { return PlayerTimeProperty.GetValue(); }
		set { PlayerTimeProperty.SetValue(value); }
	}

	public EZData.Property<string> PlayerReactionTimeProperty
	{
		get { return privatePlayerReactionTimeProperty; }
	}

	public string PlayerReactionTime
	{
		get { return PlayerReactionTimeProperty.GetValue(); }
		set { PlayerReactionTimeProperty.SetValue(value); }
	}

	public EZData.Property<string> Player60AccelTimeProperty
	{
		get { return privatePlayer60AccelTimeProperty; }
	}

	public string Player60AccelTime
	{
		get { return Player60AccelTimeProperty.GetValue(); }
		set { Player60AccelTimeProperty.SetValue(value); }
	}

	public EZData.Property<string> Player100AccelTimeProperty
	{
		get { return privatePlayer100AccelTimeProperty; }
	}

	public string Player100AccelTime
	{
		get { return Player100AccelTimeProperty.GetValue(); }
		set { Player100AccelTimeProperty.SetValue(value); }
	}

	public EZData.Property<string> PlayerTopSpeedProperty
	{
		get { return privatePlayerTopSpeedProperty; }
	}

	public string PlayerTopSpeed
	{
		get { return PlayerTopSpeedProperty.GetValue(); }
		set { PlayerTopSpeedProperty.SetValue(value); }
	}

	public EZData.Property<string> Player60ftTimeProperty
	{
		get { return privatePlayer60ftTimeProperty; }
	}

	public string Player60ftTime
	{
		get { return Player60ftTimeProperty.GetValue(); }
		set { Player60ftTimeProperty.SetValue(value); }
	}

	public EZData.Property<string> Player330ftTimeProperty
	{
		get { return privatePlayer330ftTimeProperty; }
	}

	public string Player330ftTime
	{
		get { return Player330ftTimeProperty.GetValue(); }
		set { Player330ftTimeProperty.SetValue(value); }
	}

	public EZData.Property<string> Player14MileTimeProperty
	{
		get { return privatePlayer14MileTimeProperty; }
	}

	public string Player14MileTime
	{
		get { return Player14MileTimeProperty.GetValue(); }
		set { Player14MileTimeProperty.SetValue(value); }
	}

	public EZData.Property<bool> ShowCarRankProperty
	{
		get { return privateShowCarRankProperty; }
	}

	public EZData.Property<int> CarRankProperty
	{
		get { return privateCarRankProperty; }
	}

	/// <summary>
	/// CarRank is read-only here, so the rank changes only through CarRankProperty.SetValue.
	/// </summary>
	public int CarRank
	{
		get { return CarRankProperty.GetValue(); }
	}

	public EZData.Property<bool> IsProfileLockedProperty
	{
		get { return privateIsProfileLockedProperty; }
	}

	public bool IsProfileLocked
	{
		get { return IsProfileLockedProperty.GetValue(); }
		set { IsProfileLockedProperty.SetValue(value); }
	}

	public EZData.Property<bool> LikeButtonAvailableProperty
	{
		get { return privateLikeButtonAvailableProperty; }
	}

	/// <summary>
	/// LikeButtonAvailable, AnimateLikeButton and LikeCount are write-only, so their current values
	/// can be read back only through their Properties.
	/// </summary>
	public bool LikeButtonAvailable
	{
		set { LikeButtonAvailableProperty.SetValue(value); }
	}

	public EZData.Property<bool> AnimateLikeButtonProperty
	{
		get { return privateAnimateLikeButtonProperty; }
	}

	public bool AnimateLikeButton
	{
		set { AnimateLikeButtonProperty.SetValue(value); }
	}

	public EZData.Property<int> LikeCountProperty
	{
		get { return privateLikeCountProperty; }
	}

	public int LikeCount
	{
		set { LikeCountProperty.SetValue(value); }
	}
}
