using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Builds the car-selection list, group by group (CarSelectCategory headers over CarSelectTile
/// tiles).
/// </summary>
public class CarSelectListManager : MonoBehaviour
{
	/// <summary>
	/// The collection counts of the brand groups: per brand, how many cars the game has, how many
	/// different ones the player owns, and the ones the player still lacks.
	/// </summary>
	public class BrandListInfo
	{
		public readonly Dictionary<string, int> TotalBrandCars = new Dictionary<string, int>();
		public readonly Dictionary<string, int> UniqueBrandCars = new Dictionary<string, int>();

		/// <summary>
		/// Only brands with at least one car not owned have an entry.
		/// </summary>
		public readonly Dictionary<string, List<Car>> MissingCars = new Dictionary<string, List<Car>>();

		public BrandListInfo(IEnumerable<Car> stockCars, IEnumerable<PlayerCar> playerCars)
		{
			var owned = new HashSet<int>(playerCars.Select(c => c.StockCar.Id));
			foreach (var brand in stockCars.GroupBy(c => c.BrandName))
			{
				TotalBrandCars[brand.Key] = brand.Count();
				UniqueBrandCars[brand.Key] = brand.Count(c => owned.Contains(c.Id));
				var missing = brand.Where(c => !owned.Contains(c.Id)).ToList();
				if (missing.Count > 0)
					MissingCars[brand.Key] = missing;
			}
		}
	}
}
