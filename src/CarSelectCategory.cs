/*
 * Sets up one header of the car selection list in one of four modes: brand, car class, suitability
 * filter or latest cars. Each Init method injects dependencies and chooses which of the text
 * title, the icon title and the collection counter are visible. It then tints every Graphic in
 * colors with one color from the serialized CategoryColorSettings. Only the brand mode shows
 * collection progress; the other modes hide collectionRoot.
 */
using UnityEngine;
using UnityEngine.UI;
using EVTELIX;
using Debug = UnityEngine.Debug;
using N2O.UI;
using EVTELIX.Network.Thrift.Model;
using N2O.Util.Positioning;
using System;

public class CarSelectCategory : MonoBehaviour {

    [Inject] private UIAssetManager uiAssetManager;
    [Inject] private SpriteManager spriteManager;
    [Inject] private EVTELIX.Settings settings;

    [SerializeField] private Text title;
    [SerializeField] private Image titleImage;
    [SerializeField] private Graphic[] colors;

    [SerializeField] private CategoryColorSettings categoryColorSettings;

    [Header("Collection")]
    [SerializeField] private GameObject collectionRoot;
	[SerializeField] private GameObject collectionCompleteRoot;
	[SerializeField] private Text collectionCounterRoot;

	public void InitBrand(string brandName, CarSelectListManager.BrandListInfo brandsInfo) {
        // Injection runs at the start of each Init method, so the injected managers are ready
        // whichever mode is chosen.
        DependencyInjector.Inject(this);

        title.text = brandName;
        titleImage.gameObject.SetActive(false);

        SetColors(categoryColorSettings.BrandColor);

        collectionRoot.gameObject.SetActive(true);
		var missingBrands = brandsInfo.MissingCars.ContainsKey(brandName);
		// The complete badge shows only when brandName has no entry in MissingCars.
		collectionCompleteRoot.gameObject.SetActive(!missingBrands);

		// brandName is looked up directly in TotalBrandCars and UniqueBrandCars, so it is expected
		// to be present in both.
		var brandTotal = brandsInfo.TotalBrandCars[brandName];
        var format = "{0}/{1}";

        // For right-to-left languages the two numbers swap places: 3 owned of 10 reads "3/10"
        // normally and "10/3" here.
        if (Options.Language.IsRightToLeft()) {
            format = "{1}/{0}";
        }
		collectionCounterRoot.text = string.Format(format, brandsInfo.UniqueBrandCars[brandName], brandTotal);

        // In debug builds the clone is renamed, e.g. "Header(Clone)" becomes "Header-" plus the
        // brand, so headers can be told apart in the hierarchy.
        if (Debug.isDebugBuild) {
            this.name = this.name.Replace("(Clone)", "-" + brandName);
        }
    }

    public void InitClass(CarClassTierCode classCode) {
        DependencyInjector.Inject(this);

		title.gameObject.SetActive(false);
        titleImage.gameObject.SetActive(true);

        titleImage.sprite = uiAssetManager.LoadSpriteFromAtlas(classCode.GetIconName(), "Main");

        SetColors(categoryColorSettings.ClassColor);

        collectionRoot.gameObject.SetActive(false);

        if (Debug.isDebugBuild) {
            this.name = this.name.Replace("(Clone)", "-" + classCode);
        }
    }

    public void InitCustomFilter(CarSelectTile.CAR_SUITABILITY carSuitability) {
        DependencyInjector.Inject(this);

        titleImage.gameObject.SetActive(false);
        collectionRoot.gameObject.SetActive(false);

        Color targetColor;

        // Fully and partly suitable cars share the ApplicableCars color; only the label differs.
        if (carSuitability == CarSelectTile.CAR_SUITABILITY.SUITABLE) {
            title.text = "labelCarSuitable".Localize();
			targetColor = this.categoryColorSettings.ApplicableCars;
        } else if(carSuitability == CarSelectTile.CAR_SUITABILITY.PART_SUITABLE) {
            title.text = "labelCarPartSuitable".Localize();
			targetColor = this.categoryColorSettings.ApplicableCars;
        } else {
		    title.text = "labelCarNotSuitable".Localize();
            targetColor = this.categoryColorSettings.NotApplicableCars;
        }

        SetColors(targetColor);
    }

    public void InitFavoutiteCars() {
        DependencyInjector.Inject(this);

        titleImage.gameObject.SetActive(false);
        collectionRoot.gameObject.SetActive(false);

        title.text = "labelLatestCars".Localize();
        SetColors(categoryColorSettings.FavouriteCars);
    }

    private void SetColors(Color target) {
        foreach(var c in this.colors) {
            c.color = target;
        }
    }

    [Serializable]
    public class CategoryColorSettings {
        public Color BrandColor;
        public Color ClassColor;
        public Color ApplicableCars;
        public Color NotApplicableCars;
        public Color FavouriteCars;
    }
}
