/*
 * Holds the bindable state of the auction screen: the list of sale slots and one property per
 * field of the details panel. SetMarketItemList rebuilds the list from marketManager, adds a
 * trailing locked entry, then picks a selection and reports it through the callback. SetCurrent
 * keeps each entry's Selected flag and the collection's own selection in step. Apart from the list
 * and ShowSelected, the panel values are written from outside through the XxxProperty accessors,
 * as VMAuction's click handler does. The constructor injects settings and marketManager, which
 * SetMarketItemList then reads.
 */
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using System;
using UnityEngine;
using System.Linq;

namespace EZData
{
   /// <summary>
   /// Data-binding context for the auction screen: the list of slots plus one bindable property per
   /// field of the details panel. Settings and MarketManager are injected in the constructor.
   /// </summary>
   public class VMAuctionListContext: Context
   {
      /// <summary>
      /// Source of the player profile, the slot price and the Cars table used to pick the car each
      /// entry is shown against.
      /// </summary>
      [Inject]
      private EVTELIX.Settings settings;
      /// <summary>
      /// Supplies the market items and the remembered auction slot; SetMarketItemList both reads
      /// and clears that remembered state.
      /// </summary>
      [Inject]
      private MarketManager marketManager;

      /// <summary>
      /// Rebuilt on every SetMarketItemList call: one entry per market item, in the order
      /// marketManager returns them, then the locked entry.
      /// </summary>
      private readonly EZData.Collection<VMAuctionItem> privateMarketItemListProperty =
      new EZData.Collection<VMAuctionItem>(false);

      /// <summary>
      /// Reset to false on every rebuild; VMAuction sets it to true only when a sale item is
      /// selected.
      /// </summary>
      private readonly EZData.BoolProperty privateShowSelectedProperty =
      new EZData.BoolProperty();

      /// <summary>
      /// VMAuction clears all three plus-point flags first, then turns on as many as the
      /// blueprint's PlusPoints count, starting from this one.
      /// </summary>
      private readonly EZData.BoolProperty privatePlusPoint1Property =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privatePlusPoint2Property =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privatePlusPoint3Property =
      new EZData.BoolProperty();

      /// <summary>
      /// Icon of the listed blueprint, copied from the selected VMAuctionItem.
      /// </summary>
      private readonly EZData.Property<string> privateBlueprintIconProperty =
      new EZData.Property<string>();

      /// <summary>
      /// Only overwritten when the selected item has a non-empty producer icon, so it can keep the
      /// value from an earlier selection.
      /// </summary>
      private readonly EZData.Property<string> privateProducerIconProperty =
      new EZData.Property<string>();

      private readonly EZData.IntProperty privateBlueprintTypeProperty =
      new EZData.IntProperty();

      /// <summary>
      /// Funds price copied from the selected item; unlike MarketItemPrice, it stays an int.
      /// </summary>
      private readonly EZData.IntProperty privatePriceFundsProperty =
      new EZData.IntProperty();

      /// <summary>
      /// Number of parameter rows the selected item reports; the three Param groups below are
      /// filled regardless of this count.
      /// </summary>
      private readonly EZData.IntProperty privateParametersCountProperty =
      new EZData.IntProperty();

      /// <summary>
      /// Each of the three parameter groups has a name, an affect string and two flags, all copied
      /// unchanged from the matching VMAuctionItem members.
      /// </summary>
      private readonly EZData.StringProperty privateParam1NameProperty =
      new EZData.StringProperty();

      private readonly EZData.StringProperty privateParam1AffectProperty =
      new EZData.StringProperty();

      private readonly EZData.BoolProperty privateParam1PositiveProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateParam1SignProperty =
      new EZData.BoolProperty();

      private readonly EZData.StringProperty privateParam2NameProperty =
      new EZData.StringProperty();

      private readonly EZData.StringProperty privateParam2AffectProperty =
      new EZData.StringProperty();

      private readonly EZData.BoolProperty privateParam2PositiveProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateParam2SignProperty =
      new EZData.BoolProperty();

      private readonly EZData.StringProperty privateParam3NameProperty =
      new EZData.StringProperty();

      private readonly EZData.StringProperty privateParam3AffectProperty =
      new EZData.StringProperty();

      private readonly EZData.BoolProperty privateParam3PositiveProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateParam3SignProperty =
      new EZData.BoolProperty();

      /// <summary>
      /// The consumable flag, icon and count string are written together from the selected item.
      /// </summary>
      private readonly EZData.BoolProperty privateNeedConsumableProperty =
      new EZData.BoolProperty();

      private readonly EZData.StringProperty privateNeedConsumableIconProperty =
      new EZData.StringProperty();

