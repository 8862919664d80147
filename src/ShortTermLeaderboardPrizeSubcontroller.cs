/*
 * Shows one prize slot. Each Show method turns off five of its six parent objects and turns on the
 * one for its prize kind. It then calls AbstractItemSubcontroller.Create for the matching small
 * item subcontroller under that parent and initializes it with the prize data. The prizes
 * controller calls one Show method per slot. ShowCar, ShowBlueprint and ShowImprover run
 * dependency injection first. ShowBlueprint and ShowImprover read the injected settings to fill in
 * a missing car id.
 */
using UnityEngine;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class ShortTermLeaderboardPrizeSubcontroller : MonoBehaviour
{
  [Inject]
  EVTELIX.Settings settings;
  [Inject]
  CarAssetManager carAssetManager;

  [SerializeField]
  GameObject carParentGO;
  [SerializeField]
  GameObject blueprintParentGO;
  [SerializeField]
  GameObject improverParentGO;
  [SerializeField]
  GameObject wildCardParentGO;
  [SerializeField]
  GameObject consumableParentGO;
  [SerializeField]
  GameObject fundsParentGO;

  /// <summary>
  /// Injects before building the car item; the other parents are turned off before the car parent
  /// is shown.
  /// </summary>
  public void ShowCar(PrizeCar prizeCar)
  {
    DependencyInjector.Inject(this);

    wildCardParentGO.SetActive(false);
    blueprintParentGO.SetActive(false);
    improverParentGO.SetActive(false);
    consumableParentGO.SetActive(false);
    fundsParentGO.SetActive(false);
    carParentGO.SetActive(true);

    var smallCar = AbstractItemSubcontroller.Create<ItemSmallCarSubcontroller>(carParentGO, true);
    smallCar.Init(prizeCar);
  }

  /// <summary>
  /// count is the number of cards of this type, which the caller has already aggregated.
  /// </summary>
  public void ShowWildCard(WildCardType wildCardType, int count)
  {
    carParentGO.SetActive(false);
    blueprintParentGO.SetActive(false);
    improverParentGO.SetActive(false);
    consumableParentGO.SetActive(false);
    fundsParentGO.SetActive(false);
    wildCardParentGO.SetActive(true);

    var smallWildCard = AbstractItemSubcontroller.Create<ItemSmallWildCardSubcontroller>(wildCardParentGO, true);
    smallWildCard.Init(wildCardType, count);
  }

  public void ShowBlueprint(UpgradeBlueprint blueprint, bool hideParameters)
  {
    DependencyInjector.Inject(this);

    carParentGO.SetActive(false);
    wildCardParentGO.SetActive(false);
    improverParentGO.SetActive(false);
    consumableParentGO.SetActive(false);
    fundsParentGO.SetActive(false);
    blueprintParentGO.SetActive(true);

    // A blueprint without a car id is assigned the stock id of the player's current car. This
    // writes into the passed blueprint object itself.
    if (!blueprint.__isset.carId)
    {
      blueprint.CarId = settings.Profile.PlayerCars.CurrentCar.StockCar.Id;
    }

    var smallBlueprint = AbstractItemSubcontroller.Create<ItemSmallBlueprintSubcontroller>(blueprintParentGO, true);
    smallBlueprint.Init(blueprint, false, false, false);
    // The item is switched to its clean view after Init.
    smallBlueprint.SwitchCleanView(true);
  }

  public void ShowImprover(UpgradeBlueprintImprover improver)
  {
    DependencyInjector.Inject(this);

    carParentGO.SetActive(false);
    wildCardParentGO.SetActive(false);
    blueprintParentGO.SetActive(false);
    consumableParentGO.SetActive(false);
    fundsParentGO.SetActive(false);
    improverParentGO.SetActive(true);

    // Same fallback as for blueprints: an unset car id becomes the current car's stock id, written
    // into the improver object.
    if (!improver.__isset.carId)
    {
      improver.CarId = settings.Profile.PlayerCars.CurrentCar.StockCar.Id;
    }

    var smallImprover = AbstractItemSubcontroller.Create<ItemSmallImproverSubcontroller>(improverParentGO, true);
    smallImprover.Init(improver, false);
  }

  public void ShowConsumable(PrizeConsumable consumable)
  {
    carParentGO.SetActive(false);
    wildCardParentGO.SetActive(false);
    blueprintParentGO.SetActive(false);
    improverParentGO.SetActive(false);
    fundsParentGO.SetActive(false);
    consumableParentGO.SetActive(true);

    var smallConsumable = AbstractItemSubcontroller.Create<ItemSmallConsumableSubcontroller>(consumableParentGO, true);
    smallConsumable.Init(consumable);
  }

  /// <summary>
  /// The whole funds amount is shown as a single item.
  /// </summary>
  public void ShowFunds(int funds)
  {
    carParentGO.SetActive(false);
    wildCardParentGO.SetActive(false);
    blueprintParentGO.SetActive(false);
    improverParentGO.SetActive(false);
    consumableParentGO.SetActive(false);
    fundsParentGO.SetActive(true);

    var smallFunds = AbstractItemSubcontroller.Create<ItemSmallFundsSubcontroller>(fundsParentGO, true);
    smallFunds.Init(funds);
  }
}
