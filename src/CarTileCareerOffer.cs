/*
 * Fills a career-offer tile with the thumbnail of the offer's first prize car and makes its button
 * open the premium screen. Init injects services before reading them, and returns early without
 * changing the tile when there is no prize or car.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarTileCareerOffer : MonoBehaviour {

	[Inject]
	private CarAssetManager carAssetManager;
	[Inject]
	private EVTELIX.Settings settings;
	[Inject]
	private UIManager uiManager;

	[SerializeField]
	private RawImage carImage;
	[SerializeField]
	private Button button;
	private RectTransform root;

	/// <summary>
	/// Looks up the RectTransform once and caches it.
	/// </summary>
	public RectTransform Rect {
		get {
			if (root == null) {
				root = GetComponent<RectTransform> ();
			}
			return root;
		}
	}

	public void Init(ProductManager.CareerOffer offer) {
		DependencyInjector.Inject(this);

		if (offer.InApp.Product.Prize == null || offer.InApp.Product.Prize.PrizeCars == null) {
			return;
		}

		EVTELIX.Cars.Car car = settings.Cars [offer.InApp.Product.Prize.PrizeCars [0].CarId];
		if (car == null) {
			return;
		}

		carImage.texture = (Texture)carAssetManager.GetSmallCarThumbnail (car);
		button.onClick.AddListener (() => {
			uiManager.Open<PremiumScreen>(null, false);
		});
	}
	
}
