/*
 * Shows only the tuning-stats race rows whose distance matches the selected distance, which is
 * named by the string property at Path, and hides the other rows. Bind subscribes OnChange to that
 * property, and Unbind unsubscribes it.
 */
using System.Collections.Generic;

using EZData;

using EVTELIX.Network.Thrift.Model;


public class TuningStatsListBinding : NguiBindingWithCenterers
{
    private Property<string> propertySelectedDistance;
    private List<NguiItemDataContextWithGetter> items;

    protected override void Bind()
    {
        propertySelectedDistance = FindProperty<string>(Path, OnChange);
    }

    protected override void Unbind()
    {
        if (propertySelectedDistance != null)
        {
            propertySelectedDistance.OnChange -= OnChange;
        }

        propertySelectedDistance = null;
    }

    protected override void OnChange()
    {
        // A null or empty selection leaves the current row visibility as it is.
        if (propertySelectedDistance == null || string.IsNullOrEmpty(propertySelectedDistance.GetValue()))
        {
            return;
        }

        if (items == null)
        {
            // The children are collected on the first change and then reused, so rows added later
            // are not seen.
            items = gameObject.GetAllChildrenByType<NguiItemDataContextWithGetter>();
        }

        // The string is parsed as a Distance enum name; a name that is not in the enum throws.
        EVTELIX.Network.Thrift.Model.Distance distance = (EVTELIX.Network.Thrift.Model.Distance)System.Enum.Parse(typeof(EVTELIX.Network.Thrift.Model.Distance), propertySelectedDistance.GetValue());
        foreach (NguiItemDataContextWithGetter item in items)
        {
            // Items whose context is not race data are left untouched.
            NDataTuningStatsRaceData itemRaceData = item.GetContext() as NDataTuningStatsRaceData;
            if (itemRaceData != null)
            {
                item.gameObject.SetActive(itemRaceData.Distance == distance);
            }
        }

        UpdateEnvironment();
    }
}
