using EVTELIX.Network.Thrift.Model;
using System;
using System.Collections.Generic;

/// <summary>
/// Screen model for the storage, market, sale and bank tabs. It keeps one active tab, forwards
/// section choices and actions to it, and mirrors the tab, section and loading state into the
/// shared context.
/// </summary>
public class VMNewStorage : ViewModelWithContextAbstract
{
	[Inject]
	private MechanicManager mechanicManager;

	private bool loading;

	private SaleTab saleTab;

	private BankTab bankTab;

	private MarketTab marketTab;

	private StorageTab storageTab;

	private BaseTab currentTab;

	/// <summary>
	/// Read only in OnInitEvent: Storage opens the storage tab, and every other value opens the
	/// market tab.
	/// </summary>
	public InventoryTabType ShowTabType;

	/// <summary>
	/// When true, leaving blueprint-only mode hides both toolbars, and back goes to the map and
	/// mechanic screens instead of the base handling.
	/// </summary>
	public bool StorageFromMechanic;

	private InventoryTabType currentTabType;

	private InventorySectionType currentSectionType;

	/// <summary>
	/// Sub tabs are shown under a parent main tab. Consumables maps to Storage, so CurrentMainTab
	/// becomes Storage while CurrentTab stays Consumables.
	/// </summary>
	private static Dictionary<InventoryTabType, InventoryTabType> subTabs = new Dictionary<InventoryTabType, InventoryTabType>
	{
		{
			InventoryTabType.StorageBoosters,
			InventoryTabType.Storage
		},
		{
			InventoryTabType.Consumables,
			InventoryTabType.Storage
		}
	};

	public NDataNewStorage NDataNewStorage
	{
		get
		{
			return base.Context as NDataNewStorage;
		}
	}

	private bool Loading
	{
		get
		{
			return loading;
		}
		// Pushes to the context only on an actual change, so repeated loading events with the same
		// value do no work.
		set
		{
			if (loading != value)
			{
				loading = value;
				UpdateCurrentTabInContext();
			}
		}
	}

	public InventoryTabType CurrentTabType
	{
		get
		{
			return currentTabType;
		}
		set
		{
			currentTabType = value;
			UpdateCurrentTabInContext();
		}
	}

	public InventorySectionType CurrentSectionType
	{
		get
		{
			return currentSectionType;
		}
		// Setting the value it already holds first writes section 6 and the None name, then the
		// real value. The context fields pass through a different value even when the section is
		// unchanged.
		set
		{
			if (currentSectionType == value)
			{
				NDataNewStorage.CurrentSection = 6;
				NDataNewStorage.CurrentSectionName = InventorySectionType.None.ToString();
			}
			currentSectionType = value;
			NDataNewStorage.CurrentSection = (int)currentSectionType;
			NDataNewStorage.CurrentSectionName = currentSectionType.ToString();
		}
	}

	private void UpdateCurrentTabInContext()
	{
		// The main tab goes through subTabs, but the tab itself does not. While loading, the tab
		// written is 7 instead of the real tab type.
		InventoryTabType inventoryTabType = CurrentTabType;
		if (subTabs.ContainsKey(inventoryTabType))
		{
			inventoryTabType = subTabs[inventoryTabType];
		}
		NDataNewStorage.CurrentMainTab = (int)inventoryTabType;
		NDataNewStorage.CurrentMainTabName = inventoryTabType.ToString();
		InventoryTabType inventoryTabType2 = (InventoryTabType)((!loading) ? ((int)CurrentTabType) : 7);
		NDataNewStorage.CurrentTab = (int)inventoryTabType2;
		NDataNewStorage.CurrentTabName = inventoryTabType2.ToString();
	}

	protected override void OnContextInitEvent()
	{
		base.Context = new NDataNewStorage();
	}

	protected override void OnInitEvent()
	{
		UIRootManager.OpenView<VMTopCarInfo>(null, null, null);
		UIRootManager.OpenView<VMStorageBackground>(null, null, null);
		NDataTopCarInfo orCreateContext = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		orCreateContext.SetCar(Settings.Profile.PlayerCars.CurrentCar);
		orCreateContext.SetButtonsJustBack(this);
		// Tab setup runs here, after the top car info and background views are open and the top
		// bar's buttons are set.
		if (ShowTabType == InventoryTabType.Storage)
		{
			Storage();
		}
		else
		{
			Market();
		}
	}

	protected override void OnShownEvent()
	{
		mechanicManager.ShowWorkCompletePopup(base.View);
	}

