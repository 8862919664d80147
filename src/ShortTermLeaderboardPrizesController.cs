/*
 * A reward popup with two modes. InitFinal sets up the claim view for a finished event, and
 * InitHint sets up the browse view for reward tiers. One of them must run before OnStart, which
 * reads isHintPopup and filledPlacePrizes. Both sort place prizes by Place and turn them into
 * contiguous inclusive rank ranges. In hint mode the arrows step selectedPrizeIndex and redraw the
 * colors, range label, prizes and range list. Claim mode selects the range that holds the player's
 * rank and shows the event's special prize. Prize slots and range labels are pooled from layout
 * children, and more are cloned from the first child when needed.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShortTermLeaderboardPrizesController : ScreenController
{
  [SerializeField]
  UIWidget[] coloredWidgets;
  [SerializeField]
  UIRect backgroundRect;
  [SerializeField]
  UILabel headerLabel;
  [SerializeField]
  GameObject finalStatsGO;
  [SerializeField]
  UILabel finalStatsTitleLabel;
  [SerializeField]
  UILabel finalStatsTopLabel;
  [SerializeField]
  NguiLayouts.NguiLayoutFillHorizontal finalStatsTopLayout;
  [SerializeField]
  UIRect finalStatsRewardsRect;
  [SerializeField]
  GameObject hintStatsGO;
  [SerializeField]
  UILabel hintStatsTopLabel;
  [SerializeField]
  NguiLayouts.NguiLayoutFillHorizontal hintStatsTopLayout;
  [SerializeField]
  UIRect hintRewardsRect;
  [SerializeField]
  GameObject hintArrowLeftGO;
  [SerializeField]
  GameObject hintArrowRightGO;
  [SerializeField]
  NguiLayouts.NguiLayoutFillHorizontal hintRangesLayout;
  [SerializeField]
  GameObject rewardsGO;
  [SerializeField]
  GameObject rewardsTitleGO;
  [SerializeField]
  NguiLayouts.NguiLayoutFillHorizontal rewardsPrizesLayout;

  /// <summary>
  /// Set by InitFinal or InitHint; OnStart uses it to choose the hint or claim view.
  /// </summary>
  bool isHintPopup;
  EVTELIX.Network.Thrift.Model.ShortTermLeaderboardStats finalStats;
  List<FilledPlacePrize> filledPlacePrizes;
  /// <summary>
  /// Index into filledPlacePrizes. It starts at 0 in hint mode; in claim mode ShowClaim sets it
  /// from the player's rank.
  /// </summary>
  int selectedPrizeIndex;

  public void InitFinal(EVTELIX.Network.Thrift.Model.ShortTermLeaderboardStats stats)
  {
    isHintPopup = false;
    finalStats = stats;
    var allPrizes = new List<EVTELIX.Network.Thrift.Model.PlacePrize>(finalStats.PlacePrizes);
    // The ascending sort is required because each range starts one after the previous Place.
    allPrizes.Sort((pp1, pp2) => { return pp1.Place.CompareTo(pp2.Place); });
    InitFilledPlacePrizes(allPrizes);
  }

  public void InitHint(List<EVTELIX.Network.Thrift.Model.PlacePrize> prizes)
  {
    isHintPopup = true;
    var allPrizes = new List<EVTELIX.Network.Thrift.Model.PlacePrize>(prizes);
    allPrizes.Sort((pp1, pp2) => { return pp1.Place.CompareTo(pp2.Place); });
    InitFilledPlacePrizes(allPrizes);
  }

  /// <summary>
  /// Example: places 1, 3 and 10, all with prizes, give ranges 1-1, 2-3 and 4-10. A place without a
  /// prize still moves startPosition, so places 1 (no prize) and 5 give only the range 2-5.
  /// </summary>
  void InitFilledPlacePrizes(List<EVTELIX.Network.Thrift.Model.PlacePrize> allPrizes)
  {
    filledPlacePrizes = new List<FilledPlacePrize>();

    int startPosition = 1;
    for (int i = 0; i < allPrizes.Count; i++)
    {
      var placePrize = allPrizes[i];
      if (placePrize.__isset.prize)
      {
        var fpp = new FilledPlacePrize();
        fpp.startPosition = startPosition;
        fpp.endPosition = placePrize.Place;
        fpp.prize = placePrize.Prize;
        // An unset or zero color falls back to white.
        fpp.color = placePrize.__isset.color && placePrize.Color != 0 ? CarCustomizationData.ToColor(placePrize.Color) : Color.white;
        filledPlacePrizes.Add(fpp);
      }
      startPosition = placePrize.Place + 1;
    }
  }

  protected override void OnStart()
  {
    if (isHintPopup)
    {
      ShowHint();
    }
    else
    {
      ShowClaim();
      // Stores the event id in cross-session profile data once the claim view has been shown.
      settings.Profile.CrossSessionData.ShortTermFinalStatsShownEventId = finalStats.EventId;
    }
  }

  public override void OnBackPressed()
  {
    CloseScreenImmediate();
  }

  public void ArrowLeftPressed()
  {
    var oldIndex = selectedPrizeIndex;
    // The clamp keeps the index within 0 to Count-1, and the view redraws only when the index
    // actually moved.
    selectedPrizeIndex = Mathf.Clamp(selectedPrizeIndex - 1, 0, filledPlacePrizes.Count - 1);
    if (oldIndex != selectedPrizeIndex)
    {
      ShowHint();
    }
  }

  public void ArrowRightPressed()
  {
    var oldIndex = selectedPrizeIndex;
    selectedPrizeIndex = Mathf.Clamp(selectedPrizeIndex + 1, 0, filledPlacePrizes.Count - 1);
    if (oldIndex != selectedPrizeIndex)
    {
      ShowHint();
    }
  }

  void ShowHint()
  {
    // The hint view uses a shorter background, ±375, than the claim view's ±440; ResetAnchors
    // applies the new offsets.
    backgroundRect.topAnchor.absolute = 375;
    backgroundRect.bottomAnchor.absolute = -375;
    backgroundRect.ResetAnchors();

    headerLabel.text = "labelReward".Localize();
    headerLabel.GetComponent<N2OLabelChangeCase>().Apply();

    finalStatsGO.SetActive(false);
    hintStatsGO.SetActive(true);

    foreach (var widget in coloredWidgets)
    {
      widget.color = filledPlacePrizes[selectedPrizeIndex].color;
    }

    var startPosition = filledPlacePrizes[selectedPrizeIndex].startPosition;
    var endPosition = filledPlacePrizes[selectedPrizeIndex].endPosition;
    // A single-place range shows "3"; a wider range shows "4-10".
    hintStatsTopLabel.text = startPosition == endPosition ? endPosition.ToString("0") : string.Concat(startPosition, "-", endPosition);
    // Each arrow is hidden at its end of the range list.
    hintArrowLeftGO.SetActive(selectedPrizeIndex > 0);
    hintArrowRightGO.SetActive(selectedPrizeIndex < filledPlacePrizes.Count - 1);

    // The hint view hides the rewards title and passes hideParameters as true.
    SetUpPrizes(hintRewardsRect.gameObject, false, filledPlacePrizes[selectedPrizeIndex].prize, true);
    SetUpRanges();
  }

  void ShowClaim()
  {
    backgroundRect.topAnchor.absolute = 440;
    backgroundRect.bottomAnchor.absolute = -440;
    backgroundRect.ResetAnchors();

    headerLabel.text = "labelWEFinishedTitle".Localize(finalStats.EventLocalizedName.ParseServerLocalization());
    headerLabel.GetComponent<N2OLabelChangeCase>().Apply();

    finalStatsGO.SetActive(true);
    hintStatsGO.SetActive(false);

    selectedPrizeIndex = 0;
    // The loop takes the first range that contains the rank. Example: rank 7 with ranges 1-1, 2-3
    // and 4-10 selects index 2. If no range matches, the index stays 0 and only picks the color.
    for (var i = 0; i < filledPlacePrizes.Count; i++)
    {
      if (finalStats.Rank >= filledPlacePrizes[i].startPosition && finalStats.Rank <= filledPlacePrizes[i].endPosition)
      {
        selectedPrizeIndex = i;
        break;
      }
    }
    foreach (var widget in coloredWidgets)
    {
      widget.color = filledPlacePrizes[selectedPrizeIndex].color;
    }

    finalStatsTitleLabel.text = "labelWEFinishedCongrat".Localize(finalStats.Rank);
    finalStatsTopLabel.text = finalStats.Rank.ToString("0");
    finalStatsTopLayout.ForceExecute();

    // The claim view shows finalStats.SpecialPrize, not the prize of the selected range.
    SetUpPrizes(finalStatsRewardsRect.gameObject, true, finalStats.SpecialPrize, false);
  }

  void SetUpPrizes(GameObject parentGO, bool showTitle, EVTELIX.Network.Thrift.Model.Prize prize, bool hideParameters)
  {
    // Anchors the single shared rewards block onto the given area, so the same slot pool serves
    // both views.
    rewardsGO.GetComponent<UIRect>().SetAnchor(parentGO, 0, 0, 0, 0);

    rewardsTitleGO.SetActive(showTitle);

    var rewardsPrizesTransform = rewardsPrizesLayout.transform;

    var allPrizes = new List<ShortTermLeaderboardPrizeSubcontroller>(0);
    // Hides every child first; children with a prize subcontroller become the pool, and only the
    // slots filled below are turned back on.
    for (var i = 0; i < rewardsPrizesTransform.childCount; i++)
    {
      var child = rewardsPrizesTransform.GetChild(i);
      var controller = child.GetComponent<ShortTermLeaderboardPrizeSubcontroller>();
      if (controller != null)
      {
        allPrizes.Add(controller);
      }
      child.gameObject.SetActive(false);
    }

    // j counts the slots used across categories, filled in this order: cars, wild cards,
    // blueprints, improvers, consumables, funds.
    var j = 0;
    if (prize.PrizeCars != null && prize.PrizeCars.Count > 0)
    {
      foreach (var car in prize.PrizeCars)
      {
        var item = GetPrize(allPrizes, j);
        item.gameObject.SetActive(true);
        item.ShowCar(car);
        j += 1;
      }
    }
    if (prize.WildCards != null && prize.WildCards.Count > 0)
    {
      // Groups wild cards by type. Example: three of type A and one of type B fill two slots, with
      // counts 3 and 1.
      var wildCards = new Dictionary<EVTELIX.Network.Thrift.Model.WildCardType, int>();
      foreach (var wildCard in prize.WildCards)
      {
        if (!wildCards.ContainsKey(wildCard.Type))
        {
          wildCards.Add(wildCard.Type, 0);
        }
        wildCards[wildCard.Type] += 1;
      }
      foreach (var wildCard in wildCards)
      {
        var item = GetPrize(allPrizes, j);
        item.gameObject.SetActive(true);
        item.ShowWildCard(wildCard.Key, wildCard.Value);
        j += 1;
      }
    }
    if (prize.Blueprints != null && prize.Blueprints.Count > 0)
    {
      foreach (var blueprint in prize.Blueprints)
      {
        var item = GetPrize(allPrizes, j);
        item.gameObject.SetActive(true);
        item.ShowBlueprint(blueprint, hideParameters);
        j += 1;
      }
    }
    if (prize.BlueprintImprovers != null && prize.BlueprintImprovers.Count > 0)
    {
      foreach (var improver in prize.BlueprintImprovers)
      {
        var item = GetPrize(allPrizes, j);
        item.gameObject.SetActive(true);
        item.ShowImprover(improver);
        j += 1;
      }
    }
    if (prize.Consumables != null && prize.Consumables.Count > 0)
    {
      foreach (var consumable in prize.Consumables)
      {
        var item = GetPrize(allPrizes, j);
        item.gameObject.SetActive(true);
        item.ShowConsumable(consumable);
        j += 1;
      }
    }
    // Funds get a slot only when positive. As the last category, it does not advance j.
    if (prize.Funds > 0)
    {
      var item = GetPrize(allPrizes, j);
      item.gameObject.SetActive(true);
      item.ShowFunds(prize.Funds);
    }
    // The layouts are re-run after the slots are toggled so the positions match the visible items.
    rewardsPrizesLayout.ForceExecute();

    rewardsGO.GetComponent<NguiLayouts.NguiLayoutFillVertical>().ForceExecute();
  }

  ShortTermLeaderboardPrizeSubcontroller GetPrize(List<ShortTermLeaderboardPrizeSubcontroller> list, int index)
  {
    if (index >= 0)
    {
      // Clones list[0] under the same parent until index exists, so the pool needs at least one
      // child. Clones are named from the current count, for example the fourth slot becomes
      // Prize-0003.
      while (index >= list.Count)
      {
        var parent = list[0].transform.parent;
        var copy = ObjectExtensions.Instantiate(list[0], parent);
        copy.name = "Prize-" + list.Count.ToString("0000");
        var prizeSC = copy.GetComponent<ShortTermLeaderboardPrizeSubcontroller>();
        list.Add(prizeSC);
      }

      // Renames the slot after its index so the names follow the order of use.
      list[index].name = "Prize-" + index.ToString("0000");
      return list[index];
    }
    // A negative index returns null.
    return null;
  }

  void SetUpRanges()
  {
    var rewardsPrizesTransform = hintRangesLayout.transform;

    var allPrizes = new List<UILabel>(0);
    for (var i = 0; i < rewardsPrizesTransform.childCount; i++)
    {
      var child = rewardsPrizesTransform.GetChild(i);
      var controller = child.GetComponent<UILabel>();
      if (controller != null)
      {
        allPrizes.Add(controller);
      }
      child.gameObject.SetActive(false);
    }

    // One label per range, tinted with that range's color.
    for (var i = 0; i < filledPlacePrizes.Count; i++)
    {
      var filledPlacePrize = filledPlacePrizes[i];
      var startPosition = filledPlacePrizes[i].startPosition;
      var endPosition = filledPlacePrize.endPosition;
      var label = GetRangeLabel(allPrizes, i);
      label.gameObject.SetActive(true);
      label.text = startPosition == endPosition ? endPosition.ToString("0") : string.Concat(startPosition, "-", endPosition);
      label.color = filledPlacePrizes[i].color;
      // The label's first child is the selection marker, shown only for the selected range.
      var arrows = label.transform.GetChild(0);
      arrows.gameObject.SetActive(i == selectedPrizeIndex);
    }
    hintRangesLayout.ForceExecute();
  }

  UILabel GetRangeLabel(List<UILabel> list, int index)
  {
    if (index >= 0)
    {
      while (index >= list.Count)
      {
        // Same pooling as GetPrize: the first label is cloned until the index exists, and each
        // clone is named after the list count.
        var parent = list[0].transform.parent;
        var copy = ObjectExtensions.Instantiate(list[0], parent);
        copy.name = "Range-" + list.Count.ToString("0000");
        var prizeSC = copy.GetComponent<UILabel>();
        list.Add(prizeSC);
      }

      list[index].name = "Range-" + index.ToString("0000");
      return list[index];
    }
    return null;
  }

  public void OnClaimPressed()
  {
    CloseScreenImmediate();
  }

  /// <summary>
  /// One prize tier: the inclusive rank range startPosition to endPosition, its prize and its
  /// display color.
  /// </summary>
  struct FilledPlacePrize
  {
    public int startPosition;
    public int endPosition;
    public EVTELIX.Network.Thrift.Model.Prize prize;
    public Color color;
  }
}
