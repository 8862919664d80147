/*
 * Drives one inventory cell for an upgrade blueprint, picking one of three mutually exclusive
 * layouts. Init stores the blueprint, tints the cell background, and then routes to a random-prize
 * view, an advanced parameter list or a simple rank view. Each Update method first toggles the
 * three view roots so only its own is shown. The advanced and simple views both read affections
 * from EVTELIX.Upgrade.GetAffections using the injected settings. The advanced view uses the list,
 * while the simple view uses only the out correction value.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts;
using UnityEngine;

public class InventoryItemBlueprintSubcontroller : QuickGettersMonoBehaviour
{
	/// <summary>
	/// Filled by DependencyInjector.Inject in Awake, so it is available before Init runs.
	/// </summary>
	[Inject]
	private EVTELIX.Settings settings;

	[SerializeField]
	private UIRect simpleViewRect;
	[SerializeField]
	private UILabel simpleUnitNameLabel;
	[SerializeField]
	private UIWidget simpleUnitNameBackgroundWidget;
	[SerializeField]
	private UISprite simpleIconSprite;
	[SerializeField]
	private UILabel simpleCarRankLabel;
	[SerializeField]
	private NguiLayout simpleCarRankLayout;
	[SerializeField]
	private UIWidget simpleRankArrowUpWidget;
	[SerializeField]
	private UIWidget simpleRankArrowDownWidget;
	[SerializeField]
	private UIWidget simpleMarkLockWidget;
	[SerializeField]
	private UISprite simpleMarkLockIconSprite;

	[SerializeField]
	private UIRect advancedViewRect;
	[SerializeField]
	private UISprite advancedIconSprite;
	[SerializeField]
	private UIWidget advancedMarkLockWidget;
	[SerializeField]
	private UISprite advancedMarkLockIconSprite;
	[SerializeField]
	private UISprite advancedParamsBackgroundSprite;
	/// <summary>
	/// Fixed pool of parameter rows; rows beyond the affection count are hidden, and affections
	/// beyond the pool length are not shown.
	/// </summary>
	[SerializeField]
	private UpgradeParameterConfig[] advancedParameters;
	[SerializeField]
	private NguiLayout advancedParametersLayout;

	[SerializeField]
	private UIRect randomViewRect;
	[SerializeField]
	private UILabel randomUnitNameLabel;
	[SerializeField]
	private UIWidget randomUnitNameBackgroundWidget;

	/// <summary>
	/// Indexed directly by PlusPoints, so it needs an entry for every PlusPoints value a blueprint
	/// can carry.
	/// </summary>
	[SerializeField]
	private Color[] backgroundColors;
	/// <summary>
	/// Indexed by the integer value of UpgradeCategory, so it needs one entry per enum value.
	/// </summary>
	[SerializeField]
	private Color[] categoryBackgroundColors;

	public UpgradeBlueprint DataModel { get; private set; }

	/// <summary>
	/// Starts with the advanced and simple roots hidden until Init selects a view; the random root
	/// is left as authored.
	/// </summary>
	private void Awake ()
	{
		DependencyInjector.Inject(this);

		UIRectVisibilityHelper.SetVisibility(this.advancedViewRect, false, false);
		UIRectVisibilityHelper.SetVisibility(this.simpleViewRect, false, false);
	}

	public void Init (UpgradeBlueprint data, bool locked = false, bool onSale = false, bool hideParameters = false)
	{
		this.DataModel = data;

		if (this.Sprite != null)
		{
			// For example, PlusPoints 2 gives "Blueprints_bg_w" tinted with backgroundColors[2],
			// while PlusPoints 3 gives "Blueprints_bg_b" with backgroundColors[3].
			this.Sprite.spriteName = this.DataModel.PlusPoints < 3 ? "Blueprints_bg_w" : "Blueprints_bg_b";
			this.Sprite.color = this.backgroundColors[this.DataModel.PlusPoints];
		}

		// The random view needs a randomViewRect. If none is assigned, a blueprint missing
		// category or unit still goes to the advanced or simple view.
		if (this.randomViewRect != null && (!this.DataModel.__isset.category || !this.DataModel.__isset.unit))
		{
			UpdateRandomView();
		}
		else if (Options.IsBlueprintsAdvancedView)
		{
			UpdateAdvancedView(locked, onSale, hideParameters);
		}
		else
		{
			UpdateSimpleView(locked, onSale, hideParameters);
		}
	}

	private void UpdateAdvancedView (bool locked, bool onSale, bool hideParameters)
	{
		UIRectVisibilityHelper.SetVisibility(this.advancedViewRect, true, false);
		UIRectVisibilityHelper.SetVisibility(this.simpleViewRect, false, false);
		UIRectVisibilityHelper.SetVisibility(this.randomViewRect, false, false);

		this.advancedIconSprite.spriteName = this.DataModel.GetIcon();

		UIRectVisibilityHelper.SetVisibility(this.advancedMarkLockWidget, locked, false);
		if (locked && this.advancedMarkLockIconSprite != null)
		{
			this.advancedMarkLockIconSprite.spriteName = onSale ? "Icon-Cart" : "upgrades-used-marker";
			this.advancedMarkLockIconSprite.color = onSale ? Color.black : Color.white;
		}

		var isParamsVisible = this.DataModel.Schema > 0 && !hideParameters;
		// Toggles every child of the layout first; the per-row loop below then hides the unused
		// rows again.
		this.advancedParametersLayout.ForEachTransformChild(ct => ct.gameObject.SetActive(isParamsVisible));

		if (this.advancedParamsBackgroundSprite != null)
		{
			this.advancedParamsBackgroundSprite.gameObject.SetActive(isParamsVisible);
		}

		if (isParamsVisible)
		{
			// The correction value is not used here; only the affection list matters.
			var correction = 0;
			var affections = EVTELIX.Upgrade.GetAffections(this.settings, this.DataModel, out correction, true);

			for (int i = 0; i < this.advancedParameters.Length; i++)
			{
				var upgradeParameter = this.advancedParameters[i];
				// The arrow's parent is used as the row root, so each row's arrow must sit
				// directly under the object that should be toggled.
				var rootGuiObject = upgradeParameter.ArrowSprite.transform.parent.gameObject;

				// For example, with 4 configured rows and 2 affections, rows 0 and 1 are filled
				// and rows 2 and 3 are deactivated.
				if (i < affections.Count)
				{
					rootGuiObject.SetActive(true);

					var affection = affections[i];
					upgradeParameter.NameRelativeLabel.text = affection.Attribute.Localize();
					upgradeParameter.ValueRelativeLabel.text = affection.ActiveDifferenceText;

					if (affection.IsZero(true, false))
					{
						UIRectVisibilityHelper.SetVisibility(upgradeParameter.ArrowSprite, false, false);
						UIRectVisibilityHelper.SetVisibility(upgradeParameter.EqualSprite, true, false);
					}
					else
					{
						UIRectVisibilityHelper.SetVisibility(upgradeParameter.EqualSprite, false, false);
						UIRectVisibilityHelper.SetVisibility(upgradeParameter.ArrowSprite, true, false);
						// The arrow direction follows the sign of the difference, while its colour
						// comes separately from GetPositiveness. A drop can therefore be green
						// when lower is better.
						upgradeParameter.ArrowSprite.flip = affection.ActiveDifference > 0 ? UISprite.Flip.Nothing : UISprite.Flip.Vertically;
						upgradeParameter.ArrowSprite.color = affection.GetPositiveness(true, false) ? Color.green : Color.red;
					}
				}
				else
				{
					rootGuiObject.SetActive(false);
				}
			}

			// Re-runs the layout after the rows change, so the hidden rows do not leave gaps.
			this.advancedParametersLayout.ForceExecute();
		}
	}

	private void UpdateSimpleView (bool locked, bool onSale, bool hideParameters)
	{
		UIRectVisibilityHelper.SetVisibility(this.advancedViewRect, false, false);
		UIRectVisibilityHelper.SetVisibility(this.simpleViewRect, true, false);
		UIRectVisibilityHelper.SetVisibility(this.randomViewRect, false, false);

		var carRank = 0;
		// The returned list is discarded; only the out correction is used as the rank delta.
		EVTELIX.Upgrade.GetAffections(this.settings, this.DataModel, out carRank, true);

		// Builds a localization key from the enum names, such as "Upgrade_<Category>_<Unit>", and
		// upper-cases the result invariantly.
		this.simpleUnitNameLabel.text = string.Concat("Upgrade_", this.DataModel.Category, "_", this.DataModel.Unit).Localize().ToUpperInvariant();
		this.simpleUnitNameBackgroundWidget.color = this.categoryBackgroundColors[(int)this.DataModel.Category];
		this.simpleIconSprite.spriteName = this.DataModel.GetIcon();

		if (hideParameters)
		{
			this.simpleCarRankLayout.gameObject.SetActive(false);
			this.simpleRankArrowUpWidget.gameObject.SetActive(false);
			this.simpleRankArrowDownWidget.gameObject.SetActive(false);
		}
		else
		{
			this.simpleCarRankLayout.gameObject.SetActive(true);
			this.simpleRankArrowUpWidget.gameObject.SetActive(true);
			this.simpleRankArrowDownWidget.gameObject.SetActive(true);

			this.simpleCarRankLayout.ForEachTransformChild(ct => ct.gameObject.SetActive(this.DataModel.Schema > 0));
			// Shows only the magnitude, with direction carried by the arrows. For example, carRank
			// -2 shows "2" with only the down arrow; carRank 0 shows "0" with neither arrow.
			this.simpleCarRankLabel.text = Mathf.Abs(carRank).ToString();
			UIRectVisibilityHelper.SetVisibility(this.simpleRankArrowUpWidget, carRank > 0, false);
			UIRectVisibilityHelper.SetVisibility(this.simpleRankArrowDownWidget, carRank < 0, false);
		}

		UIRectVisibilityHelper.SetVisibility(this.simpleMarkLockWidget, locked, false);
		if (locked && this.simpleMarkLockIconSprite != null)
		{
			this.simpleMarkLockIconSprite.spriteName = onSale ? "Icon-Cart" : "upgrades-used-marker";
			this.simpleMarkLockIconSprite.color = onSale ? Color.black : Color.white;
		}
	}

	private void UpdateRandomView ()
	{
		UIRectVisibilityHelper.SetVisibility(this.advancedViewRect, false, false);
		UIRectVisibilityHelper.SetVisibility(this.simpleViewRect, false, false);
		UIRectVisibilityHelper.SetVisibility(this.randomViewRect, true, false);

		this.randomUnitNameLabel.text = "labelRandomPrize".Localize();
		if (this.DataModel.__isset.category)
		{
			this.randomUnitNameBackgroundWidget.color = this.categoryBackgroundColors[(int)this.DataModel.Category];
		}
		else
		{
			var categoryValues = (UpgradeCategory[])System.Enum.GetValues(typeof(UpgradeCategory));
			// With no category set, a category is picked at random on each call, so the tint can
			// change whenever Init runs again. Random.Range with ints excludes the upper bound, so
			// every enum value can be chosen.
			var category = (int)categoryValues[Random.Range(0, categoryValues.Length)];
			this.randomUnitNameBackgroundWidget.color = this.categoryBackgroundColors[category];
		}
	}
}
