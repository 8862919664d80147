using System.Collections.Generic;

/// <summary>
/// The market and the player's storage: the filters the player has set on their blueprint and
/// improver lists.
/// </summary>
public class MarketManager
{
	/// <summary>
	/// Which blueprint or improver cards a list shows: those for the current car only, and those
	/// of the chosen star counts (none chosen shows all).
	/// </summary>
	public class InventoryImproversFilter
	{
		private bool byCar;
		private readonly HashSet<int> stars = new HashSet<int>();

		public bool IsFilterByCar()
		{
			return byCar;
		}

		public void SetFilterByCar(bool value)
		{
			byCar = value;
		}

		public bool IsFilterByStars(int starCount)
		{
			return stars.Contains(starCount);
		}

		public void SetFilterByStars(int starCount, bool value)
		{
			if (value)
			{
				stars.Add(starCount);
			}
			else
			{
				stars.Remove(starCount);
			}
		}

		public bool HaveStarFilters()
		{
			return stars.Count > 0;
		}

		/// <summary>
		/// Takes over the other filter's choices.
		/// </summary>
		public void Set(InventoryImproversFilter other)
		{
			byCar = other.byCar;
			stars.Clear();
			stars.UnionWith(other.stars);
		}

		public void Clear()
		{
			byCar = false;
			stars.Clear();
		}
	}

	public InventoryImproversFilter FilterMarketBlueprints { get; } = new InventoryImproversFilter();
	public InventoryImproversFilter FilterMarketImprovers { get; } = new InventoryImproversFilter();
	public InventoryImproversFilter FilterStorageBlueprints { get; } = new InventoryImproversFilter();
	public InventoryImproversFilter FilterStorageImprovers { get; } = new InventoryImproversFilter();
}
