using System;
using System.Collections.Generic;
using EZData;
using EVTELIX;
using Profile = EVTELIX.Profile;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// The short strip of an upgrade category's nodes on the upgrade screen: one node for each unit
/// the car takes, with the installed level, how many upgrades of the unit the car owns, its count
/// of new blueprints, and which node is selected.
/// </summary>
public class NDataCategoryUpgradesShort : Context
{
	/// <summary>
	/// One unit's node. Level is 0 when nothing is installed, else the installed upgrade's plus
	/// points and one.
	/// </summary>
	public class Node : Context
	{
		public readonly Property<int> LevelProperty = new Property<int>(0);
		public readonly Property<int> PurchasedCountProperty = new Property<int>(0);
		public readonly Property<int> NewCountProperty = new Property<int>(0);
		public readonly Property<bool> SelectedProperty = new Property<bool>(false);

		public Node(UpgradeUnit unit)
		{
			Unit = unit;
		}

		public UpgradeUnit Unit { get; private set; }
	}

	private readonly Collection<Node> privateNodes = new Collection<Node>(false);
	private readonly Property<int> privateNewCountProperty = new Property<int>(0);

	public Collection<Node> Nodes
	{
		get { return privateNodes; }
	}

	/// <summary>
	/// New blueprints of the whole category.
	/// </summary>
	public Property<int> NewCountProperty
	{
		get { return privateNewCountProperty; }
	}

	/// <summary>
	/// Rebuilds the nodes from the car's installed (unit to upgrade id) and owned upgrades of the
	/// category, then counts the new blueprints.
	/// </summary>
	public void Set(Profile profile, Car stockCar, UpgradeCategory category,
		Dictionary<UpgradeUnit, int> activeUpgrades,
		Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>> purchasedUpgrades)
	{
		Nodes.Clear();
		foreach (UpgradeUnit unit in Enum.GetValues(typeof(UpgradeUnit)))
		{
			if (!stockCar.HasUpgrade(category, unit))
			{
				continue;
			}
			var node = new Node(unit);
			Dictionary<int, PlayerCarUpgrade> owned;
			purchasedUpgrades.TryGetValue(unit, out owned);
			int activeId;
			PlayerCarUpgrade active;
			if (activeUpgrades.TryGetValue(unit, out activeId) && owned != null && owned.TryGetValue(activeId, out active))
			{
				node.LevelProperty.SetValue(active.PlusPoints + 1);
			}
			node.PurchasedCountProperty.SetValue(owned != null ? owned.Count : 0);
			Nodes.Add(node);
		}
		RecalcNewUpgrades(profile, stockCar, category);
	}

	public void SetSelected(int unit)
	{
		foreach (var node in Nodes.Items)
		{
			node.SelectedProperty.SetValue((int)node.Unit == unit);
		}
	}

	public void RecalcNewUpgrades(Profile profile, Car stockCar, UpgradeCategory category)
	{
		int total = 0;
		foreach (var node in Nodes.Items)
		{
			int count = profile.NewUpgrades.NewBlueprintsCount(stockCar.Id, category, node.Unit);
			node.NewCountProperty.SetValue(count);
			total += count;
		}
		NewCountProperty.SetValue(total);
	}
}
