/*
 * Shows how a suspension tuning upgrade changes up to three suspension parameters, as percentages
 * looked up in the tuning config's per-level table. Init injects settings itself and reads the
 * percentage of the offered level. It also reads the percentage of the active upgrade of the same
 * type on the current car. Then it shows one row per parameter and re-runs the vertical layout.
 * All rows of one type show the same percentage.
 */
using System;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

using UnityEngine;


public class ParametersSuspensionSubcontroller : MonoBehaviour
{
    [Serializable]
    public class Param
    {
        public UILabel Name;
        public GameObject AbsoluteRoot;
        public UILabel AbsoluteValue;
        public GameObject RelativeRoot;
        public UILabel RelativeValue;
        public UISprite ArrowUp;
        public UISprite EqualSprite;
    }


    [Inject] Settings settings;

    [SerializeField] NguiLayouts.NguiLayoutFillVertical layout;

    [SerializeField] Param first;
    [SerializeField] Param second;
    [SerializeField] Param third;


    public void Init(SuspensionTuningUpgrade suspensionTuningUpgrade)
    {
        DependencyInjector.Inject(this);
        int printValue = settings.Config.SuspensionTuningConfig.Levels[suspensionTuningUpgrade.Level];

        int? currentValue = null;
        SuspensionTuningUpgrade active = settings.Profile.PlayerCars.CurrentCar.GetActiveSuspensionUpgrade(suspensionTuningUpgrade.Type);
        if (active != null)
        {
            currentValue = settings.Config.SuspensionTuningConfig.Levels[active.Level];
        }

        SuspensionTuningParameter[] parameters = suspensionTuningUpgrade.Type.GetParameters();
        // Each row is toggled through the parent of its name label, so that parent acts as the
        // row's root.
        first.Name.transform.parent.gameObject.SetActive(parameters.Length > 0);
        second.Name.transform.parent.gameObject.SetActive(parameters.Length > 1);
        third.Name.transform.parent.gameObject.SetActive(parameters.Length > 2);

        if (parameters.Length > 0)
        {
            SetParam(first, suspensionTuningUpgrade, parameters[0], printValue, currentValue);
        }
        if (parameters.Length > 1)
        {
            SetParam(second, suspensionTuningUpgrade, parameters[1], printValue, currentValue);
        }
        if (parameters.Length > 2)
        {
            SetParam(third, suspensionTuningUpgrade, parameters[2], printValue, currentValue);
        }

        layout.Execute();
    }


    private void SetParam(Param p, SuspensionTuningUpgrade upgrade, SuspensionTuningParameter param, int printValue, int? currentValue)
    {
        p.Name.text = ("Upgrade_SUSPENSION_" + param).Localize();
        // Relative display applies only when the upgrade belongs to the current car's stock model.
        // It shows the offered percentage minus the active one, or the full value when no upgrade
        // of that type is active. Example: 30 offered against 20 active shows 10% with a green
        // arrow.
        bool isRelative = upgrade.CarId == this.settings.Profile.PlayerCars.CurrentCar.StockCar.Id;
        p.RelativeRoot.SetActive(isRelative);
        p.AbsoluteRoot.SetActive(!isRelative);
        if (!isRelative)
        {
            p.AbsoluteValue.text = printValue + "%";
        }
        else
        {
            int relativeValue = printValue;
            if (currentValue != null) relativeValue -= currentValue.Value;
            p.RelativeValue.text = relativeValue + "%";
            // Zero shows the equal sprite and hides the arrow. Negative values flip the arrow
            // downward and colour it red.
            p.ArrowUp.gameObject.SetActive(relativeValue != 0);
            p.EqualSprite.gameObject.SetActive(relativeValue == 0);
            p.ArrowUp.spriteName = relativeValue == 0 ? "Icon-Pause" : "stats_arrow";
            p.ArrowUp.flip = relativeValue > 0 ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Vertically;
            p.ArrowUp.color = relativeValue > 0 ? Color.green : Color.red;
        }
    }
}
