/*
 * Fills an upgrade blueprint card's NGUI widgets from a category, unit, schema and star count
 * (plusPoints). These come either from loose arguments for the player's current stock car or from
 * an UpgradeBlueprint for the car with its CarId. Each public Apply picks the car and icon name,
 * then the private Apply sets the background, title, stars, install price and the simple or
 * advanced rank view, calling FillParameters for the per-attribute rows. A logo under
 * manufacturerLogoParentTransform is then chosen by producer icon name, falling back to a name
 * derived from the category's primary attribute. Injected settings must be in place, via Awake,
 * before any Apply call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ThriftUpgradeBlueprintApplier : MonoBehaviour
{
	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private CarAssetManager carAssetManager;

	/// <summary>
	/// Indexed by plusPoints from 0 to 2; three plus points reuse index 2 on the black background,
	/// so at least three entries are expected.
	/// </summary>
	[SerializeField]
	private Color[] gridColors = new Color[0];

	[SerializeField]
	private UISprite gridSprite;

	[SerializeField]
	private UILabel labelNodeName;

	[SerializeField]
	private UISprite iconSprite;

	/// <summary>
	/// One entry per displayed parameter row; affections beyond this length are not shown, and null
	/// entries leave their row untouched.
	/// </summary>
	[SerializeField]
	private UpgradeParameterConfig[] parameters = new UpgradeParameterConfig[0];

	[SerializeField]
	private UITexture brandTexture;

	[SerializeField]
	private UILabel carModelLabel;

	/// <summary>
	/// Indexed by the numeric value of UpgradeCategory.
	/// </summary>
	[SerializeField]
	private Color[] categoryBackgroundColors = new Color[0];

	[SerializeField]
	private UISprite categoryBackgroundSprite;

	[SerializeField]
	private NguiLayouts.NguiLayout starsLayout;

	/// <summary>
	/// Holds children named as an icon name plus "-logo"; SetBrandIcon makes only the matching one
	/// visible.
	/// </summary>
	[SerializeField]
	private Transform manufacturerLogoParentTransform;

	[SerializeField]
	private UIRect installPriceConsumableRect;

	[SerializeField]
	private UISprite installPriceConsumableIconSprite;

	[SerializeField]
	private UILabel installPriceConsumableCountLabel;

	[SerializeField]
	private UILabel installPriceFundsLabel;

	[SerializeField]
	private UIRect showAdvancedParameters;

	[SerializeField]
	private UIRect showSimpleParameters;

	[SerializeField]
	private UILabel labelCarRankDiff;

	[SerializeField]
	private UISprite carDiffArrowSprite;

	[SerializeField]
	private UIRect lockRect;

	/// <summary>
	/// Injects settings and carAssetManager; every Apply reads settings, so this has to run before
	/// the first Apply.
	/// </summary>
	private void Awake()
	{
		DependencyInjector.Inject(this);
	}

	/// <summary>
	/// Shows a branded blueprint for the current car's stock car; brand and plusPoints pick both
	/// the icon and the producer logo, and the lock overlay is hidden, which only this overload
	/// does.
	/// </summary>
	public void Apply(UpgradeCategory category, UpgradeUnit unit, short schema, int plusPoints, UpgradeBrand brand, bool absoluteValues)
	{
		Car stockCar = settings.Profile.PlayerCars.CurrentCar.StockCar;
		Apply(stockCar, category, unit, schema, plusPoints, UpgradeBlueprintExtensions.GetIcon(category, unit, plusPoints, brand), absoluteValues);
		if (manufacturerLogoParentTransform != null)
		{
			SetBrandIcon(GetBlueprintProducerIconName(stockCar.Upgrades, category, brand, plusPoints));
		}
		UIRectVisibilityHelper.SetVisibility(lockRect, false);
	}

	/// <summary>
	/// Unbranded variant: uses the generic icon for category and unit and a producer logo derived
	/// from the primary attribute; lockRect is left as it was.
	/// </summary>
	public void Apply(UpgradeCategory category, UpgradeUnit unit, short schema, int plusPoints, bool absoluteValues)
	{
		Car stockCar = settings.Profile.PlayerCars.CurrentCar.StockCar;
		Apply(stockCar, category, unit, schema, plusPoints, UpgradeBlueprintExtensions.GetUnbrandedIcon(category, unit), absoluteValues);
		if (manufacturerLogoParentTransform != null)
		{
			SetBrandIcon(GetFictionaryBrandIconName(stockCar.Upgrades, category));
		}
	}

	/// <summary>
	/// Looks the car up by the blueprint's CarId, so logo, model name and price follow that car
	/// rather than the current one.
	/// </summary>
	public void Apply(UpgradeBlueprint blueprint, bool absoluteValues)
	{
		int carId = blueprint.CarId;
		Car car = settings.Cars[carId];
		Apply(car, blueprint.Category, blueprint.Unit, blueprint.Schema, blueprint.PlusPoints, blueprint.GetIcon(), absoluteValues);
		if (manufacturerLogoParentTransform != null)
		{
			SetBrandIcon(GetBlueprintProducerIconName(car.Upgrades, blueprint));
		}
	}

	/// <summary>
	/// Shared rendering path. Optional widgets are null-checked, so one component serves card
	/// layouts that omit them, while gridSprite, labelNodeName and iconSprite are always written.
	/// Parameter rows and rank come from the player's current car, not from the car argument.
	/// </summary>
	private void Apply(Car car, UpgradeCategory category, UpgradeUnit unit, short schema, int plusPoints, string iconName, bool absoluteValues)
	{
		// Three plus points switch to the black grid with gridColors[2]; otherwise the white grid
		// uses plusPoints as the index, e.g. 1 uses gridColors[1].
		if (plusPoints == 3)
		{
			gridSprite.spriteName = "Blueprints_bg_b";
			gridSprite.color = gridColors[2];
		}
		else
		{
			gridSprite.spriteName = "Blueprints_bg_w";
			gridSprite.color = gridColors[plusPoints];
		}
		// Key is Upgrade_<category>_<unit>, localized, uppercased, with each space doubled, e.g.
		// "A B" becomes "A  B".
		labelNodeName.text = ("Upgrade_" + category + "_" + unit).Localize().ToUpper().Replace(" ", "  ");
		iconSprite.spriteName = iconName;
		int rank;
		// rank is the rank change reported by GetAffections and drives the simple view below.
		FillParameters(category, unit, schema, absoluteValues, out rank);
		if (brandTexture != null)
		{
			Texture2D brandLogo = carAssetManager.GetBrandLogo(car.BrandName);
			if (brandLogo != null)
			{
				brandTexture.mainTexture = brandLogo;
			}
		}
		if (carModelLabel != null)
		{
			carModelLabel.text = car.ModelName;
		}
		if (categoryBackgroundSprite != null)
		{
			categoryBackgroundSprite.color = categoryBackgroundColors[(int)category];
		}
		// Child i is active only when i < plusPoints, so 2 plus points show the first two stars;
		// the layout is rerun once the flags are set.
		if (starsLayout != null)
		{
			for (int i = 0; i < starsLayout.transform.childCount; i++)
			{
				Transform child = starsLayout.transform.GetChild(i);
				child.gameObject.SetActive(i < plusPoints);
			}
			starsLayout.ForceExecute();
		}
		// The price block is filled only when all four of its widgets are assigned.
		if (installPriceConsumableRect != null && installPriceConsumableIconSprite != null && installPriceConsumableCountLabel != null && installPriceFundsLabel != null)
		{
			// plusPoints is cast directly to UpgradeBlueprintType to select the price tier.
			Price upgradePrice = EVTELIX.Upgrade.GetUpgradePrice(car, category, unit, (UpgradeBlueprintType)plusPoints);
			UIRectVisibilityHelper.SetVisibility(installPriceConsumableRect, upgradePrice.HaveConsumables());
			if (upgradePrice.HaveConsumables())
			{
				// Only the first consumable of the price is shown, as sprite "Consumable-<name>"
				// and count "x<n>".
				KeyValuePair<Consumable, int> keyValuePair = upgradePrice.Consumables.First();
				installPriceConsumableIconSprite.spriteName = "Consumable-" + keyValuePair.Key;
				installPriceConsumableCountLabel.text = "x" + keyValuePair.Value;
			}
			// Format "0" prints the amount with no decimal places.
			installPriceFundsLabel.text = upgradePrice.Amount.ToString("0");
		}
		// Exactly one of the two parameter views is visible, following the global advanced-view
		// option.
		UIRectVisibilityHelper.SetVisibility(showSimpleParameters, !Options.IsBlueprintsAdvancedView);
		UIRectVisibilityHelper.SetVisibility(showAdvancedParameters, Options.IsBlueprintsAdvancedView);
		if (!Options.IsBlueprintsAdvancedView)
		{
			if (labelCarRankDiff != null)
			{
				// The label carries only the magnitude; the arrow below carries the direction.
				labelCarRankDiff.text = Mathf.Abs(rank).ToString();
			}
			if (carDiffArrowSprite != null)
			{
				// A zero rank hides the arrow. Mathf.Sign returns 1 for zero, so only negative
				// ranks flip the arrow down and turn it red; e.g. rank -3 shows "3" with a red
				// down arrow.
				carDiffArrowSprite.alpha = ((rank != 0) ? 1f : 0f);
				carDiffArrowSprite.spriteName = "stats_arrow";
				carDiffArrowSprite.flip = ((!(Mathf.Sign(rank) > 0f)) ? UISprite.Flip.Vertically : UISprite.Flip.Nothing);
				carDiffArrowSprite.color = ((!(Mathf.Sign(rank) > 0f)) ? Color.red : Color.green);
			}
		}
	}

	/// <summary>
	/// Writes one row per UpgradeParameterConfig from the affections GetAffections returns for the
	/// current car, then shows only the layout matching absoluteValues. A name label's parent is
	/// the row object that gets toggled and its grandparent holds the layout; the first config with
	/// a label supplies each layout.
	/// </summary>
	private void FillParameters(UpgradeCategory category, UpgradeUnit unit, short schema, bool absoluteValues, out int rank)
	{
		List<EVTELIX.Upgrade.Parameter> affections = EVTELIX.Upgrade.GetAffections(settings.Profile.PlayerCars.CurrentCar, category, unit, schema, out rank);
		// Loops over the larger count, but indexes past parameters.Length yield null and are
		// skipped, so rows stop at the configured count.
		int rowCount = Mathf.Max(affections.Count, parameters.Length);
		NguiLayouts.NguiLayout absoluteLayout = null;
		NguiLayouts.NguiLayout relativeLayout = null;
		for (int i = 0; i < rowCount; i++)
		{
			UpgradeParameterConfig upgradeParameterConfig = (i < 0 || i >= parameters.Length) ? null : parameters[i];
			if (upgradeParameterConfig == null)
			{
				continue;
			}
			if (absoluteLayout == null && upgradeParameterConfig.NameAbsoluteLabel != null)
			{
				absoluteLayout = upgradeParameterConfig.NameAbsoluteLabel.transform.parent.parent.GetComponent<NguiLayouts.NguiLayout>();
			}
			if (relativeLayout == null && upgradeParameterConfig.NameRelativeLabel != null)
			{
				relativeLayout = upgradeParameterConfig.NameRelativeLabel.transform.parent.parent.GetComponent<NguiLayouts.NguiLayout>();
			}
			// Configured rows with no matching affection are hidden in both modes, so values from
			// an earlier Apply do not stay visible.
			if (i >= affections.Count)
			{
				if (upgradeParameterConfig.NameRelativeLabel != null)
				{
					upgradeParameterConfig.NameRelativeLabel.transform.parent.gameObject.SetActive(false);
				}
				if (upgradeParameterConfig.NameAbsoluteLabel != null)
				{
					upgradeParameterConfig.NameAbsoluteLabel.transform.parent.gameObject.SetActive(false);
				}
				continue;
			}
			EVTELIX.Upgrade.Parameter parameter = affections[i];
			if (absoluteValues)
			{
				if (upgradeParameterConfig.NameAbsoluteLabel != null)
				{
					upgradeParameterConfig.NameAbsoluteLabel.transform.parent.gameObject.SetActive(true);
					upgradeParameterConfig.NameAbsoluteLabel.text = parameter.Attribute.Localize();
				}
				if (upgradeParameterConfig.ValueAbsoluteLabel != null)
				{
					upgradeParameterConfig.ValueAbsoluteLabel.text = parameter.GetAffectText(false, true, true);
				}
			}
			else
			{
				if (upgradeParameterConfig.NameRelativeLabel != null)
				{
					upgradeParameterConfig.NameRelativeLabel.transform.parent.gameObject.SetActive(true);
					upgradeParameterConfig.NameRelativeLabel.text = parameter.Attribute.Localize();
				}
				if (upgradeParameterConfig.ValueRelativeLabel != null)
				{
					upgradeParameterConfig.ValueRelativeLabel.text = parameter.GetAffectText(true, true, false);
				}
				if (upgradeParameterConfig.ArrowSprite != null && upgradeParameterConfig.EqualSprite != null)
				{
					// A zero change shows the equal sprite instead of the arrow. Otherwise GetSign
					// sets direction (flipped when false) and GetPositiveness sets color, and the
					// two can differ, e.g. a falling value that counts as good gets a green down
					// arrow.
					if (parameter.IsZero())
					{
						upgradeParameterConfig.ArrowSprite.alpha = 0f;
						upgradeParameterConfig.EqualSprite.alpha = 1f;
					}
					else
					{
						upgradeParameterConfig.ArrowSprite.alpha = 1f;
						upgradeParameterConfig.EqualSprite.alpha = 0f;
						upgradeParameterConfig.ArrowSprite.spriteName = "stats_arrow";
						upgradeParameterConfig.ArrowSprite.flip = (parameter.GetSign() ? UISprite.Flip.Nothing : UISprite.Flip.Vertically);
						upgradeParameterConfig.ArrowSprite.color = ((!parameter.GetPositiveness()) ? Color.red : Color.green);
					}
				}
			}
		}
		// Only the layout for the current mode is shown and rerun, and the other is hidden; if no
		// row supplied a layout, its visibility is left as is.
		if (absoluteValues)
		{
			if (relativeLayout != null)
			{
				UIRectVisibilityHelper.SetVisibility(relativeLayout.GetComponent<UIRect>(), false);
			}
			if (absoluteLayout != null)
			{
				UIRectVisibilityHelper.SetVisibility(absoluteLayout.GetComponent<UIRect>(), true);
				absoluteLayout.ForceExecute();
			}
		}
		else
		{
			if (absoluteLayout != null)
			{
				UIRectVisibilityHelper.SetVisibility(absoluteLayout.GetComponent<UIRect>(), false);
			}
			if (relativeLayout != null)
			{
				UIRectVisibilityHelper.SetVisibility(relativeLayout.GetComponent<UIRect>(), true);
				relativeLayout.ForceExecute();
			}
		}
	}

	/// <summary>
	/// Appends "-logo" and shows the child whose name matches exactly, hiding all others; if none
	/// match, no logo is visible.
	/// </summary>
	private void SetBrandIcon(string iconName)
	{
		iconName += "-logo";
		foreach (Transform item in manufacturerLogoParentTransform)
		{
			UIRectVisibilityHelper.SetVisibility(item.GetComponent<UIRect>(), item.name == iconName);
		}
	}

	/// <summary>
	/// Uses the blueprint's own brand icon, falling back to the attribute-derived name when that
	/// returns null.
	/// </summary>
	public static string GetBlueprintProducerIconName(Upgrades upgrades, UpgradeBlueprint blueprint)
	{
		string brandIcon = blueprint.GetBrandIcon();
		if (brandIcon != null)
		{
			return brandIcon;
		}
		return GetFictionaryBrandIconName(upgrades, blueprint.Category);
	}

	/// <summary>
	/// Same fallback, with the brand icon chosen by brand and plusPoints.
	/// </summary>
	public static string GetBlueprintProducerIconName(Upgrades upgrades, UpgradeCategory category, UpgradeBrand brand, int plusPoints)
	{
		string brandIcon = brand.GetBrandIcon(plusPoints);
		if (brandIcon != null)
		{
			return brandIcon;
		}
		return GetFictionaryBrandIconName(upgrades, category);
	}

	/// <summary>
	/// Maps the primary attribute of the car's upgrade assembly for this category to a fixed
	/// producer name; attributes not listed fall to the default, the same name POWER gets.
	/// </summary>
	private static string GetFictionaryBrandIconName(Upgrades upgrades, UpgradeCategory category)
	{
		UpgradeAttribute primary = EVTELIX.Upgrades.GetUpgradeAssembly(upgrades, category).Primary;
		switch (primary)
		{
		case UpgradeAttribute.POWER:
			return "Tokyo";
		case UpgradeAttribute.TORQUE:
			return "Antrieb";
		case UpgradeAttribute.WEIGHT:
			return "Tokyo";
		case UpgradeAttribute.DURABILITY:
			return "EP";
		case UpgradeAttribute.GRIP:
			return "SCA";
		case UpgradeAttribute.NITRO_TORQUE:
			return "Carbon";
		case UpgradeAttribute.NITRO_DURATION:
			return "Carbon";
		case UpgradeAttribute.SHIFT_TIME:
			return "Tokyo";
		default:
			return "Tokyo";
		}
	}
}
