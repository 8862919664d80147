/// <summary>
/// Holds slash-separated object paths that UI tests use to find screens, buttons and lists. Each
/// path runs from a root view object down to the target element. Two helpers build the path of an
/// indexed list entry by appending a zero-padded "Element-" name to a list's base path.
/// </summary>
public static class ViewElementPathCollectionForUITests
{
	// TopCarInfoViewStates:
	public static readonly string TopPanelButtonBack = @"View-TopCarInfo/BlackPanel/Buttons/Button-01-Back";
	/// <summary>
	/// The numeric prefix in each button name does not follow field order (Pause is 00, Back is
	/// 01), so every string must match the real object name exactly.
	/// </summary>
	public static readonly string TopPanelButtonFilter = @"View-TopCarInfo/BlackPanel/Buttons/Button-07-Filter";
	public static readonly string TopPanelButtonPause = @"View-TopCarInfo/BlackPanel/Buttons/Button-00-Pause";
	public static readonly string TopPanelButtonProfile = @"View-TopCarInfo/BlackPanel/Buttons/Button-05-Profile";
	public static readonly string TopPanelButtonGarage = @"View-TopCarInfo/BlackPanel/Buttons/Button-03-Garage";
	public static readonly string TopPanelButtonCart = @"View-TopCarInfo/BlackPanel/Buttons/Button-06-Cart";
	public static readonly string TopPanelButtonDisassemble = @"View-TopCarInfo/BlackPanel/Buttons/Button-02-Disassemble";
	public static readonly string TopPanelButtonStorage = @"View-TopCarInfo/BlackPanel/Buttons/Button-04-Storage";
	public static readonly string TopPanelButtonCancel = @"View-TopCarInfo/BlackPanel/Buttons/Button-08-Cancel";

	public static readonly string TopPanelButtonTeamChat = @"View-TopCarInfo/BlackPanel/Buttons/Button-09-TeamChat";
    public static readonly string TopPanelButtonTeamEventsHelp = @"View-TopCarInfo/BlackPanel/Buttons/Button-10-Help";

	/// <summary>
	/// Unlike the other top-panel buttons, this one sits under Money rather than Buttons.
	/// </summary>
	public static readonly string TopPanelButtonPremiumShop = @"View-TopCarInfo/BlackPanel/Money/04-Button-PremiumShop";

	/// <summary>
	/// Base path for GetSearchTeamListElementPath, so changing it moves every search-team element
	/// path as well.
	/// </summary>
	public static readonly string SearchTeamListObjectPath = @"View-SearchTeam/Teams/ListPanel";

	public static readonly string TeamInfoGuestButtonJoin = @"View-TeamInfo/Info/Guest/Buttons/Join";
	public static readonly string TeamInfoGuestButtonSendRequest = @"View-TeamInfo/Info/Guest/Buttons/SendRequest";
	public static readonly string TeamInfoGuestButtonCooldown = @"View-TeamInfo/Info/Guest/Buttons/Cooldown";
	public static readonly string TeamInfoGuestButtonRejectRequest = @"View-TeamInfo/Info/Guest/Buttons/RejectRequest";

	public static readonly string TeamInfoMemberButtonLeaveTeam = @"View-TeamInfo/Buttons/Buttons-Member/Button-LeaveTeam";

	/// <summary>
	/// These map-screen names and the garage names below have no parent segments, unlike the full
	/// view paths above.
	/// </summary>
	public static readonly string MapScreenButtonRankings = @"01-Button-Rankings";
	public static readonly string MapScreenButtonCrew = @"03-Button-Crew";
	public static readonly string MapScreenButtonJoinTeam = @"Button-JoinTeam";
	public static readonly string MapScreenButtonTeamInfo = @"Button-Team";

	/// <summary>
	/// "(Clone)" is part of the object name as written and has to stay in the path.
	/// </summary>
	public static readonly string CustomizationColorPickerBarHue = @"ColorPicker(Clone)/Hue";
	public static readonly string CustomizationColorPickerBarSaturation = @"ColorPicker(Clone)/Saturation";
	public static readonly string CustomizationColorPickerBarBrightness = @"ColorPicker(Clone)/Brightness";

	public static readonly string CustomizationMainButtonStockPaint = @"View-CustomizationMain/Buttons/Button-01-StockPaint";
	public static readonly string CustomizationMainButtonCustomPaint = @"View-CustomizationMain/Buttons/Button-02-CustomPaint";
	public static readonly string CustomizationMainButtonDecals = @"View-CustomizationMain/Buttons/Button-03-Decals";
	public static readonly string CustomizationMainButtonRims = @"View-CustomizationMain/Buttons/Button-04-Rims";
	/// <summary>
	/// Base path for GetCustomizationRimsListElementPath.
	/// </summary>
	public static readonly string CustomizationRimsListObjectPath = @"View-Rims/Rims/List";

	public static readonly string CustomizationCartButtonBuy = @"View-CustomizationCart/UI/TotalInfo/Button-Buy";
	public static readonly string CustomizationCartButtonDiscard = @"View-CustomizationCart/UI/TotalInfo/Button-Discard";

	public static readonly string OfferBlueprintButtonSkip = @"View-OfferBlueprint/Buttons/Button-Skip";
	public static readonly string OfferBlueprintButtonGetItNowFirst = @"View-OfferBlueprint/ContainerBlueprintFirst/Button-GetItNow";
	/// <summary>
	/// Both offer buttons share the child name Button-GetItNow, so only the container segment tells
	/// them apart.
	/// </summary>
	public static readonly string OfferBlueprintButtonGetItNowSecond = @"View-OfferBlueprint/ContainerBlueprintSecond/Button-GetItNow";

	public static readonly string NotEnoughPremiumButtonClose = @"View-NotEnoughPremium/Buttons/Button-Close";
	public static readonly string NotEnoughPremiumButtonShop = @"View-NotEnoughPremium/Buttons/Button-Shop";

    public static readonly string ResultsList = @"Results/List";

    public static readonly string GarageMainButtonCars = @"Button-Cars";
    /// <summary>
    /// Field names and object names differ here: Customize points to Button-Design and Race points
    /// to Button-Map.
    /// </summary>
    public static readonly string GarageMainButtonCustomize = @"Button-Design";
    public static readonly string GarageMainButtonUpgrade = @"Button-Upgrade";
    public static readonly string GarageMainButtonMarket = @"Button-Market";
    public static readonly string GarageMainButtonRace =  @"Button-Map";

	// UpgradeScreen:
    public static readonly string UpgradesButtonInstall = @"View-UpgradesScreen/Info/Buttons/Button-Install";
    public static readonly string UpgradesButtonManage = @"View-UpgradesScreen/Info/Buttons/Button-Manage";


    /// <summary>
    /// The "0000" format pads the index to at least four digits without truncating. Index 7 gives
    /// "View-SearchTeam/Teams/ListPanel/Element-0007", and 12345 gives "…/Element-12345".
    /// </summary>
    public static string GetSearchTeamListElementPath(int index)
	{
		return SearchTeamListObjectPath + "/" + "Element-" + index.ToString("0000");
	}

	/// <summary>
	/// Uses the same scheme as the search-team helper, so index 0 gives
	/// "View-Rims/Rims/List/Element-0000".
	/// </summary>
	public static string GetCustomizationRimsListElementPath(int index)
	{
		return CustomizationRimsListObjectPath + "/" + "Element-" + index.ToString("0000");
	}
}
