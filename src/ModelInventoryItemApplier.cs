/*
 * Fills an inventory cell by sending an item to the matching applier for blueprints, improvers or
 * rerolls, or wild cards, and then shows or hides a lock marker. The ApplyOnly methods bypass the
 * type dispatch for callers that already hold a concrete model.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ModelInventoryItemApplier : MonoBehaviour
{
	[SerializeField]
	private ThriftUpgradeBlueprintApplier blueprintApplier;
	[SerializeField]
	private ThriftUpgradeBlueprintImproverApplier improverApplier;
	[SerializeField]
	private ThriftUpgradeWildCardApplier cardApplier;
	[SerializeField]
	private UIRect lockRect;
	[SerializeField]
	private UISprite lockIconSprite;

	/// <summary>
	/// This path always hides the lock marker, because it has no lock flags to show.
	/// </summary>
	public void ApplyOnlyBlueprint (UpgradeBlueprint blueprint, bool absoluteValues)
	{
		UIRectVisibilityHelper.SetVisibility(this.lockRect, false, false);
		this.blueprintApplier.Apply(blueprint, absoluteValues);
	}

	public void ApplyOnlyImprover (UpgradeBlueprintImprover improver)
	{
		if (this.improverApplier != null)
		{
			this.improverApplier.Apply(improver);
		}
	}

	public void ApplyOnlyWildCard (WildCard wildCard)
	{
		if (this.cardApplier != null)
		{
			this.cardApplier.Apply(wildCard);
		}
	}

	public void ApplyOnlyWildCard (WildCard wildCard, UpgradeCategory category, string categoryLabel, UpgradeUnit? unit)
	{
		if (this.cardApplier != null)
		{
			this.cardApplier.Apply(wildCard, category, categoryLabel, unit);
		}
	}

	public void Apply (InventoryItemModel inventoryItemModel, bool showLocks, bool absoluteValues)
	{
		// Only the first matching branch runs. If the matching applier is unassigned, the content
		// is left as it was, but the lock marker is still updated below.
		if (inventoryItemModel.IsBlueprint () && this.blueprintApplier != null)
		{
			this.blueprintApplier.Apply(inventoryItemModel.GetBlueprint(), absoluteValues);
		}
		else if ((inventoryItemModel.IsImprover () || inventoryItemModel.IsReroll ()) && this.improverApplier != null)
		{
			this.improverApplier.Apply(inventoryItemModel.GetImprover());
		}
		else if (inventoryItemModel.IsWildCard () && this.cardApplier != null)
		{
			this.cardApplier.Apply(inventoryItemModel.GetWildCard());
		}

		if (showLocks && inventoryItemModel.IsAnyLock())
		{
			UIRectVisibilityHelper.SetVisibility(this.lockRect, true, false);
			// Lock priority is market first, then improve; any other lock kind falls back to the
			// last sprite.
			this.lockIconSprite.spriteName = inventoryItemModel.LockMarket ? "Blueprint-shop" : inventoryItemModel.LockImprove ? "Blueprint_marker_upgrade1" : "Blueprint-redraw";
		}
		else
		{
			UIRectVisibilityHelper.SetVisibility(this.lockRect, false, false);
		}
	}
}
