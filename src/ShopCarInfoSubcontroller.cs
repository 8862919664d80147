/*
 * Fills a shop panel with one car's data: brand and model, three parameter bars, acceleration
 * times, drive layout, engine, prices and buy buttons. Init is the entry point. A null car blanks
 * the panel through InitEmpty; otherwise Init records the car's two stock flags and then runs
 * SetParameters, SetStats and SetPricesAndButtons in that order. When a custom build is passed,
 * its shop stats, price and premium-only flag replace the base car's. Brand, model, drive type and
 * engine still come from the base car.
 */
using System.Collections.Generic;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using Upgrades = EVTELIX.Upgrades;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ShopCarInfoSubcontroller : MonoBehaviour
{
	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private PurchaseManager purchaseManager;

	[Inject]
	private CarAssetManager carAssetManager;

    [Inject]
    private UIManager uiManager;

    [SerializeField]
    private UITexture carBrandTexture;

    [SerializeField]
	private UILabel carBrandNameLabel;

    [SerializeField]
	private UILabel carModelNameLabel;

    [SerializeField]
	private UILabel param1Name;

    [SerializeField]
	private UILabel param1Value;

    [SerializeField]
	private UISprite param1Bar;

    [SerializeField]
	private UILabel param2Name;

    [SerializeField]
	private UILabel param2Value;

    [SerializeField]
	private UISprite param2Bar;

    [SerializeField]
	private UILabel param3Name;

    [SerializeField]
	private UILabel param3Value;

    [SerializeField]
	private UISprite param3Bar;

    [SerializeField]
	private UISprite driveFrontSprite;

    [SerializeField]
	private UISprite driveRearSprite;

    [SerializeField]
	private UILabel statEngineTypeLabel;

    [SerializeField]
	private UISprite stat60MphIconSprite;

    [SerializeField]
	private UILabel stat60mphValue;

	[SerializeField]
	private UILabel stat14mValue;

	[SerializeField]
	private GameObject buyBlockGO;

	[SerializeField]
	private UILabel cashLabel;

	[SerializeField]
	private UILabel premiumLabel;

	[SerializeField]
	private UILabel premiumOnlyLabel;

	[SerializeField]
	private UILabel lockedMessageLabel;

	[SerializeField]
	private GameObject cashBuyButtonGO;

	[SerializeField]
	private GameObject premiumBuyButtonGO;

	[SerializeField]
	private GameObject premiumOnlyBuyButtonGO;

    [SerializeField]
    private GameObject customBuildCarGO;

    [SerializeField]
    private UILabel customBuildCarRankLabel;

    [SerializeField]
    private UILabel customBuildCarAuthorLabel;

    /// <summary>
    /// Set from the config on every non-null Init and read later in SetPricesAndButtons. It hides
    /// the buy block for non-custom cars and selects the out-of-stock message.
    /// </summary>
    private bool isOutOfStockCar;

    /// <summary>
    /// Selects the in-stock message, but only when the car is not also out of stock.
    /// </summary>
    private bool isInStockCar;

	private int premiumButtonSizeX;

    /// <summary>
    /// Injection runs first because everything below and in Init reads injected fields. Parameter
    /// names and the 0-60 icon are set only here, so the icon follows the unit option as it stood
    /// when the panel woke.
    /// </summary>
    private void Awake()
    {
        DependencyInjector.Inject(this);

        this.param1Name.text = "UpgradeParam_POWER".Localize();
        this.param2Name.text = "UpgradeParam_WEIGHT".Localize();
        this.param3Name.text = "UpgradeParam_GRIP".Localize();
        this.stat60MphIconSprite.spriteName = Options.IsMetric ? "100kmh" : "60mph";
    }

	public void Init(Car car, CarCustomBuild carCustomBuild)
	{
		// A null car blanks the panel instead of reaching the car members below.
		if (car == null)
		{
			InitEmpty();
			return;
		}

		// Both flags are stored before the setters run, because SetPricesAndButtons reads these
		// fields rather than asking the config again.
		this.isOutOfStockCar = this.settings.Config.IsOutOfStock(car);
		this.isInStockCar = this.settings.Config.IsInStockMarked(car);

        SetParameters(carCustomBuild != null ? carCustomBuild.ShopStats : car.CarShopStats);
        SetStats(car, carCustomBuild);
		SetPricesAndButtons(car, carCustomBuild);
	}

    /// <summary>
    /// Each bar is filled with the current value over the configured maximum. Both values go
    /// through MeasurementUnit, their metric fields are divided, and the result is clamped to 0..1.
    /// Example: power 250 against a maximum of 500 gives 0.5, so the bar's right anchor sits at
    /// half its parent's width. Alpha is set back to 1 because InitEmpty hides the bars with alpha
    /// 0.
    /// </summary>
    private void SetParameters(CarShopStats carStats)
    {
	    Upgrades.UpgradeResult maxCarAttributes = this.settings.Cars.AttributesMax;

		// Power
	    float currentPower = Upgrades.FromFixedFloat(carStats.Power);
	    MeasurementUnit currentPowerMU = MeasurementUnit.ToMU(UpgradeAttribute.POWER, currentPower);
	    MeasurementUnit maxPowerMU = MeasurementUnit.ToMU(UpgradeAttribute.POWER, maxCarAttributes.Power);

        float powerBarCoeff = Mathf.Clamp01(currentPowerMU.metric / maxPowerMU.metric);
        this.param1Bar.alpha = 1f;
        // After the relative right anchor changes, ResetAnchors is called so the widget picks up
        // the new position.
        this.param1Bar.rightAnchor.Set(powerBarCoeff, 0);
        this.param1Bar.ResetAnchors();
        // The label is the MeasurementUnit's string form followed by its unit suffix.
        this.param1Value.text = currentPowerMU + currentPowerMU.Suffix;

		// Weight
		float currentWeight = Upgrades.FromFixedFloat(carStats.Weight);
        // The same locals are reused for weight and then for grip; only the attribute passed to
        // ToMU changes.
        currentPowerMU = MeasurementUnit.ToMU(UpgradeAttribute.WEIGHT, currentWeight);
		maxPowerMU = MeasurementUnit.ToMU(UpgradeAttribute.WEIGHT, maxCarAttributes.Weight);

		powerBarCoeff = Mathf.Clamp01(currentPowerMU.metric / maxPowerMU.metric);
        this.param2Bar.alpha = 1f;
        this.param2Bar.rightAnchor.Set(powerBarCoeff, 0);
        this.param2Bar.ResetAnchors();
        this.param2Value.text = currentPowerMU + currentPowerMU.Suffix;

	    // Grip
	    float carGrip = Upgrades.FromFixedFloat(carStats.Grip);
	    currentPowerMU = MeasurementUnit.ToMU(UpgradeAttribute.GRIP, carGrip);
	    maxPowerMU = MeasurementUnit.ToMU(UpgradeAttribute.GRIP, maxCarAttributes.Grip);

		float driveBarCoeff = Mathf.Clamp01(currentPowerMU.metric / maxPowerMU.metric);
		this.param3Bar.alpha = 1f;
		this.param3Bar.rightAnchor.Set(driveBarCoeff, 0);
		this.param3Bar.ResetAnchors();
		this.param3Value.text = currentPowerMU + currentPowerMU.Suffix;
    }

    private void SetStats(Car car, CarCustomBuild carCustomBuild)
    {
        this.carBrandTexture.mainTexture = this.carAssetManager.GetBrandLogo(car.BrandName);
        this.carBrandNameLabel.text = car.BrandName;
        this.carModelNameLabel.text = car.ShortModelName;

        // The author line is filled only for a custom build and is cleared otherwise, so text from
        // an earlier Init does not remain.
        this.customBuildCarAuthorLabel.text = (carCustomBuild != null) ? "labelDesignedBy".Localize(carCustomBuild.Name) : string.Empty;
        // Brand and model labels take whatever color the top panel picks for this car and build.
        this.carBrandNameLabel.color = this.carModelNameLabel.color = uiManager.TopPanel.GetCarNameColor(car, carCustomBuild);

	    // Same stats source as in Init: the custom build's stats when one is present.
	    CarShopStats carStats = (carCustomBuild != null) ? carCustomBuild.ShopStats : car.CarShopStats;

	    // The fixed-point stat is converted to float and shown with two decimals, so 3.456 becomes
	    // "3.46" plus the localized seconds label. The quarter-mile time below uses one decimal.
	    float time60 = Upgrades.FromFixedFloat(carStats.Time60mphInMillis);
		stat60mphValue.text = time60.ToString("0.00") + " " + "labelSEC".Localize();

	    float timeQuarter = Upgrades.FromFixedFloat(carStats.Time14mileInMillis);
		stat14mValue.text = timeQuarter.ToString("0.0") + " " + "labelSEC".Localize();

		// The front indicator lights for 4WD, AWD and FWD, and the rear for 4WD, AWD and RWD, so
		// all-wheel types light both.
		bool needsFD = car.Details.GearType == GearType.GEAR_4WD || car.Details.GearType == GearType.GEAR_AWD ||
						car.Details.GearType == GearType.GEAR_FWD;
		driveFrontSprite.color = needsFD ? Color.green : Color.white;

		bool needsRD = car.Details.GearType == GearType.GEAR_4WD || car.Details.GearType == GearType.GEAR_AWD ||
						car.Details.GearType == GearType.GEAR_RWD;
		driveRearSprite.color = needsRD ? Color.green : Color.white;
		// A lit rear sprite is drawn above the front one; otherwise it is drawn below. For FWD,
		// the white rear sprite sits under the green front one.
		driveRearSprite.depth = needsRD ? driveFrontSprite.depth + 1 : driveFrontSprite.depth - 1;

		statEngineTypeLabel.text = car.Engine;
	}

	private void SetPricesAndButtons(Car car, CarCustomBuild carCustomBuild)
	{
		// Buy elements
		buyBlockGO.SetActive(!this.isOutOfStockCar);

        // Out-of-stock cars lose the buy block above, but a custom build always shows it.
        if (carCustomBuild != null)
        {
            buyBlockGO.SetActive(true);
        }

        // Select prices
        Price carPrice = carCustomBuild != null ? carCustomBuild.Price : car.PurchasePrice;
		// Cash turns red when the profile cannot afford the price. The premium labels below are
		// amber when affordable and red otherwise.
		cashLabel.text = carPrice.Amount.ToString("0");
        cashLabel.color = carPrice.IsEnoughFunds(this.settings.Profile) ? Color.white : Color.red;
		
        string premiumPrice = carPrice.PremiumAmount.ToString("0");
		premiumOnlyLabel.text = premiumPrice;
		premiumLabel.text = premiumPrice;

        premiumLabel.color = premiumOnlyLabel.color =
            carPrice.IsEnoughPremiumFunds(this.settings.Profile) ? new Color(1f, 0.75f, 0f) : Color.red;

		// Select buy button
		bool isPurchasable = purchaseManager.IsPurchasable(car, false);

		// A car that is not purchasable is only kept locked when its achievement-level unlock is
		// above the player's level; the message then names the required level. Example: unlock 5
		// with profile level 3 gives the message with 5. Profile level 5, or no entry for the car,
		// sets isPurchasable to true.
		string message = string.Empty;
		// Is car locked by AL or Rank and can't be purchased
		if (!isPurchasable)
		{
			Dictionary<int, int> unlocks = this.settings.Config.CarsUnlocksByAchievementLevels(this.settings.Profile.AchievementLevelVersion);
			if (unlocks.ContainsKey(car.Id) && unlocks[car.Id] > this.settings.Profile.AchievementLevel)
			{
				// Race-tier cars use a different message tag with the same level argument.
				string localizationTag = car.Tier != Tier.RACE ? "labelCarNeedAL" : "labelAchlevelBuyForCredits";
				message = localizationTag.Localize(unlocks[car.Id]);
			}
			else
			{
				isPurchasable = true;
			}
		}

		// Car is locked
		this.lockedMessageLabel.gameObject.SetActive(!isPurchasable || this.isInStockCar || this.isOutOfStockCar);

		// Set message
		if (this.isOutOfStockCar)
		{
			// Stock messages replace any lock message, and out-of-stock is checked first.
			message = "labelDescrRareCarsOut".Localize();
		}
		else if(this.isInStockCar)
		{
			message = "labelDescrRareCarsIn".Localize();
		}
		this.lockedMessageLabel.text = message;

		bool isPremiumOnly = carCustomBuild != null ? carCustomBuild.PremiumOnly : car.PremiumOnly;
		// The single premium-only button replaces the cash and premium buttons only when the car
		// counts as purchasable at this point.
		bool premiumOnly = isPurchasable && isPremiumOnly;

		this.cashBuyButtonGO.SetActive(!premiumOnly);
		this.premiumBuyButtonGO.SetActive(!premiumOnly);
		this.premiumOnlyBuyButtonGO.SetActive(premiumOnly);

        bool isCustomBuilt = carCustomBuild != null;

        this.customBuildCarGO.SetActive(isCustomBuilt);

        if (isCustomBuilt)
        {
            this.customBuildCarRankLabel.text = carCustomBuild.PotentialRank.ToString();
        }

        // This last SetActive decides whether the locked message shows: hidden for a custom build
        // and active otherwise, whatever was set above.
        this.lockedMessageLabel.gameObject.SetActive(! isCustomBuilt);
    }

    /// <summary>
    /// Blanks the fields Init would fill, hides the bars through alpha and hides the buy block. The
    /// engine label, buy buttons, lock message and custom-build block are left as they were.
    /// </summary>
    private void InitEmpty()
    {
        this.carBrandTexture.mainTexture = null;
        this.carBrandNameLabel.text = string.Empty;
        this.carModelNameLabel.text = string.Empty;
        this.customBuildCarAuthorLabel.text = string.Empty;

        this.param1Value.text =
        this.param2Value.text =
        this.param3Value.text = string.Empty;

        this.param1Bar.alpha =
        this.param2Bar.alpha =
        this.param3Bar.alpha = 0f;

        this.driveFrontSprite.color =
		this.driveRearSprite.color = Color.white;

        // Zero times go through the ToLocalizedSec extension instead of the float formatting used
        // in SetStats.
        this.stat60mphValue.text = "0".ToLocalizedSec();
        this.stat14mValue.text = "0".ToLocalizedSec();

        this.carBrandNameLabel.color =
        this.carModelNameLabel.color = Color.white;

        this.buyBlockGO.SetActive(false);
    }
}
