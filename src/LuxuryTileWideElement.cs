/*
 * A wide premium-shop tile that shows the player's current state for one product mode: the active
 * subscription's daily reward and time left, or the remaining VIP-status time. Init injects
 * dependencies and picks the icon, so it must run before UpdateInfo, which can be called again to
 * refresh the view.
 */
using UnityEngine;
using UnityEngine.UI;
using EVTELIX;

public class LuxuryTileWideElement : MonoBehaviour {

	[Inject]
	private VipManager vipManager;

	[Inject]
	private SubscriptionManager subscriptionManager;

	[Inject]
	private Settings settings;

	[Inject]
	private UIAssetManager uiAssetManager;

	[SerializeField]
	private GameObject everyDayGainGO;

	[SerializeField]
	private GameObject forEveryDayGO;

	[SerializeField]
	private Timer subscriptionTimer;

	[SerializeField]
	private Text currentSubscriptionGainText;

	[SerializeField]
	private Text activateText;

	[SerializeField]
	private Image infoImage;

	private LuxuryProductMode productMode;

	public void Init(LuxuryProductMode productMode) {
		DependencyInjector.Inject(this);
		this.productMode = productMode;
		string iconPath = string.Empty;
		// Modes not listed keep an empty icon name, so the path loaded is just "PremiumShop/".
		switch (productMode) {
			case LuxuryProductMode.Subscription: iconPath = "SubscribeWide"; break;
			case LuxuryProductMode.VipStatusPurchase: iconPath = "VipTimeWide"; break;
		}
		infoImage.sprite = uiAssetManager.LoadSprite("PremiumShop/" + iconPath);
	}

	public void UpdateInfo() {
		// Both gain rows are hidden first, so the VIP mode, which never turns them on, starts
		// hidden.
		everyDayGainGO.SetActive(false);
		forEveryDayGO.SetActive(false);
		switch (productMode) {
			case LuxuryProductMode.Subscription:
				var timestamp = settings.CurrentServerTimestamp;
				var activeSubscription = settings.Profile.GetActiveSubscription(timestamp);
				var isSubscriptionActive = activeSubscription != null;
				subscriptionTimer.gameObject.SetActive(isSubscriptionActive);
				everyDayGainGO.SetActive(isSubscriptionActive);
				forEveryDayGO.SetActive(isSubscriptionActive);
				SetActivateText(isSubscriptionActive, "labelNoActiveSubscription");
				if (isSubscriptionActive) {
					// The remaining time is expiry minus server time, for example expiry 1000 at
					// time 400 starts the timer at 600 seconds.
					var timeInSeconds = activeSubscription.TimeExpire - timestamp;
					currentSubscriptionGainText.text = "№" + activeSubscription.PremiumAmountReward.ToString("0");
					subscriptionTimer.Init(timeInSeconds);
				}
			break;
			case LuxuryProductMode.VipStatusPurchase:
				var vipTimeChecker = vipManager.GetVipStatusActiveTimeLeftInSeconds();
				// Any positive number of seconds counts as active, and the timer is still
				// initialised with the value when it is hidden.
				var isVipTimeActive = vipTimeChecker > 0;
				SetActivateText(isVipTimeActive, "labelVipStatusInactive");
				subscriptionTimer.gameObject.SetActive(isVipTimeActive);
				subscriptionTimer.Init(vipTimeChecker);
			break;
		}
	}

	private void SetActivateText(bool isActive, string label) {
		// Active state in either mode shows the same label, while inactive state shows the
		// mode-specific label passed in.
		activateText.text = isActive ? "labelGPActive".Localize() : label.Localize();
	}

}