      private readonly EZData.StringProperty privateNeedConsumableCountStringProperty =
      new EZData.StringProperty();

      /// <summary>
      /// Localized key built from the blueprint's category and unit, then upper-cased by VMAuction.
      /// </summary>
      private readonly EZData.StringProperty privateNodeNameProperty =
      new EZData.StringProperty();

      /// <summary>
      /// Model name of the car the selected listing is shown against.
      /// </summary>
      private readonly EZData.StringProperty privateCarNameProperty =
      new EZData.StringProperty();

      /// <summary>
      /// Auction price stored as text, made by calling ToString on the item's current auction
      /// price.
      /// </summary>
      private readonly EZData.StringProperty privateMarketItemPriceProperty =
      new EZData.StringProperty();

      private readonly EZData.Collection<NPriceSlider> privateSlidersListProperty =
      new EZData.Collection<NPriceSlider>(false);

      /// <summary>
      /// Asset name of the details background; for a blueprint with 3 plus points VMAuction sets
      /// "bg_big_node_3".
      /// </summary>
      private readonly EZData.Property<string> privateGridPatternProperty =
      new EZData.Property<string>();

      /// <summary>
      /// Blueprint category stored as its integer enum value.
      /// </summary>
      private readonly EZData.IntProperty privateBlueprintCategoryProperty =
      new EZData.IntProperty();

      /// <summary>
      /// The seven producer flags below are always written together by SetProducerIcon, so one call
      /// leaves on only the flags passed as true.
      /// </summary>
      private readonly EZData.BoolProperty privateAntriebProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateDecProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateGtProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateScaProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateTokyoProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateEpProperty =
      new EZData.BoolProperty();

      private readonly EZData.BoolProperty privateCarbonProperty =
      new EZData.BoolProperty();

      /// <summary>
      /// Premium amount of the recall fee, which VMAuction reads once per context init, so every
      /// listing shows the same value.
      /// </summary>
      private readonly EZData.IntProperty privateRecallPriceProperty =
      new EZData.IntProperty();

      private readonly EZData.Property<string> _privateListContentsProperty =
      new EZData.Property<string>();

      /// <summary>
      /// Only replaced when a brand logo is found, so it can still hold the texture of a previously
      /// selected car.
      /// </summary>
      protected readonly EZData.Property<UnityEngine.Texture2D> privateBrandTextureProperty = 
      new EZData.Property<UnityEngine.Texture2D>();
      /// <summary>
      /// Each new context injects its own dependencies, so one created for a rebuilt screen reads
      /// the current settings and manager.
      /// </summary>
      public VMAuctionListContext()
      {
         // Injection has to run here, before SetMarketItemList reads settings and marketManager.
         DependencyInjector.InjectObject(this);
      }

