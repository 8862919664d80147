/*
 * Fills a wildcard card. Both Apply overloads set grid, stars and description from the wildcard
 * type, then show one of two headers: the plain one, or a category/unit header with its color and
 * names. The type's numeric value doubles as the star count, and the arrays are indexed by that
 * value minus one. A null wildcard changes nothing.
 */
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ThriftUpgradeWildCardApplier : MonoBehaviour
{
	[Inject]
	private EVTELIX.Settings settings;

	[SerializeField]
	private Color[] gridColors = new Color[0];

	[SerializeField]
	private UISprite gridSprite;

	[SerializeField]
	private NguiLayouts.NguiLayout starsLayout;

	[SerializeField]
	private GameObject headerBasic;

	[SerializeField]
	private GameObject headerCategoryUnit;

	[SerializeField]
	private Color[] categoryBackgroundColors = new Color[0];

	[SerializeField]
	private UISprite categoryBackgroundSprite;

	[SerializeField]
	private UILabel labelWildCardDesc;

	[SerializeField]
	private UILabel categoryNameLabel;

	[SerializeField]
	private UILabel unitNameLabel;

	[SerializeField]
	private string[] wildCardDescs = new string[3];

	private void Awake()
	{
		DependencyInjector.Inject(this);
	}

	public void Apply(WildCard wildCard)
	{
		if (wildCard != null)
		{
			SetupGrid(wildCard.Type);
			SetupStars((int)wildCard.Type, starsLayout);
			SetupHeaderBasic(headerBasic, headerCategoryUnit, flag: true);
		}
	}

	/// <summary>
	/// categoryLabel is shown exactly as passed; the unit name is localized from
	/// Upgrade_&lt;category&gt;_&lt;unit&gt; and stays empty when unit has no value.
	/// </summary>
	public void Apply(WildCard wildCard, UpgradeCategory category, string categoryLabel, UpgradeUnit? unit)
	{
		if (wildCard != null)
		{
			SetupGrid(wildCard.Type);
			SetupStars((int)wildCard.Type, starsLayout);
			SetupHeaderCategoryUnit(headerCategoryUnit, category, unit, headerBasic, flag: true);
			if (categoryBackgroundSprite != null)
			{
				categoryBackgroundSprite.color = categoryBackgroundColors[(int)category];
			}
			string text = string.Empty;
			if (unit.HasValue)
			{
				text = ("Upgrade_" + category + "_" + unit).Localize().ToUpperInvariant();
			}
			if (unitNameLabel != null)
			{
				unitNameLabel.text = text;
			}
			if (categoryNameLabel != null)
			{
				categoryNameLabel.text = categoryLabel;
			}
		}
	}

	private void SetupGrid(WildCardType wildCardType)
	{
		if (gridSprite != null)
		{
			gridSprite.spriteName = ((wildCardType == WildCardType.BLUEPRINT_BLACK) ? "Blueprints_bg_b" : "Blueprints_bg_w");
			// Index is the type's value minus one, e.g. a value of 1 uses gridColors[0]; only
			// BLUEPRINT_BLACK gets the black grid.
			gridSprite.color = gridColors[(int)wildCardType - 1];
		}
	}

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
		if (labelWildCardDesc != null)
		{
			// The description uses the same minus-one index, so starsCount 3 reads
			// wildCardDescs[2], the last of the default three.
			labelWildCardDesc.text = wildCardDescs[starsCount - 1].Localize();
		}
	}

	/// <summary>
	/// The two header methods keep exactly one header active: flag true activates the named header
	/// and deactivates the other.
	/// </summary>
	private void SetupHeaderBasic(GameObject headerBasic, GameObject headerCatUnit, bool flag)
	{
		if (headerBasic != null)
		{
			headerBasic.SetActive(flag);
		}
		if (headerCatUnit != null)
		{
			headerCatUnit.SetActive(!flag);
		}
	}

	private void SetupHeaderCategoryUnit(GameObject headerCatUnit, UpgradeCategory category, UpgradeUnit? unit, GameObject headerBasic, bool flag)
	{
		if (headerCatUnit != null)
		{
			headerCatUnit.SetActive(flag);
		}
		if (headerBasic != null)
		{
			headerBasic.SetActive(!flag);
		}
	}
}
