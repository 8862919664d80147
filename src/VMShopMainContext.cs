/*
 * Fills the shop car list, keeping the given order but listing only cars whose asset name is in
 * the stock-car whitelist, and selects a current car.
 */
using System.Collections.Generic;
using UnityEngine.Assertions;
using Car = EVTELIX.Cars.Car;

public class VMShopMainContext: NDataContextForShopInfoPanel
{
	public void SetCarsList(List<Car> cars)
	{
		CarsList.Clear ();
		cars.ForEach(c => {
			if(AssetsConfig.STOCK_CARS_WHITELIST.Contains(c.AssetName))
			{
				CarsList.Add(new NDataCarInfo(c));
			}

		});		
	}

	public void SetCurrent(Car car)
	{
		for (int i = 0; i < CarsList.ItemsCount; i++)
		{
			var carInfo = CarsList.GetItem(i);
			// Matches by reference; if nothing matches, the selection stays as it was but SetCar
			// still receives the car, which may be null.
			if (carInfo.StockCar == car)
			{
				CarsList.SelectItem(i);
				break;
			}
		}
		SetCar (car);
	}

}