      /// <summary>
      /// Rebuilds the whole list from marketManager: one entry per market item, then one trailing
      /// locked entry used to buy a slot. It then selects the remembered slot, or the first entry
      /// if that is a sale item, and calls back for the selection.
      /// </summary>
      public void SetMarketItemList(Action<VMAuctionItem> callback)
      {
         // Empty slots and the locked entry have no blueprint of their own, so they are shown
         // against the player's current car.
         var playerCar = settings.Profile.PlayerCars.CurrentCar.StockCar;

         // Clearing first makes each call a full rebuild; without it, repeated refreshes after a
         // purchase or recall would append duplicates.
         MarketItemList.Clear();
         // Fetched once and handed to every entry, sale items included, so all of them carry the
         // same slot price.
         Price slotPrice = settings.GetPrice(network_commonConstants.MARKET_ADDITIONAL_SLOT_PRICE_ID);

         // Yields the market items that each become one entry; with none, the list ends up holding
         // only the locked entry.
         var marketItems = marketManager.GetMarketItems(settings);
         foreach (var marketItem in marketItems)
         {
            // Every entry starts as a sale item and is downgraded below when it has no inventory
            // item.
            var itemType = AuctionItemType.SaleItem;
            
            var inventoryItem = marketItem.InventoryItem;
            // Stays null only until one of the two branches assigns it, so every entry is built
            // with a car.
            Car car = null;

            // A market item without an inventory item is a free slot.
            if (marketItem.InventoryItem == null)
            {
               // Empty slots carry no inventory item, which VMAuction relies on when it counts
               // blueprints instead of filling the panel.
               itemType = AuctionItemType.EmptySlotItem;
               inventoryItem = null;
               car = playerCar;
            }
            else
            {
               // A listed blueprint is shown against the car it was made for; Cars is indexed
               // directly by that id.
               car = settings.Cars[inventoryItem.UpgradeBlueprint.CarId];
            }
            // Every entry gets the same callback, and its ItemId becomes the ItemGuid later used
            // to match the remembered slot.
            MarketItemList.Add(new VMAuctionItem(marketItem.ItemId, itemType, inventoryItem, car, slotPrice, marketItem.Price, callback));
         }

         // Locked entry is always last, has an empty GUID and an auction price of 0, and carries
         // the slot price used by BuySlot.
         MarketItemList.Add(new VMAuctionItem(Guid.Empty, AuctionItemType.LockedItem, null, playerCar, slotPrice, 0, callback));

         // having item that is supposed to be selected selects it
         ShowSelectedProperty.SetValue(false);
         // A remembered slot wins over the default selection and is consumed here: both
         // marketManager fields are cleared even if the slot is no longer in the list.
         if (marketManager.SelectedAuctionSlot != Guid.Empty)
         {
            // Matches by ItemGuid and takes the first hit; yields null when the remembered slot is
            // gone, in which case nothing is selected.
            VMAuctionItem selectedItem = MarketItemList.Items.FirstOrDefault(item => item.ItemGuid == marketManager.SelectedAuctionSlot);
            // With no match, ShowSelected stays false and the callback is not invoked, though the
            // remembered state is still cleared below.
            if(selectedItem != null)
            {
               // select item
               SetCurrent(selectedItem);
               // Callback runs before the fields below are cleared, so OnMarketItemClicked still
               // sees the remembered slot and inventory item.
               callback(selectedItem);
            }
            
            // Clearing here stops a later rebuild, such as one after a recall, from reselecting
            // the slot again.
            marketManager.SelectedAuctionSlot = Guid.Empty;
            marketManager.SelectedInventoryItemToSell = null;
         }
         else // select first one by default
         {
            // Index 0 always exists because the locked entry is always added; if there are no
            // market items it is the locked entry and nothing is selected.
            VMAuctionItem firstItem = MarketItemList.GetItem(0);
            // An empty slot or the locked entry first is not selected automatically, because
            // sending either to the callback would open the inventory or a purchase popup without
            // a click.
            if (firstItem.Type == AuctionItemType.SaleItem)
            {
               // SetCurrent runs before the callback so selection flags are already in place when
               // the details panel is filled.
               SetCurrent(firstItem);
               callback(firstItem);
            }
         }
      }

      /// <summary>
      /// Marks only the entries equal to marketItem as selected and clears the flag on all others;
      /// passing an item not in the list deselects everything.
      /// </summary>
      public void SetCurrent(VMAuctionItem marketItem)
      {
         // Walks every entry instead of stopping at the first match, so the flag of the previously
         // selected entry is cleared as well.
         for (int i = 0; i < MarketItemList.ItemsCount; i++)
         {
            var item = MarketItemList.GetItem(i);
            // Uses VMAuctionItem's Equals, so whether two entries count as the same depends on
            // that comparison.
            item.Selected = item.Equals(marketItem);
            if (item.Selected)
            {
               // Also moves the collection's own selection index, kept in step with the per-item
               // Selected flags.
               MarketItemList.SelectItem(i);
            }
         } 
      }

      /// <summary>
      /// Exposed without a setter; callers change its contents through the collection's Clear, Add
      /// and selection calls.
      /// </summary>
      public EZData.Collection<VMAuctionItem> MarketItemList
      {
         get
         {
            return privateMarketItemListProperty;
         }
      }


      public EZData.BoolProperty ShowSelectedProperty
      {
         get
         {
            return privateShowSelectedProperty;
         }
      }

      /// <summary>
      /// Read-only here; writers go through ShowSelectedProperty.SetValue, as SetMarketItemList and
      /// VMAuction do.
      /// </summary>
      public bool ShowSelected
      {
         get
         {
            return ShowSelectedProperty.GetValue();
         }
      }



      /// <summary>
      /// Each panel value comes in a pair: an XxxProperty accessor returning the bindable object,
      /// and a read-only Xxx returning its current value.
      /// </summary>
      public EZData.BoolProperty PlusPoint1Property
      {
         get
         {
            return privatePlusPoint1Property;
         }
      }
      public bool PlusPoint1
      {
         get
         {
            return PlusPoint1Property.GetValue();
         }
      }
		
		
		
      public EZData.BoolProperty PlusPoint2Property
      {
         get
         {
            return privatePlusPoint2Property;
         }
      }


      public bool PlusPoint2
      {
         get
         {
            return PlusPoint2Property.GetValue();
         }
      }
		
		
		
      public EZData.BoolProperty PlusPoint3Property
      {
         get
         {
            return privatePlusPoint3Property;
         }
      }