	protected override void OnCloseEvent()
	{
		// Unhooks the tab's loading event so a closed screen no longer receives it.
		DeactivateTab();
		VMStorageBackground view = UIRootManager.GetView<VMStorageBackground>();
		if (view != null && view.Shown)
		{
			view.View.Close(null);
		}
	}

	protected override void OnCarsFilterEvent()
	{
		currentTab.Filter();
	}

	protected override void OnBackEvent()
	{
		// In blueprint-only mode, the first back clears that filter and stays on this screen. It
		// restores the toolbars and returns to the section for the work type. Other work types
		// keep the current section.
		if (NDataNewStorage.Storage != null && NDataNewStorage.Storage.OnlyBlueprintsToImprove)
		{
			NDataNewStorage.Storage.SelectedImproverId = 0;
			NDataNewStorage.Storage.OnlyBlueprintsToImprove = false;
			NDataNewStorage.ShowUpperToolbar = !StorageFromMechanic;
			NDataNewStorage.ShowLowerToolbar = !StorageFromMechanic;
			switch (NDataNewStorage.Storage.CrewMechanicWorkType)
			{
			case CrewMechanicWorkType.BLUEPRINT_MODIFY:
				Rerolls();
				break;
			case CrewMechanicWorkType.BLUEPRINT_UPGRADE:
				Upgrades();
				break;
			}
		}
		else if (StorageFromMechanic)
		{
			// Drops this screen from the history, closes to the map and reopens the mechanic
			// screen on its main page.
			history.Pop();
			View.CloseAndOpenAnotherView<MapMainScreenController>(null, delegate
			{
				UIRootManager.OpenView<VMMechanicCommon>(delegate(ViewModelAbstract v)
				{
					((VMMechanicCommon)v).InitMechanicMain();
				}, null, null);
			}, null);
		}
		else
		{
			base.OnBackEvent();
		}
	}

	protected override void OnHardwareBackEvent()
	{
		OnBackEvent();
	}

	public void Market()
	{
		// Each tab is created and given its context once, then reused on later calls. The same
		// pattern is in Sale, Storage and Bank.
		if (marketTab == null)
		{
			InitTab(marketTab = new MarketTab());
			NDataNewStorage.Market = marketTab.Context;
		}
		CurrentTabType = InventoryTabType.Market;
		ActivateTab(marketTab);
	}

	public void Sale()
	{
		if (saleTab == null)
		{
			InitTab(saleTab = new SaleTab());
			NDataNewStorage.Sale = saleTab.Context;
		}
		CurrentTabType = InventoryTabType.Sale;
		ActivateTab(saleTab);
	}

	public void Storage()
	{
		if (storageTab == null)
		{
			InitTab(storageTab = new StorageTab());
			NDataNewStorage.Storage = storageTab.Context;
		}
		CurrentTabType = InventoryTabType.Storage;
		ActivateTab(storageTab);
	}

	public void Bank()
	{
		if (bankTab == null)
		{
			InitTab(bankTab = new BankTab());
			NDataNewStorage.Bank = bankTab.Context;
		}
		CurrentTabType = InventoryTabType.Bank;
		ActivateTab(bankTab);
	}

	public void Blueprints()
	{
		// The section methods and the action forwarders need an active tab. currentTab is null
		// before the first tab opens and after the screen closes.
		currentTab.Section(CurrentSectionType = InventorySectionType.Blueprints);
	}

	public void MechanicBlueprints()
	{
		currentTab.Section(CurrentSectionType = InventorySectionType.MechanicBlueprints);
	}

	public void Upgrades()
	{
		currentTab.Section(CurrentSectionType = InventorySectionType.Upgrades);
	}

	public void Rerolls()
	{
		currentTab.Section(CurrentSectionType = InventorySectionType.ReRolls);
	}

	public void Boosters()
	{
		currentTab.Section(CurrentSectionType = InventorySectionType.Boosters);
	}

	public void Consumables()
	{
		currentTab.Section(CurrentSectionType = InventorySectionType.Consumables);
	}

	public void InitMechanicFilter(bool isStartFromMechanic, bool showOnlyBlueprints, CrewMechanicWorkType workType, int carId, int improverId)
	{
		StorageFromMechanic = isStartFromMechanic;
		// Applies only to the currently active tab. Tabs created later do not get this filter.
		currentTab.InitMechanicFilter(isStartFromMechanic, showOnlyBlueprints, workType, carId, improverId);
	}

