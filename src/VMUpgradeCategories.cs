using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The garage's upgrades hub: a view for each upgrade category beside its part of the car, each
/// opening the category's upgrades, and the gearbox tuning.
/// </summary>
public class VMUpgradeCategories : ViewModelAbstract
{
	/// <summary>
	/// Where a category's view stands: the row it joins, the part of the car it points at, and the
	/// side its line runs to.
	/// </summary>
	[Serializable]
	public class CategorySlot
	{
		public UpgradeCategoryView view;
		public Transform parent;
		public Transform carPart;
		public bool leftLine;
		/// <summary>
		/// The content whose unlock locks the category until it is unlocked; the others are open.
		/// </summary>
		public bool lockedByEngineUnlock;
	}

	[Inject]
	private EnvironmentManager environmentManager;

	[Inject]
	private TickersManager tickersManager;

	[SerializeField]
	private CategorySlot[] categories = new CategorySlot[0];

	/// <summary>
	/// Marks the category whose unlock has just been shown.
	/// </summary>
	[SerializeField]
	private Transform unlockMark;

	/// <summary>
	/// The garage, whose camera the category views aim their circles with.
	/// </summary>
	public GarageEnvironment env;

	protected override void OnInitEvent()
	{
		env = environmentManager.GetEnvironment<GarageEnvironment>();
		var profile = Settings.Profile;
		bool engineUnlocked = profile.Locks.IsUnlocked(UnlockableContent.UPGRADE_ENGINE);
		bool engineJustUnlocked = profile.UpgradesUnlocks != null && profile.UpgradesUnlocks.Contains(UnlockableContent.UPGRADE_ENGINE);
		foreach (CategorySlot slot in categories)
		{
			bool locked = slot.lockedByEngineUnlock && !engineUnlocked;
			bool unlockAnimation = slot.lockedByEngineUnlock && engineJustUnlocked;
			slot.view.Init(this, slot.parent, slot.carPart.position, locked, slot.leftLine, unlockAnimation);
		}
	}

	/// <summary>
	/// A category's unlock has played: the unlock is shown once, and the mark points at the view.
	/// </summary>
	public void UnlockAnimationFinished(Transform categoryView, Vector2 offset)
	{
		if (Settings.Profile.UpgradesUnlocks != null)
		{
			Settings.Profile.UpgradesUnlocks.Remove(UnlockableContent.UPGRADE_ENGINE);
		}
		if (unlockMark != null)
		{
			unlockMark.position = categoryView.position;
			unlockMark.localPosition += (Vector3)offset;
			unlockMark.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Opens the category's upgrades (the command of its button).
	/// </summary>
	public void OpenUpgrades(UpgradeCategory category)
	{
		CloseAny(() => uiManager.Open<UpgradesScreenController>().Init(category, 0));
	}

	/// <summary>
	/// Opens the gearbox tuning once it is unlocked; before, a ticker says so.
	/// </summary>
	public void OpenTuning()
	{
		if (!Settings.Profile.Locks.IsUnlocked(UnlockableContent.GEARBOX_TUNING))
		{
			tickersManager.ShowMessage("labelLockTuning");
			return;
		}
		CloseAny(() => uiManager.Open<TuningScreenController>());
	}

	protected override void OnBackEvent()
	{
		CloseAny(() => uiManager.Open<VMGarageMain>());
	}
}
