using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// The upgrades screen's torque chart: the current car's curve, and the curve the car would have
/// with the selected option (or with the unit back to stock, for a removal). Each curve is drawn by
/// its points, spread evenly over the samples, in the area's rectangle (0 to the highest rpm and
/// torque of both curves).
/// </summary>
public class UpgradesChartSubcontroller : MonoBehaviour
{
    [Inject] private Settings settings;

    [SerializeField] private UIWidget area;
    [SerializeField] private Transform[] currentPoints;
    [SerializeField] private Transform[] changedPoints;
    [SerializeField] private UILabel currentMaxLabel;
    [SerializeField] private UILabel changedMaxLabel;

    /// <summary>
    /// A null model shows the current curve alone.
    /// </summary>
    public void Init(UpgradeItemDataModel model)
    {
        this.Inject();
        PlayerCar car = settings.Profile.PlayerCars.CurrentCar;

        List<TorqueCurveSample> changed = null;
        if (model != null)
        {
            short schema = model.InventoryItem != null ? model.Blueprint.Schema
                : model.PlayerCarUpgrade != null ? model.PlayerCarUpgrade.Schema
                : model.DefaultUpgradeSchema;
            changed = car.GetUpgradedResult(model.Category, model.Unit, schema).TorqueCurve;
        }
        Draw(car.GetActiveUpgradesResult().TorqueCurve, changed);
    }

    /// <summary>
    /// The car as it would be with the unit's upgrade taken off.
    /// </summary>
    public void InitRemove(PlayerCar car, UpgradeCategory category, UpgradeUnit unit)
    {
        // Taken off, the unit's slot is empty (no schema's share), as the parameter rows show it.
        Draw(car.GetActiveUpgradesResult().TorqueCurve, car.GetUpgradedResult(category, unit, 0).TorqueCurve);
    }

    private void Draw(List<TorqueCurveSample> current, List<TorqueCurveSample> changed)
    {
        current = CarCalculator.ConvertTorqueCurveForView(current);
        changed = CarCalculator.ConvertTorqueCurveForView(changed);

        IEnumerable<TorqueCurveSample> all = changed != null ? current.Concat(changed) : current;
        float maxRpm = Mathf.Max(1f, all.Select(s => (float)s.Rpm).DefaultIfEmpty().Max());
        float maxTorque = Mathf.Max(1f, all.Select(s => (float)s.Torque).DefaultIfEmpty().Max());

        Draw(currentPoints, current, maxRpm, maxTorque, currentMaxLabel);
        Draw(changedPoints, changed, maxRpm, maxTorque, changedMaxLabel);
    }

    /// <summary>
    /// A null curve hides its points and label.
    /// </summary>
    private void Draw(Transform[] points, List<TorqueCurveSample> curve, float maxRpm, float maxTorque, UILabel maxLabel)
    {
        bool shown = curve != null && curve.Count > 0;
        maxLabel.SetVisibility(shown);
        for (int i = 0; i < points.Length; i++)
        {
            points[i].gameObject.SetActive(shown);
            if (!shown) continue;

            TorqueCurveSample sample = curve[points.Length > 1 ? i * (curve.Count - 1) / (points.Length - 1) : 0];
            points[i].localPosition = new Vector3(area.width * sample.Rpm / maxRpm, area.height * sample.Torque / maxTorque, 0f);
        }
        if (shown) maxLabel.text = curve.Max(s => s.Torque).ToString();
    }
}
