using UnityEngine;
using UnityEngine.UI;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// A car's toggle in a row of car tiles: its picture, its name, and the marks of its state (a
/// blown engine).
/// </summary>
public class CarTile : MonoBehaviour
{
	[Inject]
	protected CarAssetManager carAssetManager;

	[SerializeField] protected RawImage carImage;
	[SerializeField] protected Text carName;
	[SerializeField] private Toggle toggle;
	[SerializeField] private GameObject statusLayer;
	[SerializeField] private GameObject brokenCarMark;

	private RectTransform rect;

	public RectTransform Rect
	{
		get
		{
			if (rect == null)
			{
				rect = GetComponent<RectTransform>();
			}
			return rect;
		}
	}

	public Toggle Toggle => toggle;

	public PlayerCar PlayerCar { get; private set; }

	/// <summary>
	/// Shows one of the player's cars: its picture, its name (the nickname when it has one) and
	/// whether its engine is blown.
	/// </summary>
	public void Init(PlayerCar car)
	{
		DependencyInjector.Inject(this);
		PlayerCar = car;
		carImage.texture = carAssetManager.GetSmallCarThumbnail(car.StockCar);
		carName.text = string.IsNullOrEmpty(car.Name) ? car.StockCar.ShortModelName : car.Name;
		brokenCarMark.SetActive(car.EngineBlown);
	}

	/// <summary>
	/// Hides the state marks, where a screen shows the car only to be picked.
	/// </summary>
	public void DisableStatusMarks()
	{
		statusLayer.SetActive(false);
	}
}
