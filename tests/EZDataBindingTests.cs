using NUnit.Framework;
using UnityEngine;

/// <summary>Screens publish their state through EZData contexts; bound NGUI widgets follow it.</summary>
[TestFixture]
public class EZDataBindingTests
{
    [Test]
    public void BoundLabelFollowsGarageContext()
    {
        var screen = new GameObject("Garage");
        var root = screen.AddComponent<NguiDataContext>();
        var labelObject = new GameObject("RepairCost");
        labelObject.transform.parent = screen.transform;
        var label = labelObject.AddComponent<UILabel>();
        var binding = labelObject.AddComponent<NguiTextBinding>();
        binding.Path = "EngineBlownRepairCost";
        binding.Format = "{0} cr";
        // One frame runs before any context is set, so the binding is in place when the context
        // arrives.
        Engine.Frame(0.02f);

        var context = new VMGarageMainContext();
        root.SetContext(context);
        // A fresh context holds a cost of 0, which the Format turns into "0 cr".
        Assert.AreEqual("0 cr", label.text);

        // No frame runs between this assignment and the assert, so the label has to follow the
        // property at once.
        context.EngineBlownRepairCost = 1250;
        Assert.AreEqual("1250 cr", label.text);

        Object.DestroyImmediate(screen);
    }
}
