/*
 * View model for the underground results screen, with up to five prize cards. OnContextInitEvent
 * builds the context from the profile's prize cards, and InitCards lays every card face-down
 * before opening the three blue slots, the yellow slot and the black slot. A card click sets
 * prizeAnimationPlaying and calls OnCardClicked, which locks input and asks GameEventManager to
 * open the card. SetUpPrize proceeds only after both the server's item id has arrived and
 * OnCardAnimated has cleared the animation flag, whichever comes last. It then resolves the item,
 * may show the awards screen, fills the prize through SetInventoryItem and unlocks input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EventType = EVTELIX.Network.Thrift.Model.EventType;
using CarBooster = EVTELIX.Network.Thrift.Model.CarBooster;
using PrizeCardType = EVTELIX.Network.Thrift.Model.PrizeCardType;

public class VMUndergroundResults : ViewModelAbstract
{
	private NDataUndergroundResults context;

	[Inject]
	private GameEventManager gameEventManager;

	private bool prizeAnimationPlaying = false;

	private NDataUndergroundPrize pendingPrize;

	private int? inventoryItemId;

	/// <summary>
	/// After a click, pendingPrize is set and the id is null, so the screen is locked. Once the id
	/// arrives while the animation still plays, it stays locked until OnCardAnimated runs.
	/// </summary>
	private bool Locked
	{
		get { return (this.pendingPrize != null && this.inventoryItemId == null) || this.prizeAnimationPlaying; }
	}

	protected override void OnContextInitEvent()
	{
		this.context = new NDataUndergroundResults();
        var prizeCards = Settings.Profile.Thrift.PrizeCards;
		// A null or empty card list means no prizes, so the event can be closed immediately.
		this.context.NoPrizes = prizeCards == null || !prizeCards.Any();
		this.context.CanCloseEvent = this.context.NoPrizes;
		// Money starts as UCPrize, and SetRaceResult overwrites it when a prize is passed in.
		this.context.Money = Settings.Profile.UCPrize;
		this.InitCards(prizeCards);
		this.RootContext.SetContext(this.context);
	}

	/// <summary>
	/// Opens the top bar if it is missing and reduces it to a back button for this view.
	/// </summary>
	protected override void OnShownEvent()
	{
		if (!UIRootManager.DoesViewExist<VMTopCarInfo>())
		{
			UIRootManager.OpenView<VMTopCarInfo>(null, null, null);
		}

		var topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		topCarInfo.SetButtonsJustBack(this);
		PreconfiguredButtonsLocked = false;
	}

	protected override void OnBackEvent()
	{
		if (this.Locked)
		{
			return;
		}

		// UCPrize is reset only when the event is closable, which leaves it in place while
		// unopened cards remain.
		if (this.context.CanCloseEvent)
		{
			Settings.Profile.UCPrize = 0;
		}

		View.Close();
	}

	/// <summary>
	/// Blue cards fill Prize1 to Prize3 in list order, and a fourth blue card matches no inner case
	/// and takes no slot. A later yellow or black card overwrites an earlier one in slot 4 or slot
	/// 5.
	/// </summary>
	private void InitCards(List<EVTELIX.Network.Thrift.Model.PrizeCard> prizeCards)
	{
        context.Prize1.CardProperty.SetValue((int)PrizeType.BACK);
		context.Prize1.LockIconProperty.SetValue("Icon-Lock");

        context.Prize2.CardProperty.SetValue((int)PrizeType.BACK);
		context.Prize2.LockIconProperty.SetValue("Icon-Lock");

        context.Prize3.CardProperty.SetValue((int)PrizeType.BACK);
		context.Prize3.LockIconProperty.SetValue("Icon-Lock");

        context.Prize4.CardProperty.SetValue((int)PrizeType.BACK);
		context.Prize4.LockIconProperty.SetValue("Icon-Lock");

        context.Prize5.CardProperty.SetValue((int)PrizeType.BACK);
		context.Prize5.LockIconProperty.SetValue("Icon-Lock");

		// A null list leaves all five cards face-down.
		if (prizeCards == null)
		{
			return;
		}

		int blueCardIndex = 0;
		foreach (var prizeCard in prizeCards)
		{
			switch (prizeCard.Type)
			{
				case PrizeCardType.BLUE_CARD:
					switch (blueCardIndex)
					{
						case 0:
							context.Prize1.Id = prizeCard.Id;
                            context.Prize1.CardProperty.SetValue((int)PrizeType.OPEN);
							context.Prize1.LockIconProperty.SetValue("Icon-Lock");
							break;
						case 1:
							context.Prize2.Id = prizeCard.Id;
                            context.Prize2.CardProperty.SetValue((int)PrizeType.OPEN);
							context.Prize2.LockIconProperty.SetValue("Icon-Lock");
							break;
						case 2:
							context.Prize3.Id = prizeCard.Id;
                            context.Prize3.CardProperty.SetValue((int)PrizeType.OPEN);
							context.Prize3.LockIconProperty.SetValue("Icon-Lock");
							break;
					}
					blueCardIndex++;
					break;
				case PrizeCardType.YELLOW_CARD:
					context.Prize4.Id = prizeCard.Id;
                    context.Prize4.CardProperty.SetValue((int)PrizeType.OPEN);
					context.Prize4.LockIconProperty.SetValue("Icon-Lock");
					break;
				case PrizeCardType.BLACK_CARD:
					context.Prize5.Id = prizeCard.Id;
                    context.Prize5.CardProperty.SetValue((int)PrizeType.OPEN);
					context.Prize5.LockIconProperty.SetValue("Icon-Lock");
					break;
			}
		}
	}

	/// <summary>
	/// A null prize keeps Money at the UCPrize value set during init.
	/// </summary>
	public void SetRaceResult(bool won, EVTELIX.Network.Thrift.Model.Prize prize)
	{
		this.context.Won = won;
		if (prize != null)
		{
			this.context.Money = prize.Amount;
		}
		this.context.RaceResultBackground = true;
	}

	private void OnCardClicked(NDataUndergroundPrize prize)
	{
		// Only OPEN cards proceed. Clearing the flag undoes the set made by the OnCardN handler,
		// so clicking a face-down or already opened card does not lock the screen.
		if (prize.Card != (int)PrizeType.OPEN)
		{
			this.prizeAnimationPlaying = false;
			return;
		}

		this.LockInput();
		this.pendingPrize = prize;
		// Cleared so that SetUpPrize waits for this card's id and not a previous one.
		this.inventoryItemId = null;
		this.pendingPrize.CardProperty.SetValue((int)PrizeType.OPEN_STOPED);
		this.pendingPrize.LockIconProperty.SetValue("Icon-Lock");

        // The callback stores the id and tries SetUpPrize. If the animation is still running, the
        // guard returns early and OnCardAnimated makes the call later.
        gameEventManager.OpenPrizeCard(this.pendingPrize.Id, (id) => 
        {
            this.inventoryItemId = id;
            this.SetUpPrize();
        });
	}

	private void SetUpPrize()
	{
		if (this.prizeAnimationPlaying || !this.inventoryItemId.HasValue || this.pendingPrize == null)
		{
			return;
		}
        
        var prizeCards = Settings.Profile.Thrift.PrizeCards;
		// The event becomes closable once the profile has no prize cards left.
		this.context.CanCloseEvent = prizeCards == null || !prizeCards.Any();
		if (this.context.CanCloseEvent)
		{
			Settings.Profile.UCPrize = 0;
		}

        var item = Settings.Profile.InventoryItems.FindLast(ii => ii.Id == (int)this.inventoryItemId);

        // An item absent from the inventory is searched among the pending items and flagged
        // NoSlots, since it went to the bank.
        if(item == null)
        {
            item = Settings.Profile.PendingInventoryItems.FindLast(ii => ii.Id == (int)this.inventoryItemId);
            this.context.NoSlots = true;
        }

		this.pendingPrize.CardProperty.SetValue((int)PrizeType.OPENED);
		this.pendingPrize.LockIconProperty.SetValue("Icon-Lock");

		if (item != null )
		{
			// Blueprints and improvers show the awards screen. Input stays locked until that
			// screen hides, and then its OnHidden handler restores this context and clears the
			// pending state.
			if (item.__isset.upgradeBlueprint || item.__isset.upgradeBlueprintImprover)
			{
				// The awards screen is a screen controller: it is set up once open and calls back
				// when hidden.
				VMRaceAwardsScreen awards = UIRootManager.OpenView<VMRaceAwardsScreen>();
				awards.InitUndegroundResult(
                        () =>
                        {
							// Both lambdas share the captured local item. If this callback runs
							// before OnHidden, SetInventoryItem receives null and the prize is set
							// as type 5.
							item = null;
						}, RaceAwardsScreenExitType.BACK, item, this.context.NoSlots);
                awards.Events.OnHidden.Add(() => {
                        this.RootContext.SetContext(this.context);
						this.SetInventoryItem(this.Settings, item);
							var topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
							topCarInfo.SetButtonsJustBack(this);
						this.pendingPrize = null;
						this.inventoryItemId = null;
						this.UnlockInput();
                    });
				return;
			}
		}

		// Other item kinds finish here directly, and a null item becomes a cash prize.
		this.SetInventoryItem(this.Settings, item);
		this.pendingPrize = null;
		this.inventoryItemId = null;
		this.UnlockInput();
	}

	/// <summary>
	/// Maps the item kind to the prize Type code 1 to 5 and fills the display fields for that kind.
	/// It requires pendingPrize to be non-null.
	/// </summary>
	private void SetInventoryItem(EVTELIX.Settings settings, EVTELIX.Network.Thrift.Model.InventoryItem item)
	{
		if (item != null)
		{
			if (item.__isset.upgradeBlueprint)
			{
				this.pendingPrize.Type = 1; // blueprint
				this.pendingPrize.InventoryItem = new NDataMarketItem(item, settings.Profile.PlayerCars.CurrentCar.StockCar, null, null);
                this.pendingPrize.InventoryItem.CarName = settings.Profile.PlayerCars.CurrentCar.StockCar.ModelName;
			}
			else if (item.__isset.upgradeBlueprintImprover)
			{
				this.pendingPrize.Type = 2; // blueprint improver
				this.pendingPrize.InventoryItem = new NDataMarketItem(item, settings.Profile.PlayerCars.CurrentCar.StockCar, null, null);
                this.pendingPrize.InventoryItem.CarName = settings.Profile.PlayerCars.CurrentCar.StockCar.ModelName;
			}
			else if (item.__isset.consumable)
			{
				this.pendingPrize.Type = 3; // consumable
				// The consumable icon name is "Consumable-" followed by the consumable value.
				this.pendingPrize.Consumable = "Consumable-" + item.Consumable;
			}
			else if (item.__isset.carBooster)
			{
				this.pendingPrize.Type = 4; // booster
				// A booster value with no case leaves the Booster, BoosterName and BoosterDesc
				// fields unchanged.
				switch (item.CarBooster)
				{
					case CarBooster.POWER_BOOST:
						this.pendingPrize.Booster = "Underground-Booster-Power";
						this.pendingPrize.BoosterName = "labelBoosterName1".Localize();
						this.pendingPrize.BoosterDesc = "labelBoosterShortInfoFuel".Localize();
						break;
					case CarBooster.GRIP_BOOST:
						this.pendingPrize.Booster = "Underground-Booster-Grip";
						this.pendingPrize.BoosterName = "labelBoosterName2".Localize();
						this.pendingPrize.BoosterDesc = "labelBoosterShortInfoGrip".Localize();
						break;
					case CarBooster.NITRO_BOOST:
						this.pendingPrize.Booster = "Underground-Booster-Nitro";
						this.pendingPrize.BoosterName = "labelBoosterName3".Localize();
						this.pendingPrize.BoosterDesc = "labelBoosterShortInfoN20".Localize();
						break;
					case CarBooster.PERFECT_RT_BOOST:
						this.pendingPrize.Booster = "Underground-Booster-Perfect";
						this.pendingPrize.BoosterName = "labelBoosterName4".Localize();
						this.pendingPrize.BoosterDesc = "labelBoosterShortInfoDelayBox".Localize();
						break;
				}
			}
		}
		else
		{
			this.pendingPrize.Type = 5; // cash
		}
	}

	/// <summary>
	/// The five OnCardN handlers differ only in which prize slot they pass.
	/// </summary>
	public void OnCard1Clicked()
	{
		if (this.Locked)
		{
			return;
		}

		this.prizeAnimationPlaying = true;
		this.OnCardClicked(this.context.Prize1);
	}

	public void OnCard2Clicked()
	{
		if (this.Locked)
		{
			return;
		}

		this.prizeAnimationPlaying = true;
		this.OnCardClicked(this.context.Prize2);
	}

	public void OnCard3Clicked()
	{
		if (this.Locked)
		{
			return;
		}

		this.prizeAnimationPlaying = true;
		this.OnCardClicked(this.context.Prize3);
	}

	public void OnCard4Clicked()
	{
		if (this.Locked)
		{
			return;
		}

		this.prizeAnimationPlaying = true;
		this.OnCardClicked(this.context.Prize4);
	}

	public void OnCard5Clicked()
	{
		if (this.Locked)
		{
			return;
		}

		this.prizeAnimationPlaying = true;
		this.OnCardClicked(this.context.Prize5);
	}

	/// <summary>
	/// Ignored unless a card animation is flagged. Otherwise it clears the flag and tries
	/// SetUpPrize, which proceeds only if the item id has already arrived.
	/// </summary>
	public void OnCardAnimated()
	{
		if (!this.prizeAnimationPlaying)
		{
			return;
		}

		this.prizeAnimationPlaying = false;
		this.SetUpPrize();
	}
}
