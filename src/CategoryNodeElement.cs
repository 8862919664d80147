/*
 * Colors one upgrade node. Init reads the car's active upgrade for a category and unit, and
 * InitSuspension reads the active suspension upgrade of a tuning type. Both then show either the
 * installed box or the not-installed box. An installed node picks a shade from parallel color
 * lists by level, and index 0 is kept for nodes with nothing installed.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

public class CategoryNodeElement : MonoBehaviour {
    [SerializeField]
    private UIWidget		backGround;
    [SerializeField]
    private UIWidget		installedBox;
    [SerializeField]
    private UIWidget		notInstalledBox;
    [SerializeField]
    private List<Color>	backgroundColors;
    [SerializeField]
    private List<Color> borderColors;
    [SerializeField]
    private List<Color>	checkColors;

    public void Init(PlayerCar currentCar, UpgradeCategory category, UpgradeUnit unit) {
        UIWidget widget = GetComponent<UIWidget>();
        bool	haveUpgrade = currentCar.HaveActiveUpgrade(category, unit);

        UIRectVisibilityHelper.SetVisibility(				notInstalledBox, 	!haveUpgrade);
        UIRectVisibilityHelper.SetVisibility(				installedBox, 		haveUpgrade);

        if (haveUpgrade) {
            // Level is PlusPoints plus one, so installed nodes start at index 1. With four border
            // colors, PlusPoints 1 gives 2, and PlusPoints 5 gives 6, which is clamped to 3.
            int		level	= 	Mathf.Clamp(currentCar.GetActiveUpgrade(category, unit).PlusPoints + 1, 0, borderColors.Count-1);
            widget.color 		= borderColors[level];
            backGround.color 	= backgroundColors[level];
            installedBox.color 	= checkColors[level];
        }
        else {
            backGround.color = backgroundColors[0];
            widget.color = borderColors[0];
        }
    }

    public void InitSuspension(PlayerCar currentCar, SuspensionTuningType type) {
        UIWidget widget 					= GetComponent<UIWidget>();
        SuspensionTuningUpgrade suspension 	= currentCar.GetActiveSuspensionUpgrade(type);
        bool 	haveUpgrade 				= suspension != null;

        UIRectVisibilityHelper.SetVisibility(		notInstalledBox, 	!haveUpgrade);
        UIRectVisibilityHelper.SetVisibility(		installedBox, 		haveUpgrade);

        if (haveUpgrade) {
			// Same shift as in Init: a suspension at Level 0 uses index 1.
			int		level	= 	Mathf.Clamp((int)(suspension != null ? suspension.Level : 0) + 1, 0, borderColors.Count-1);
			widget.color 		= borderColors[level];
			backGround.color 	= backgroundColors[level];
			installedBox.color 	= checkColors[level];
        }
        else {
            backGround.color = backgroundColors[0];
            widget.color = borderColors[0];
        }
    }
}
