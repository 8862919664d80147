using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a prize box of the shop: its picture, name and gold price. Back closes it.
/// </summary>
public class ChestPopupScreen : ScreenController
{
	[Inject]
	private UIAssetManager uiAssetManager;

	[SerializeField]
	private Image boxImage;

	[SerializeField]
	private Text titleText;

	[SerializeField]
	private Text priceText;

	/// <summary>
	/// Runs once the screen has started, when Init may be called.
	/// </summary>
	public event Action OnStarted;

	public PurchasePrizeBox PrizeBox { get; private set; }

	public PurchaseSource Source { get; private set; }

	/// <summary>
	/// The box's picture in the shop's sprites.
	/// </summary>
	public static string GetPrizeBoxSpriteName(PurchasePrizeBox prizeBox)
	{
		return "PrizeBox-" + prizeBox.Type;
	}

	public static string GetPrizeBoxNameLocalized(PurchasePrizeBox prizeBox)
	{
		return Localization.Get("labelPrizeBox_" + prizeBox.Type);
	}

	protected override void OnStart()
	{
		OnStarted.Fire();
	}

	public void Init(PurchasePrizeBox prizeBox, PurchaseSource source)
	{
		PrizeBox = prizeBox;
		Source = source;
		boxImage.sprite = uiAssetManager.LoadSprite("PremiumShop/" + GetPrizeBoxSpriteName(prizeBox));
		titleText.text = GetPrizeBoxNameLocalized(prizeBox);
		priceText.ShowSingleCurrency(prizeBox.Price.PremiumAmount, CurrencyType.GOLD);
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}
}