	public void Action1()
	{
		currentTab.Action1();
	}

	public void Action2()
	{
		currentTab.Action2();
	}

	public void Action3()
	{
		currentTab.Action3();
	}

	public void Action4()
	{
		currentTab.Action4();
	}

	public void Action5()
	{
		currentTab.Action5();
	}

	public void OnConsumable(string consumableName, string consumableLabelName)
	{
		currentTab.OnConsumable(consumableName, consumableLabelName);
	}

	public void OnBooster(string boosterName, string boosterLabelName, string boosterDesc, string boosterIcon)
	{
		currentTab.OnBooster(boosterName, boosterLabelName, boosterDesc, boosterIcon);
	}

	private void InitTab(BaseTab tab)
	{
		tab.Init(this);
	}

	private void ActivateTab(BaseTab tab)
	{
		// Unsubscribes the previous tab before the new one is subscribed, so only the current tab
		// drives Loading.
		DeactivateTab();
		currentTab = tab;
		tab.OnLoadingChanged += OnLoadingChanged;
		tab.Activate();
		Loading = tab.Loading;
		// Reassigning the same section goes through the setter's same-value branch, which writes
		// it to the context. The section then reapplies to the new tab, including one preset
		// directly by OpenStorage.
		currentTab.Section(CurrentSectionType = CurrentSectionType);
	}

	private void DeactivateTab()
	{
		if (currentTab != null)
		{
			currentTab.OnLoadingChanged -= OnLoadingChanged;
			currentTab = null;
		}
	}

	private void OnLoadingChanged()
	{
		// A null currentTab counts as not loading.
		Loading = (currentTab != null && currentTab.Loading);
	}

	/// <summary>
	/// Opens the screen on its storage tab, at the given section.
	/// </summary>
	public static VMNewStorage OpenStorage(UIManager uiManager, InventorySectionType section, bool fromMechanic)
	{
		VMNewStorage storage = uiManager.Open<VMNewStorage>();
		storage.ShowTabType = InventoryTabType.Storage;
		storage.StorageFromMechanic = fromMechanic;
		// Sets the field and skips the setter, so the context is not updated until the storage tab
		// activates.
		storage.currentSectionType = section;
		return storage;
	}

	public static string GetInventoryItemName(InventoryItem item)
	{
		// Stays empty when the item has neither blueprint field set, or an improver type outside
		// the listed cases. Empty text skips localization.
		string text = string.Empty;
		if (item.__isset.upgradeBlueprint)
		{
			// Builds a key from category and unit, for example Upgrade_, then the category, an
			// underscore and the unit.
			text = "Upgrade_" + item.UpgradeBlueprint.Category + "_" + item.UpgradeBlueprint.Unit;
		}
		else if (item.__isset.upgradeBlueprintImprover)
		{
			switch (item.UpgradeBlueprintImprover.Type)
			{
			case UpgradeBlueprintImproverType.UPGRADE_1:
			case UpgradeBlueprintImproverType.UPGRADE_2:
				text = "labelNewMechanicUpgraderName";
				break;
			case UpgradeBlueprintImproverType.MODIFY_1:
			case UpgradeBlueprintImproverType.MODIFY_2:
			case UpgradeBlueprintImproverType.MODIFY_3:
				text = "labelNewMechanicModifierName";
				break;
			}
		}
		if (text.Length > 0)
		{
			text = Localization.Get(text);
		}
		return text;
	}

	/// <summary>
	/// Reads the improver without checking its isset flag. Upgrade types give their underlying
	/// value plus one, and every other type gives it minus one; a value of 4 gives 5 or 3.
	/// </summary>
	public static int GetImproverStarsCount(InventoryItem item)
	{
		if (item.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_1 || item.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_2)
		{
			return (int)(item.UpgradeBlueprintImprover.Type + 1);
		}
		return (int)(item.UpgradeBlueprintImprover.Type - 1);
	}

	public static bool IsRedrawCard(InventoryItem item)
	{
		bool result = false;
		// Matches by underlying integer value: each modifier value is cast to an improver type and
		// compared. The result is false when no improver is set.
		foreach (BlueprintModifierType value in Enum.GetValues(typeof(BlueprintModifierType)))
		{
			if (item.__isset.upgradeBlueprintImprover && item.UpgradeBlueprintImprover.Type == (UpgradeBlueprintImproverType)value)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	public void SetPreconfiguredButtonsState(bool state)
	{
		PreconfiguredButtonsLocked = state;
	}
}
