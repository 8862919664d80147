/*
 * Shows the ticker's rank message and turns on only the icon children named after the star count.
 */
using System;

using UnityEngine;


public class LeagueRankTickerController : AbstractTickerController {
    [SerializeField]
    private UILabel messageLabel;
    [SerializeField]
    private Transform iconsContainerTransform;


    protected override void DoInitTicker() {
        messageLabel.text = TickerData.Message;

        // A count of 0 selects "StarBlack", and 3 gives "Star3". Children with any other name are
        // deactivated, so no icon shows if none matches.
        string iconName = TickerData.StarsCount == 0 ? "StarBlack" : "Star" + TickerData.StarsCount;
        int childrenCount = iconsContainerTransform.childCount;

        for (int childIndex = 0; childIndex < childrenCount; childIndex++) {
            Transform child = iconsContainerTransform.GetChild(childIndex);
            child.gameObject.SetActive(child.name.Equals(iconName));
        }
    }
}
