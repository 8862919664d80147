using UnityEngine;

/// <summary>
/// The bar over the screens of the main layer: back button, the player's money with the way to
/// the currency shop, and a button of the screen's own. Each screen says which parts it wants
/// (its top panel type) and calls UpdatePanel when it shows.
/// </summary>
public class TopPanel : MonoBehaviour
{
	[SerializeField]
	private Color carNameColor = Color.white;

	[SerializeField]
	private Color customBuildNameColor = Color.yellow;

	/// <summary>
	/// The colour a car's name is written in: a custom build's in the custom-build colour, a stock
	/// car's in the car-name colour.
	/// </summary>
	public Color GetCarNameColor(EVTELIX.Cars.Car car, EVTELIX.Network.Thrift.Model.CarCustomBuild customBuild)
	{
		return customBuild != null ? customBuildNameColor : carNameColor;
	}

	public enum TopPanelType
	{
		Full,
		None,
		OnlyBackVisible,
		DisabledPremiumShop
	}

	[SerializeField]
	private GameObject backButton;

	[SerializeField]
	private GameObject money;

	[SerializeField]
	private GameObject premiumShopButton;

	[SerializeField]
	private GameObject customButton;

	[SerializeField]
	private UILabel customButtonNotificationCount;

	[SerializeField]
	private GameObject carRankTooltip;

	private ScreenController screen;

	/// <summary>
	/// The screen the bar pointed at before, which shows again when the one it points at closes.
	/// </summary>
	private ScreenController below;

	public TopPanelType Type { get; private set; }

	/// <summary>
	/// Shows the parts the screen's type asks for; with None the bar hides.
	/// </summary>
	public void UpdatePanel(ScreenController screen)
	{
		if (screen != this.screen)
			below = this.screen;
		this.screen = screen;
		Type = screen.TopPanelType;
		gameObject.SetActive(Type != TopPanelType.None);
		backButton.SetActive(Type != TopPanelType.None);
		money.SetActive(Type == TopPanelType.Full || Type == TopPanelType.DisabledPremiumShop);
		premiumShopButton.SetActive(Type == TopPanelType.Full);
		var nguiScreen = screen as NguiScreenController;
		bool custom = Type == TopPanelType.Full && nguiScreen != null && nguiScreen.HasTopPanelCustomButton;
		customButton.SetActive(custom);
		int count = custom ? nguiScreen.TopPanelCustomButtonNotificationCount : 0;
		customButtonNotificationCount.text = count > 0 ? count.ToString() : string.Empty;
		carRankTooltip.SetActive(false);
	}

	/// <summary>
	/// Once the screen it points at closes (or goes with its scene), the bar follows the one below,
	/// or hides when that has gone too.
	/// </summary>
	private void Update()
	{
		if (screen == null || screen.Closing)
		{
			if (below != null && !below.Closing)
				UpdatePanel(below);
			else
				gameObject.SetActive(false);
		}
	}

	public void ShowCarRankTooltip()
	{
		carRankTooltip.SetActive(true);
	}

	/// <summary>
	/// The bar's back button is the screen's own.
	/// </summary>
	public void OnBackPressed()
	{
		if (screen != null && !screen.Closing)
			screen.OnBackPressed();
	}
}
