/*
 * Fills a blueprint-improver card. A null improver only sets the title to "NULL"; a non-null one
 * gets dependencies injected and then has its title, icon, description, footer, grid, car and
 * stars set from its type and CarId. The improver type drives most choices, both through
 * comparisons and as a numeric index into iconBGColors and gridColors, while the star count comes
 * from GetImproverStars. SetupStars serves both the card's own stars and the footer's from/to star
 * rows.
 */
using System;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ThriftUpgradeBlueprintImproverApplier : MonoBehaviour
{
	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private CarAssetManager carAssetManager;

	[SerializeField]
	private Color[] gridColors = new Color[0];

	[SerializeField]
	private UISprite gridSprite;

	[SerializeField]
	private UILabel nodeNameLabel;

	[SerializeField]
	private UILabel descriptionLabel;

	[SerializeField]
	private UISprite iconSprite;

	[SerializeField]
	private UISprite iconBGSprite;

	[SerializeField]
	private Color[] iconBGColors = new Color[0];

	[SerializeField]
	private UITexture brandTexture;

	[SerializeField]
	private UILabel carModelLabel;

	[SerializeField]
	private NguiLayouts.NguiLayout starsLayout;

	[SerializeField]
	private UIRect footerUpgradeRect;

	[SerializeField]
	private NguiLayouts.NguiLayout footerUpgradeStarsFromLayout;

	[SerializeField]
	private NguiLayouts.NguiLayout footerUpgradeStarsToLayout;

	[SerializeField]
	private UIRect footerModifyRect;

	/// <summary>
	/// Injection happens here on every call rather than in Awake, so settings and carAssetManager
	/// are set before SetupCar reads them.
	/// </summary>
	public void Apply(UpgradeBlueprintImprover blueprintImprover)
	{
		if (blueprintImprover == null)
		{
			nodeNameLabel.text = "NULL";
			return;
		}
		DependencyInjector.Inject(this);
		SetupNameIconDescription(blueprintImprover.Type);
		SetupFooterRects(blueprintImprover.Type);
		SetupGrid(blueprintImprover.Type);
		SetupCar(blueprintImprover.CarId);
		SetupStars(blueprintImprover.GetImproverStars(), starsLayout);
	}

	/// <summary>
	/// Runs only when both footer rects are assigned. Both are hidden first, then UPGRADE_1 shows 1
	/// to 2 stars, UPGRADE_2 shows 2 to 3, and the three MODIFY types show the modify footer; any
	/// other type leaves both hidden.
	/// </summary>
	private void SetupFooterRects(UpgradeBlueprintImproverType improverType)
	{
		if (!(footerUpgradeRect == null) && !(footerModifyRect == null))
		{
			UIRectVisibilityHelper.SetVisibility(footerUpgradeRect, false);
			UIRectVisibilityHelper.SetVisibility(footerModifyRect, false);
			switch (improverType)
			{
			case UpgradeBlueprintImproverType.UPGRADE_1:
				UIRectVisibilityHelper.SetVisibility(footerUpgradeRect, true);
				SetupStars(1, footerUpgradeStarsFromLayout);
				SetupStars(2, footerUpgradeStarsToLayout);
				break;
			case UpgradeBlueprintImproverType.UPGRADE_2:
				UIRectVisibilityHelper.SetVisibility(footerUpgradeRect, true);
				SetupStars(2, footerUpgradeStarsFromLayout);
				SetupStars(3, footerUpgradeStarsToLayout);
				break;
			case UpgradeBlueprintImproverType.MODIFY_1:
			case UpgradeBlueprintImproverType.MODIFY_2:
			case UpgradeBlueprintImproverType.MODIFY_3:
				UIRectVisibilityHelper.SetVisibility(footerModifyRect, true);
				break;
			}
		}
	}

	private void SetupNameIconDescription(UpgradeBlueprintImproverType improverType)
	{
		// The value 0 and UPGRADE_2 get the upgrader title and star icon, each with its own
		// description; every other type gets the modifier title, icon and description.
		if (improverType == 0 || improverType == UpgradeBlueprintImproverType.UPGRADE_2)
		{
			nodeNameLabel.text = "labelNewMechanicUpgraderName".Localize().ToUpper().Replace(" ", "  ");
			iconSprite.spriteName = "Crew_star";
			if (descriptionLabel != null)
			{
				if (improverType == 0)
				{
					descriptionLabel.text = "labelNewMechanicUpgadeToYellow".Localize();
				}
				else if (improverType == UpgradeBlueprintImproverType.UPGRADE_2)
				{
					descriptionLabel.text = "labelNewMechanicUpgadeToBlack".Localize();
				}
			}
		}
		else
		{
			nodeNameLabel.text = "labelNewMechanicModifierName".Localize().ToUpper().Replace(" ", "  ");
			iconSprite.spriteName = "Bluprints_icon_modify";
			if (descriptionLabel != null)
			{
				descriptionLabel.text = "labelNewMechanicRerollBlueprint".Localize();
			}
		}
		// iconBGColors is indexed by the type's numeric value.
		iconBGSprite.color = iconBGColors[(int)improverType];
	}

	private void SetupGrid(UpgradeBlueprintImproverType improverType)
	{
		if (gridSprite != null)
		{
			// Only MODIFY_3 uses the black grid; gridColors is indexed by the type's numeric
			// value.
			gridSprite.spriteName = ((improverType == UpgradeBlueprintImproverType.MODIFY_3) ? "Blueprints_bg_b" : "Blueprints_bg_w");
			gridSprite.color = gridColors[(int)improverType];
		}
	}

	/// <summary>
	/// When the car lookup yields null, the logo texture and model label are cleared; a found car
	/// with no logo keeps the previous texture.
	/// </summary>
	private void SetupCar(int carId)
	{
		Car car = settings.Cars[carId];
		if (car != null)
		{
			Texture2D brandLogo = carAssetManager.GetBrandLogo(car.BrandName);
			if (brandLogo != null)
			{
				brandTexture.mainTexture = brandLogo;
			}
			carModelLabel.text = car.ModelName;
		}
		else
		{
			brandTexture.mainTexture = null;
			carModelLabel.text = string.Empty;
		}
	}

	/// <summary>
	/// Activates the first starsCount children and reruns the layout; a null layout is ignored.
	/// </summary>
	private void SetupStars(int starsCount, NguiLayouts.NguiLayout layout)
	{
		if (layout != null)
		{
			for (int i = 0; i < layout.transform.childCount; i++)
			{
				Transform child = layout.transform.GetChild(i);
				child.gameObject.SetActive(i < starsCount);
			}
			layout.ForceExecute();
		}
	}
}
