/*
 * Fills an NGUI profile card with one player's data: the name and country header, the avatar with
 * its like count, a team block or a clan block, registration date, win stats, best rank, license
 * car class and the action buttons. Refresh first puts most view state back to defaults through
 * ResetToDefault, then SetContextValues applies the ShortProfile and the optional ShortTeam, and
 * finally the vertical layouts run again. Every private property setter stores its backing field
 * and at once pushes the value into its widget, so assigning a property is how the view changes.
 * The avatar loads asynchronously, and its callback is dropped unless ShownUserId still matches.
 * OnShow decides whether the name edit button appears, and OnClose detaches the external
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts;
using UnityEngine;

public class ShortProfileInfo : MonoBehaviour
{
	/// <summary>
	/// Pool of logo layer objects, created on demand by GetTeamLogoLayerGO and reused on later
	/// refreshes. ApplyTeamLogo only deactivates them and never destroys them.
	/// </summary>
	private readonly List<GameObject> teamLogoLayers = new List<GameObject>(0);
	/// <summary>
	/// Ratio of the logo widget height to the height of the first layer's texture. It is reset to 1
	/// for each applied logo and multiplied into every layer's scale.
	/// </summary>
	private float teamLogoGlobalScale = 1f;

	[SerializeField]
	private GameObject headerEditGameObject;
	[SerializeField]
	private NoBindingButton headerEditButton;
	[SerializeField]
	private NGUINavigationNoBindingButton headerEditNavigationButton;
	[SerializeField]
	private UISprite headerCountrySprite;
	[SerializeField]
	private UILabel headerNameLabel;

	[SerializeField]
	private GameObject clanGameObject;
	[SerializeField]
	private GameObject clanLogoGameObject;
	[SerializeField]
	private GameObject clanNoMemberGameObject;
	[SerializeField]
	private GameObject clanPointsGameObject;
	[SerializeField]
	private UISlider clanPointsSlider;
	[SerializeField]
	private UILabel clanPointsLabel;
	[SerializeField]
	private UILabel clanNextPankPointsLabel;
	[SerializeField]
	private UISprite clanLogoSprite;

	[SerializeField]
	private GameObject teamGameObject;
	[SerializeField]
	private UISprite teamRankSprite;
	[SerializeField]
	private UIWidget teamLogoWidget;

	[SerializeField]
	private UITexture avatarTexture;
	[SerializeField]
	private GameObject avatarHiddenSignGameObject;
	[SerializeField]
	private UILabel avatarLikesLabel;

	[SerializeField]
	private GameObject infoTopGameObject;
	[SerializeField]
	private UILabel infoTopTeamOrClanNameLabel;
	[SerializeField]
	private GameObject infoTopTeamStatusGameObject;

	[SerializeField]
	private GameObject infoTopClanRankGameObject;
	[SerializeField]
	private GameObject infoTopClanRankLabelGameObject;
	[SerializeField]
	private UILabel infoTopClanRankLabel;
	[SerializeField]
	private UILabel infoRegistrationLabel;
	[SerializeField]
	private UILabel infoRacesWonLabel;
	[SerializeField]
	private UILabel infoWinRatioLabel;
	[SerializeField]
	private UISprite infoRankSprite;
	[SerializeField]
	private UILabel infoRankPointsLabel;
	[SerializeField]
	private GameObject infoTopRankCarClassLevelGameObject;
	[SerializeField]
	private GameObject infoLicenseCarClassLevelGameObject;

	[SerializeField]
	private NguiLayoutFillVertical infoLayout;
	[SerializeField]
	private NguiLayoutResizeAndFillVertical infoGridLayout;
	[SerializeField]
	private NguiLayoutFillHorizontal infoTopRankCarClassLevelLayout;
	[SerializeField]
	private NguiLayoutResizeAndFillHorizontal infoLicenseCarClassLevelLayout;

	[SerializeField]
	private GameObject profileShareGameObject;

	[SerializeField]
	private NoBindingButton expelTeamMemberButton;
	[SerializeField]
	private NoBindingButton promoteTeamMemberButton;
	[SerializeField]
	private NoBindingButton okButton;
	[SerializeField]
	private NguiLayoutFillHorizontal buttonsLayout;

	[SerializeField]
	private GameObject vipFrame;

	/// <summary>
	/// These fields are filled by PostConstruct, which must run before Refresh or OnShow read
	/// settings.
	/// </summary>
	[Inject]
	private Settings settings;
	[Inject]
	private TeamLogoLibrary teamLogoLib;
	[Inject]
	private AvatarLoader avatarLoader;
	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// Must be assigned before IsProfileHidden, because that setter reads it to decide whether the
	/// VIP frame shows.
	/// </summary>
	private bool vipActive = false;
	private bool isProfileHidden = false;
	private string playerName = string.Empty;
	private bool prepareScreenshot = false;
	private bool isTeamLeader = false;
	private bool isTeamMember = false;
	private bool showEditButton = false;
	private string countrySpriteName = string.Empty;
	private string registrationDate = string.Empty;
	private string racesWon = string.Empty;
	private string winRatio = string.Empty;
	/// <summary>
	/// A null value leaves the tier sprites untouched, but the setter still runs the layout.
	/// </summary>
	private CarClassLevel? licenseCarClassLevel = null;
	private CarClassLevel? topRankCarClassLevel = null;
	private string rankIcon = string.Empty;
	private string rankPointsString = string.Empty;
	private int clanPoints = 0;
	private int nextRankPoints = 0;
	private float rankProgress = 0;
	private bool isClanMember = false;
	private string clanLogo = string.Empty;
	private string teamOrClanName = string.Empty;
	private string clanRankString = string.Empty;
	private TeamLogoTextured logo = null;
	private string teamRankIcon = string.Empty;
	private bool isShowTeamOrClanName = false;
	private int carLikes = 0;
	private Texture2D avatar = null;
	private bool teamMemberCanBeExpelled = false;
	private bool teamMemberCanBePromoted = false;
	private bool isOkButtonShown = false;

	/// <summary>
	/// Hiding shows the hidden-sign overlay and always hides the VIP frame. The frame shows only
	/// for a visible profile whose VIP flag is on.
	/// </summary>
	public bool IsProfileHidden
	{
		get
		{
			return isProfileHidden;
		}

		set
		{
			isProfileHidden = value;

			avatarHiddenSignGameObject.SetActive(IsProfileHidden);
			vipFrame.SetActive(!isProfileHidden && vipActive);
		}
	}

    /// <summary>
    /// Zero after a reset. It is compared with the local profile id for the edit button and with
    /// avatar callbacks to drop stale textures.
    /// </summary>
    public long ShownUserId { get; private set; }

    public string PlayerName
	{
		get
		{
			return playerName;
		}

		private set
		{
			playerName = value;
			headerNameLabel.text = PlayerName;
		}
	}

	public bool PrepareScreenshot
	{
		get
		{
			return prepareScreenshot;
		}

		set
		{
			prepareScreenshot = value;

			profileShareGameObject.SetActive(PrepareScreenshot);
		}
	}

	private bool IsTeamLeader
	{
		get
		{
			return isTeamLeader;
		}

		set
		{
			isTeamLeader = value;
			infoTopTeamStatusGameObject.SetActive(IsTeamLeader);
		}
	}

	/// <summary>
	/// The team and clan blocks exclude each other: true shows the team block and hides the clan
	/// block and the clan rank row.
	/// </summary>
	private bool IsTeamMember
	{
		get
		{
			return isTeamMember;
		}

		set
		{
			isTeamMember = value;

			teamGameObject.SetActive(IsTeamMember);
			clanGameObject.SetActive(!IsTeamMember);
			infoTopClanRankGameObject.SetActive(!IsTeamMember);
		}
	}

    public event Action ExpelTeamMemberButtonPressed;

    public event Action PromoteTeamMemberButtonPressed;

    public event Action OkButtonPressed;

    /// <summary>
    /// The press handler is added only while the delegate list is empty, so toggling this
    /// repeatedly never stacks duplicate handlers. OnClose does not clear this list.
    /// </summary>
    private bool ShowEditButton
	{
		get
		{
			return showEditButton;
		}

		set
		{
			showEditButton = value;

			headerEditGameObject.SetActive(ShowEditButton);
			headerEditButton.enabled = ShowEditButton;
			headerEditNavigationButton.enabled = ShowEditButton;

			if(ShowEditButton && headerEditButton.onPressDelegates.Count <= 0)
			{
				headerEditButton.onPressDelegates.Add(new EventDelegate(OnEditProfileName));
			}
		}
	}

	private string CountrySpriteName
	{
		get
		{
			return countrySpriteName;
		}

		set
		{
			countrySpriteName = value;
			headerCountrySprite.spriteName = CountrySpriteName;
		}
	}

	private string RegistrationDate
	{
		get
		{
			return registrationDate;
		}

		set
		{
			registrationDate = value;
			infoRegistrationLabel.text = RegistrationDate;
		}
	}

	private string RacesWon
	{
		get
		{
			return racesWon;
		}

		set
		{
			racesWon = value;
			infoRacesWonLabel.text = RacesWon;
		}
	}

	private string WinRatio
	{
		get
		{
			return winRatio;
		}

		set
		{
			winRatio = value;
			infoWinRatioLabel.text = WinRatio;
		}
	}

	/// <summary>
	/// After the tier sprites are swapped, the horizontal layout runs again so that only the active
	/// sprites are packed.
	/// </summary>
	private CarClassLevel? LicenseCarClassLevel
	{
		get
		{
			return licenseCarClassLevel;
		}

		set
		{
			licenseCarClassLevel = value;

			UpdateCarClassLevelChildrenSprites(LicenseCarClassLevel, infoLicenseCarClassLevelGameObject.transform);

			infoLicenseCarClassLevelLayout.Execute();
		}
	}

	private CarClassLevel? TopRankCarClassLevel
	{
		get
		{
			return topRankCarClassLevel;
		}

		set
		{
			topRankCarClassLevel = value;

			UpdateCarClassLevelChildrenSprites(TopRankCarClassLevel, infoTopRankCarClassLevelGameObject.transform);

			infoTopRankCarClassLevelLayout.Execute();
		}
	}

	private string RankIcon
	{
		get
		{
			return rankIcon;
		}

		set
		{
			rankIcon = value;
			infoRankSprite.spriteName = RankIcon;
		}
	}

	private string RankPointsString
	{
		get
		{
			return rankPointsString;
		}

		set
		{
			rankPointsString = value;
			infoRankPointsLabel.text = RankPointsString;
		}
	}

	private int ClanPoints
	{
		get
		{
			return clanPoints;
		}

		set
		{
			clanPoints = value;
			clanPointsLabel.text = ClanPoints.ToString();
		}
	}

	private int NextRankPoints
	{
		get
		{
			return nextRankPoints;
		}

		set
		{
			nextRankPoints = value;
			clanNextPankPointsLabel.text = NextRankPoints.ToString();
		}
	}

	private float RankProgress
	{
		get
		{
			return rankProgress;
		}

		set
		{
			rankProgress = value;
			clanPointsSlider.value = RankProgress;
		}
	}

	/// <summary>
	/// Switches between the points, logo and rank row of a clan member and the "no clan"
	/// placeholder.
	/// </summary>
	private bool IsClanMember
	{
		get
		{
			return isClanMember;
		}

		set
		{
			isClanMember = value;

			clanPointsGameObject.SetActive(IsClanMember);
			clanLogoGameObject.SetActive(IsClanMember);
			clanNoMemberGameObject.SetActive(!IsClanMember);
			infoTopClanRankLabelGameObject.SetActive(IsClanMember);
		}
	}

	private string ClanLogo
	{
		get
		{
			return clanLogo;
		}

		set
		{
			clanLogo = value;
			clanLogoSprite.spriteName = ClanLogo;
		}
	}

	private string TeamOrClanName
	{
		get
		{
			return teamOrClanName;
		}

		set
		{
			teamOrClanName = value;
			infoTopTeamOrClanNameLabel.text = TeamOrClanName;
		}
	}

	private string ClanRankString
	{
		get
		{
			return clanRankString;
		}

		set
		{
			clanRankString = value;
			infoTopClanRankLabel.text = ClanRankString;
		}
	}

	private TeamLogoTextured Logo
	{
		get
		{
			return logo;
		}

		set
		{
			logo = value;
			ApplyTeamLogo(Logo);
		}
	}

	private string TeamRankIcon
	{
		get
		{
			return teamRankIcon;
		}

		set
		{
			teamRankIcon = value;
			teamRankSprite.spriteName = TeamRankIcon;
		}
	}

	private bool IsShowTeamOrClanName
	{
		get
		{
			return isShowTeamOrClanName;
		}

		set
		{
			isShowTeamOrClanName = value;
			infoTopGameObject.SetActive(IsShowTeamOrClanName);
		}
	}

	private int CarLikes
	{
		get
		{
			return carLikes;
		}

		set
		{
			carLikes = value;
			avatarLikesLabel.text = CarLikes.ToString();
		}
	}

	/// <summary>
	/// A null value leaves the widget texture as it was, which is why ResetToDefault also clears
	/// avatarTexture.mainTexture directly.
	/// </summary>
	private Texture2D Avatar
	{
		get
		{
			return avatar;
		}

		set
		{
			avatar = value;

			if(Avatar != null)
			{
				avatarTexture.mainTexture = Avatar;
			}
		}
	}

	/// <summary>
	/// The click relay is added only while its list is empty. After every toggle the button row is
	/// laid out again so the visible buttons close up. The promote and OK properties below follow
	/// the same pattern.
	/// </summary>
	private bool TeamMemberCanBeExpelled
	{
		get
		{
			return teamMemberCanBeExpelled;
		}

		set
		{
			teamMemberCanBeExpelled = value;

			expelTeamMemberButton.gameObject.SetActive(TeamMemberCanBeExpelled);

			if(TeamMemberCanBeExpelled && expelTeamMemberButton.onAfterAnimationClick.Count <= 0)
			{
				expelTeamMemberButton.onAfterAnimationClick.Add(new EventDelegate(OnExpelTeamMemberButtonPressed));
			}

			buttonsLayout.Execute();
		}
	}

	private bool TeamMemberCanBePromoted
	{
		get
		{
			return teamMemberCanBePromoted;
		}

		set
		{
			teamMemberCanBePromoted = value;

			promoteTeamMemberButton.gameObject.SetActive(TeamMemberCanBePromoted);

			if(TeamMemberCanBePromoted && promoteTeamMemberButton.onAfterAnimationClick.Count <= 0)
			{
				promoteTeamMemberButton.onAfterAnimationClick.Add(new EventDelegate(OnPromoteTeamMemberButtonPressed));
			}

			buttonsLayout.Execute();
		}
	}

	/// <summary>
	/// ResetToDefault sets this to false at its end, so a caller that wants the OK button must set
	/// it after each Refresh.
	/// </summary>
	public bool IsOKButtonShown
	{
		get
		{
			return isOkButtonShown;
		}

		set
		{
			isOkButtonShown = value;

			okButton.gameObject.SetActive(IsOKButtonShown);

			if(IsOKButtonShown && okButton.onAfterAnimationClick.Count <= 0)
			{
				okButton.onAfterAnimationClick.Add(new EventDelegate(OnOkButtonPressed));
			}

			buttonsLayout.Execute();
		}
	}

    /// <summary>
    /// Fills the [Inject] fields. It has to run before any method that touches settings,
    /// teamLogoLib, avatarLoader or uiManager.
    /// </summary>
    public void PostConstruct()
    {
        DependencyInjector.Inject(this);
    }

	/// <summary>
	/// The order matters: the reset clears the previous player's values, SetContextValues fills in
	/// only what the profile provides, and the layouts then measure the final content.
	/// </summary>
	public void Refresh(long userId, ShortProfile shortProfile, bool isHiddenProfile, ShortTeam team)
	{
		ResetToDefault();

		SetContextValues(userId, shortProfile, isHiddenProfile, team);

		infoLayout.Execute();
		infoGridLayout.Execute();
	}

	/// <summary>
	/// Adds an alternate name in brackets when it differs from the profile username. For example,
	/// username "Racer" and userName "Bob" give "Racer (Bob)". A null or equal userName keeps the
	/// plain name.
	/// </summary>
	public void Refresh(long userId, ShortProfile shortProfile, bool isHiddenProfile, ShortTeam team, string userName)
	{
		Refresh(userId, shortProfile, isHiddenProfile, team);

		if (userName != null && !userName.Equals(shortProfile.Username))
		{
			PlayerName = shortProfile.Username + " (" + userName + ")";
		}
	}

	/// <summary>
	/// The name edit button appears only when the card shows the local player's own profile.
	/// </summary>
	public void OnShow()
	{
		ShowEditButton = ShownUserId == settings.Profile.Id;
	}

	/// <summary>
	/// Drops all external subscribers and the button relays, so the next opener starts without
	/// stale handlers.
	/// </summary>
	public void OnClose()
	{
		ShowEditButton = false;

		ExpelTeamMemberButtonPressed = null;
		expelTeamMemberButton.onAfterAnimationClick.Clear();

		PromoteTeamMemberButtonPressed = null;
		promoteTeamMemberButton.onAfterAnimationClick.Clear();

		OkButtonPressed = null;
		okButton.onAfterAnimationClick.Clear();
	}

	/// <summary>
	/// Logo, TeamRankIcon and ClanRankString are not reset here.
	/// </summary>
	private void ResetToDefault()
	{
		// Cleared first, so that an avatar callback still pending from the previous player no
		// longer matches and is ignored.
		ShownUserId = 0;

		Avatar = null;
		avatarTexture.mainTexture = null;
		ClanPoints = 0;
		NextRankPoints = 0;
		RankProgress = 0;
		CarLikes = 0;
		IsTeamMember = false;
		ShowEditButton = false;
		TeamMemberCanBeExpelled = false;
		TeamMemberCanBePromoted = false;
		IsClanMember = false;
		IsShowTeamOrClanName = false;
		vipActive = false;
		// Runs after vipActive is cleared, so the VIP frame hides.
		IsProfileHidden = false;
		IsTeamLeader = false;

		PlayerName = string.Empty;
		RegistrationDate = string.Empty;
		RacesWon = string.Empty;
		WinRatio = string.Empty;
		RankIcon = string.Empty;
		RankPointsString = string.Empty;
		ClanLogo = string.Empty;
		TeamOrClanName = string.Empty;
		// The fallback country sprite, used when the profile has no countryId.
		CountrySpriteName = "country_0";

		TopRankCarClassLevel = CarClassLevel.D;
		LicenseCarClassLevel = CarClassLevel.D;

		IsOKButtonShown = false;
	}

	/// <summary>
	/// Fields whose Thrift __isset flag is false keep the defaults written by ResetToDefault.
	/// </summary>
	private void SetContextValues(long userId, ShortProfile shortProfile, bool isHiddenProfile, ShortTeam team)
	{
		vipActive = shortProfile.VipAvatarFrameActive;

		// Set before the avatar request and before SetTeamData, which compares it with the local
		// id to compute isMe.
		ShownUserId = userId;

		IsProfileHidden = isHiddenProfile;

		if(!isHiddenProfile)
		{
			// A hidden profile never requests an avatar, so the texture stays cleared.
			avatarLoader.LoadAsync(userId, shortProfile, OnAvatarLoaded);
		}

		if(shortProfile.__isset.username)
		{
			PlayerName = shortProfile.Username;
		}

		if(shortProfile.__isset.countryId)
		{
			CountrySpriteName = "country_" + shortProfile.CountryId;
		}

		if(shortProfile.PlayerCarLikes != null)
		{
			// Likes are stored per car and summed into one total.
			CarLikes = shortProfile.PlayerCarLikes.Values.Sum();
		}

		RegistrationDate = DateUtils.FromUnixTimestamp(shortProfile.TimeCreated).ToString("dd/MM/yyyy");

		// IsTeamCandidate is read from the local player's settings, not the shown profile. While
		// it is set, the team block stays hidden even though SetTeamData still runs.
		IsTeamMember = team != null && !settings.Profile.IsTeamCandidate;

		bool isClan = shortProfile.__isset.clan;
		// The team takes priority: with both a team and a clan, only the team data is applied.
		if(team != null || isClan)
		{
			IsShowTeamOrClanName = true;
		}

		if(team != null)
		{
			SetTeamData(shortProfile, team);
		}
		else if(isClan)
		{
			SetClanData(shortProfile);
		}

		// Without win ratio data, the races won and ratio labels stay empty.
		if(shortProfile.PlayerCarWinRatios != null)
		{
			SatCarWins(shortProfile);
		}

		SetTopRank(shortProfile);

		if(shortProfile.__isset.license)
		{
			// When the local player has UnlockAllIAPPurchased, the highest CarClassLevel value is
			// shown instead of the profile's own license.
			LicenseCarClassLevel = settings.Profile.UnlockAllIAPPurchased ? Enum.GetValues(typeof(CarClassLevel)).Cast<CarClassLevel>().Max() : (CarClassLevel)shortProfile.License;
		}
		else
		{
			LicenseCarClassLevel = CarClassLevel.D;
		}
	}

	/// <summary>
	/// The defaults are written first, so a profile without bestLevel still shows class D, the
	/// initial league icon and "0".
	/// </summary>
	private void SetTopRank(ShortProfile shortProfile)
	{
		TopRankCarClassLevel = CarClassLevel.D;
		RankIcon = LeagueLevelRating.Initial().IconName;
		RankPointsString = "0";

		if(!shortProfile.__isset.bestLevel)
		{
			return;
		}

		TopRankCarClassLevel = shortProfile.BestLevel;
		RankIcon = shortProfile.BestLeagueLevelRating.IconName;
		RankPointsString = shortProfile.BestLeagueLevelRating.RankString;
	}

	/// <summary>
	/// The totals are summed over all cars. For example, 3 wins out of 10 races give "3/10" and 0.3
	/// formatted as a whole percent in the current culture. With zero races the result is "0/0" and
	/// the ratio falls back to 0.
	/// </summary>
	private void SatCarWins(ShortProfile shortProfile)
	{
		int races = shortProfile.PlayerCarWinRatios.Select(x => x.Value.TotalRaces).Sum();
		int wonRaces = shortProfile.PlayerCarWinRatios.Select(x => x.Value.WonRaces).Sum();
		RacesWon = wonRaces + "/" + races;
		WinRatio = (races > 0 ? (double)wonRaces / races : 0).ToString("P0");
	}

	/// <summary>
	/// The target points come from the next rank, or from the current rank when no next rank
	/// exists. For example, rank 2 at 400 points, rank 3 at 1000 and 700 clan points give progress
	/// (700-400)/(1000-400) = 0.5.
	/// </summary>
	private void SetClanData(ShortProfile shortProfile)
	{
		IsClanMember = true;

		ClanRank rank = settings.Config.ClanRanks.FirstOrDefault(r => r.Rank == shortProfile.ClanRank + 1);
		if(rank == null)
		{
			rank = settings.Config.ClanRanks.FirstOrDefault(r => r.Rank == shortProfile.ClanRank);
		}
		NextRankPoints = rank != null ? rank.Points : 0;

		ClanPoints = shortProfile.ClanPoints;

		ClanLogo = "logo" + shortProfile.Clan;

		// First throws if the config has no entry for the current clan rank, so ClanRanks must
		// contain every rank a profile can report.
		int currPoints = settings.Config.ClanRanks.First(r => r.Rank == shortProfile.ClanRank).Points;
		RankProgress = MathfUtils.ToPercentClamp01(shortProfile.ClanPoints - currPoints, 0, NextRankPoints - currPoints);

		// Builds localized strings from keys composed with the clan id and the clan rank.
		string clanName = "labelClub".Localize() + "labelDots".Localize() + " " + ("clan" + shortProfile.Clan).Localize();
		TeamOrClanName = clanName;

		string clanRank = "labelRank".Localize() + "labelDots".Localize() + " " + ("Clan_" + shortProfile.Clan + "_Rank_" + shortProfile.ClanRank).Localize();
		ClanRankString = clanRank;
	}

	private void SetTeamData(ShortProfile shortProfile, ShortTeam team)
	{
		bool isMe = settings.Profile.Id == ShownUserId;
		bool isMyTeam = team.Id == settings.Profile.TeamId;
		// Expel and promote always share one value. Both are shown only to a local team leader who
		// views another member of their own team.
		TeamMemberCanBeExpelled = TeamMemberCanBePromoted = settings.Profile.IsTeamLeader && !isMe && isMyTeam;

		// int.MinValue is passed when the team has no rating set.
		TeamRankData rankData = TeamRankData.GetTeamRank(team.__isset.rating ? team.Rating : int.MinValue, settings);
		TeamRankIcon = rankData != null ? rankData.Icon : string.Empty;

		Logo = teamLogoLib.LoadTeamLogo(team.Logo);

		// The leader badge requires the shown player to belong to this team and to hold the LEADER
		// position in it.
		IsTeamLeader = shortProfile.TeamId == team.Id && shortProfile.TeamPosition == TeamPosition.LEADER;

		TeamOrClanName = team.Name;
	}

	/// <summary>
	/// Ignores textures for a user other than the one displayed, for example when the card was
	/// refreshed while a load was still running.
	/// </summary>
	private void OnAvatarLoaded(long userId, Texture2D texture)
	{
		if(ShownUserId == userId)
		{
			Avatar = texture;
			avatarLoader.Apply(avatarTexture, texture, avatarTexture.width, avatarTexture.height);
		}
	}

	/// <summary>
	/// When the rename dialog closes, the header name is reloaded from the local profile settings.
	/// </summary>
	private void OnEditProfileName()
	{
		uiManager.Open<EditUsernameController>().OnClosed += () => PlayerName = settings.Profile.Username;
	}

	/// <summary>
	/// Child i gets the icon of tier i. Children beyond the tier count, and children without a
	/// UISprite, are hidden. For example, 3 tiers and 5 children show children 0 to 2 and hide 3
	/// and 4.
	/// </summary>
	private static void UpdateCarClassLevelChildrenSprites(CarClassLevel? carClassLevel, Transform carClassLevelTransform)
	{
		if (!carClassLevel.HasValue)
		{
			return;
		}

		List<CarClassTier> carClassTiers = carClassLevel.Value.ToClassTierKeysList();

		for (int i = 0; i < carClassLevelTransform.childCount; i++)
		{
			Transform child = carClassLevelTransform.GetChild(i);
			UISprite childSprite = child.GetComponent<UISprite>();

			if (childSprite != null && i < carClassTiers.Count)
			{
				childSprite.gameObject.SetActive(true);
				childSprite.gameObject.name = "Class_" + i;
				childSprite.spriteName = carClassTiers[i].GetIconName();
			}
			else
			{
				child.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Every pooled layer is deactivated first, so a logo with fewer layers, or a null logo, leaves
	/// no layers from the previous logo showing.
	/// </summary>
	private void ApplyTeamLogo(TeamLogoTextured logo)
	{
		foreach(GameObject layer in teamLogoLayers)
		{
			layer.SetActive(false);
		}

		if(logo != null && logo.layers.Count > 0)
		{
			int index = 0;

			teamLogoGlobalScale = 1;

			foreach(TeamLogoTexturedLayer layer in logo.layers)
			{
				GameObject go = GetTeamLogoLayerGO(index);
				go.SetActive(true);
				go.ResetTransform(teamLogoWidget.transform);
				SetupTeamLogoTexture(index, go, layer);
				index++;
			}
		}
	}

	/// <summary>
	/// Layers are requested in index order starting at 0, so a new object is created only when
	/// index equals the pool count, and it is appended at that position.
	/// </summary>
	private GameObject GetTeamLogoLayerGO(int index)
	{
		if(teamLogoLayers.Count > index)
		{
			return teamLogoLayers[index];
		}

		GameObject go = new GameObject()
		{
			name = "layer" + index,
			layer = teamLogoWidget.gameObject.layer
		};

		teamLogoLayers.Add(go);

		return go;
	}

	/// <summary>
	/// Layer 0 sets the scale for the whole logo. For example, a widget 128 high and a texture 256
	/// high give 0.5, which every later layer also uses. If layer 0 has no texture, the scale stays
	/// 1.
	/// </summary>
	private void SetupTeamLogoTexture(int index, GameObject go, TeamLogoTexturedLayer layer)
	{
		if(index == 0 && layer.texture != null)
		{
			teamLogoGlobalScale = (float)teamLogoWidget.height / layer.texture.height;
		}

		DecalLayer decalLayer = layer.decalLayer;
		go.transform.localPosition = new Vector3(decalLayer.X, decalLayer.Y, 0);
		go.transform.localRotation = Quaternion.AngleAxis(decalLayer.Angle, Vector3.forward);
		go.transform.localScale = go.transform.localScale * decalLayer.Scale * teamLogoGlobalScale;

		// A pooled object keeps its UITexture from earlier use, so one is added only on first use.
		UITexture uiTexture = go.GetComponent<UITexture>() ?? go.AddComponent<UITexture>();
		// Depth rises with the layer index, which stacks the layers above the widget in list
		// order.
		uiTexture.depth = teamLogoWidget.depth + index + 1;
		Color color = decalLayer.Color.IntToColor();
		// Alpha is forced to full opacity whatever the stored colour holds.
		color.a = 1;
		uiTexture.color = color;

		if(layer.texture != null)
		{
			uiTexture.mainTexture = layer.texture;
			uiTexture.width = layer.texture.width;
			uiTexture.height = layer.texture.height;
		}

		uiTexture.flip = decalLayer.Flipped ? UITexture.Flip.Horizontally : UITexture.Flip.Nothing;
	}

	/// <summary>
	/// Relays the button click to subscribers of the public event. With no subscribers it does
	/// nothing. The promote and OK relays below work the same way.
	/// </summary>
	private void OnExpelTeamMemberButtonPressed()
	{
		if(ExpelTeamMemberButtonPressed != null)
		{
			ExpelTeamMemberButtonPressed();
		}
	}

	private void OnPromoteTeamMemberButtonPressed()
	{
		if(PromoteTeamMemberButtonPressed != null)
		{
			PromoteTeamMemberButtonPressed();
		}
	}

	private void OnOkButtonPressed()
	{
		if(OkButtonPressed != null)
		{
			OkButtonPressed();
		}
	}
}