      public bool PlusPoint3
      {
         get
         {
            return PlusPoint3Property.GetValue();
         }
      }
		
		
		
      public EZData.Property<string> BlueprintIconProperty
      {
         get
         {
            return privateBlueprintIconProperty;
         }
      }


      public string BlueprintIcon
      {
         get
         {
            return BlueprintIconProperty.GetValue();
         }
      }
		
		

      public EZData.Property<string> ProducerIconProperty
      {
         get
         {
            return privateProducerIconProperty;
         }
      }


      public string ProducerIcon
      {
         get
         {
            return ProducerIconProperty.GetValue();
         }
      }
		
		

      public EZData.IntProperty BlueprintTypeProperty
      {
         get
         {
            return privateBlueprintTypeProperty;
         }
      }


      /// <summary>
      /// Integer blueprint type copied from the selected item.
      /// </summary>
      public int BlueprintType
      {
         get
         {
            return BlueprintTypeProperty.GetValue();
         }
      }
		
		

      public EZData.IntProperty PriceFundsProperty
      {
         get
         {
            return privatePriceFundsProperty;
         }
      }


      public int PriceFunds
      {
         get
         {
            return PriceFundsProperty.GetValue();
         }
      }
		
		

      public EZData.IntProperty ParametersCountProperty
      {
         get
         {
            return privateParametersCountProperty;
         }
      }


