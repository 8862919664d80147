/*
 * Fills the post-race maintenance panel from MaintenanceCalculator. It shows a title with the
 * current car's durability rounded to one decimal, a total cost, and one row per remaining cost
 * entry, and hides any rows left unused. If there are no maintenance figures, the total stays N/A
 * and no rows are touched.
 */
using System;
using EVTELIX;
using UnityEngine;

public class ResultScreenMaintenanceController : NguiScreenController
{
    [Inject]
    MaintenanceCalculator maintenance;
    
    [Serializable]
    class MaintenancePart
    {
        [SerializeField] UILabel name;
        [SerializeField] UILabel money;

        public void Init(string name, int money)
        {
            // A row is shown or hidden through its name label's parent object.
            this.name.transform.parent.gameObject.SetActive(true);
            this.name.text = name;
            this.money.text = money.ToString("0");
        }

        public void Disable()
        {
            this.name.transform.parent.gameObject.SetActive(false);
        }
    }

    [SerializeField]
    MaintenancePart[] maintenanceParts;

    [SerializeField]
    UILabel totalMoney;

    [SerializeField]
    UILabel title;
    
    protected override void OnStart()
    {
        double durability = Math.Round(settings.Profile.PlayerCars.CurrentCar.GetActiveUpgradesResult().Durability, 1);
        totalMoney.text = "labelNA".Localize();        
        title.text = "labelRaceResultMainDur".Localize(durability);

        var dict = maintenance.Maintenances;
        if (dict == null) return;

        var key = "maintenance8";        
        // The maintenance8 entry holds the total and is skipped when filling rows. A total of zero
        // or less leaves N/A. The dictionary indexer throws if that key is absent.
        var totalCost = dict[key];
        if (totalCost > 0)
        {
            totalMoney.text = totalCost.ToString("0");
        }

        var i = 0;
        foreach (var pair in dict)
        {
            if (pair.Key.Equals(key))
                continue;

            // Rows are filled in dictionary enumeration order, so there must be at least as many
            // rows as non-total entries.
            var part = maintenanceParts[i];
            part.Init(pair.Key.Localize(), pair.Value);
            ++i;
        }

        for (; i < maintenanceParts.Length; i++)
        {
            var part = maintenanceParts[i];
            part.Disable();
        }
    }
}
