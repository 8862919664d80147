using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// A small car card: its picture, brand and name (a custom build's name when it shows one), the
/// shop's marks and the selection frame.
/// </summary>
public class ItemSmallCarSubcontroller : AbstractItemSubcontroller
{
	[Inject]
	private Settings settings;

	[Inject]
	private CarAssetManager carAssetManager;

	[SerializeField] private UITexture carTexture;
	[SerializeField] private UITexture brandTexture;
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private GameObject exclusiveIosMark;
	[SerializeField] private GameObject newMark;
	[SerializeField] private GameObject outOfStockMark;
	[SerializeField] private GameObject inStockMark;
	[SerializeField] private GameObject customBuildMark;
	[SerializeField] private GameObject selection;

	/// <summary>
	/// A car won as a prize.
	/// </summary>
	public void Init(PrizeCar prizeCar)
	{
		Init(settings.Cars[prizeCar.CarId], null);
	}

	public void Init(Car car, CarCustomBuild customBuild)
	{
		carTexture.mainTexture = carAssetManager.GetSmallCarThumbnail(car);
		brandTexture.mainTexture = carAssetManager.GetBrandLogo(car.BrandName);
		nameLabel.text = customBuild != null && !string.IsNullOrEmpty(customBuild.Name) ? customBuild.Name : car.ShortModelName;
	}

	public void SetMarks(bool exclusiveIos, bool isNew, bool outOfStock, bool inStockMarked, bool customBuild)
	{
		exclusiveIosMark.SetActive(exclusiveIos);
		newMark.SetActive(isNew);
		outOfStockMark.SetActive(outOfStock);
		inStockMark.SetActive(inStockMarked);
		customBuildMark.SetActive(customBuild);
	}

	public void SetSelection(bool selected)
	{
		selection.SetActive(selected);
	}

	/// <summary>
	/// The picture rendered for a custom build, in place of the stock car's.
	/// </summary>
	public void SetCarThumnailTexture(Texture thumbnail)
	{
		carTexture.mainTexture = thumbnail;
	}
}