      public int ParametersCount
      {
         get
         {
            return ParametersCountProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty Param1NameProperty
      {
         get
         {
            return privateParam1NameProperty;
         }
      }


      public string Param1Name
      {
         get
         {
            return Param1NameProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty Param1AffectProperty
      {
         get
         {
            return privateParam1AffectProperty;
         }
      }


      public string Param1Affect
      {
         get
         {
            return Param1AffectProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty Param1PositiveProperty
      {
         get
         {
            return privateParam1PositiveProperty;
         }
      }


      public bool Param1Positive
      {
         get
         {
            return Param1PositiveProperty.GetValue();
         }
      }
		
		

      /// <summary>
      /// Stored apart from Param1Positive; VMAuction copies both flags independently from the item.
      /// </summary>
      public EZData.BoolProperty Param1SignProperty
      {
         get
         {
            return privateParam1SignProperty;
         }
      }


      public bool Param1Sign
      {
         get
         {
            return Param1SignProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty Param2NameProperty
      {
         get
         {
            return privateParam2NameProperty;
         }
      }


      public string Param2Name
      {
         get
         {
            return Param2NameProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty Param2AffectProperty
      {
         get
         {
            return privateParam2AffectProperty;
         }
      }


      public string Param2Affect
      {
         get
         {
            return Param2AffectProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty Param2PositiveProperty
      {
         get
         {
            return privateParam2PositiveProperty;
         }
      }


      public bool Param2Positive
      {
         get
         {
            return Param2PositiveProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty Param2SignProperty
      {
         get
         {
            return privateParam2SignProperty;
         }
      }


      public bool Param2Sign
      {
         get
         {
            return Param2SignProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty Param3NameProperty
      {
         get
         {
            return privateParam3NameProperty;
         }
      }


      public string Param3Name
      {
         get
         {
            return Param3NameProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty Param3AffectProperty
      {
         get
         {
            return privateParam3AffectProperty;
         }
      }


      public string Param3Affect
      {
         get
         {
            return Param3AffectProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty Param3PositiveProperty
      {
         get
         {
            return privateParam3PositiveProperty;
         }
      }


      public bool Param3Positive
      {
         get
         {
            return Param3PositiveProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty Param3SignProperty
      {
         get
         {
            return privateParam3SignProperty;
         }
      }


      public bool Param3Sign
      {
         get
         {
            return Param3SignProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty NeedConsumableProperty
      {
         get
         {
            return privateNeedConsumableProperty;
         }
      }


      public bool NeedConsumable
      {
         get
         {
            return NeedConsumableProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty NeedConsumableIconProperty
      {
         get
         {
            return privateNeedConsumableIconProperty;
         }
      }


      public string NeedConsumableIcon
      {
         get
         {
            return NeedConsumableIconProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty NeedConsumableCountStringProperty
      {
         get
         {
            return privateNeedConsumableCountStringProperty;
         }
      }


      public string NeedConsumableCountString
      {
         get
         {
            return NeedConsumableCountStringProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty NodeNameProperty
      {
         get
         {
            return privateNodeNameProperty;
         }
      }


      public string NodeName
      {
         get
         {
            return NodeNameProperty.GetValue();
         }
      }
		
		

      public EZData.StringProperty CarNameProperty
      {
         get
         {
            return privateCarNameProperty;
         }
      }


      public string CarName
      {
         get
         {
            return CarNameProperty.GetValue();
         }
      }
		
		

      /// <summary>
      /// Text form of the auction price, set from the item's CurrentAuctionPrice.
      /// </summary>
      public EZData.StringProperty MarketItemPriceProperty
      {
         get
         {
            return privateMarketItemPriceProperty;
         }
      }


      public string MarketItemPrice
      {
         get
         {
            return MarketItemPriceProperty.GetValue();
         }
      }
		
		

      /// <summary>
      /// Bound collection of NPriceSlider entries.
      /// </summary>
      public EZData.Collection<NPriceSlider> SlidersList
      {
         get
         {
            return privateSlidersListProperty;
         }
      }
		
		

      /// <summary>
      /// Holds the asset name written by VMAuction, which includes the blueprint's plus-point
      /// count.
      /// </summary>
      public EZData.Property<string> GridPatternProperty
      {
         get
         {
            return privateGridPatternProperty;
         }
      }


      public string GridPattern
      {
         get
         {
            return GridPatternProperty.GetValue();
         }
      }
		
		

      /// <summary>
      /// The int here is the cast of the blueprint category enum, so comparisons in bindings use
      /// that numeric value.
      /// </summary>
      public EZData.IntProperty BlueprintCategoryProperty
      {
         get
         {
            return privateBlueprintCategoryProperty;
         }
      }


      public int BlueprintCategory
      {
         get
         {
            return BlueprintCategoryProperty.GetValue();
         }
      }
		
		

      /// <summary>
      /// Set together with the other producer flags; a primary attribute with no matching case
      /// leaves all of them as they were.
      /// </summary>
      public EZData.BoolProperty AntriebProperty
      {
         get
         {
            return privateAntriebProperty;
         }
      }


      public bool Antrieb
      {
         get
         {
            return AntriebProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty DecProperty
      {
         get
         {
            return privateDecProperty;
         }
      }


      public bool Dec
      {
         get
         {
            return DecProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty GtProperty
      {
         get
         {
            return privateGtProperty;
         }
      }


      public bool Gt
      {
         get
         {
            return GtProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty ScaProperty
      {
         get
         {
            return privateScaProperty;
         }
      }


      public bool Sca
      {
         get
         {
            return ScaProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty TokyoProperty
      {
         get
         {
            return privateTokyoProperty;
         }
      }


      public bool Tokyo
      {
         get
         {
            return TokyoProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty EpProperty
      {
         get
         {
            return privateEpProperty;
         }
      }


      public bool Ep
      {
         get
         {
            return EpProperty.GetValue();
         }
      }
		
		

      public EZData.BoolProperty CarbonProperty
      {
         get
         {
            return privateCarbonProperty;
         }
      }


      public bool Carbon
      {
         get
         {
            return CarbonProperty.GetValue();
         }
      }
		
		

      /// <summary>
      /// Same value for every sale item, since it comes from the one recall price read at context
      /// init.
      /// </summary>
      public EZData.IntProperty RecallPriceProperty
      {
         get
         {
            return privateRecallPriceProperty;
         }
      }


      public int RecallPrice
      {
         get
         {
            return RecallPriceProperty.GetValue();
         }
      }
		
		

      /// <summary>
      /// Bindable state of the list area; the setter below goes through this property, so bindings
      /// see every change.
      /// </summary>
      public EZData.Property<string> ListContentsProperty
      {
         get
         {
            return _privateListContentsProperty;
         }
      }


      /// <summary>
      /// Only property with a setter; the controller switches it between list states such as
      /// "LoadingInfo" and "Contents".
      /// </summary>
      public string ListContents
      {
         // Returns whichever state string the controller last set; during list filling VMAuction
         // sets "LoadingInfo" first and then "Contents".
         get
         {
            return ListContentsProperty.GetValue();
         }
         // Writing goes through SetValue, so bound views update; the value is not checked against
         // a fixed set of states.
         set
         {
            ListContentsProperty.SetValue(value);
         }
      }
		
		

      /// <summary>
      /// Protected rather than private at the field, but still exposed only through this getter and
      /// BrandTexture.
      /// </summary>
      public EZData.Property<UnityEngine.Texture2D> BrandTextureProperty
      {
         get
         {
            return privateBrandTextureProperty;
         }
      }


      /// <summary>
      /// Shows the brand of the last car for which GetBrandLogo returned a texture.
      /// </summary>
      public UnityEngine.Texture2D BrandTexture
      {
         get
         {
            return BrandTextureProperty.GetValue();
         }
      }
	}
}
