/*
 * Each test builds a small NGUI hierarchy by hand: a parent object carries the NguiDataContext, a
 * child carries a binding component, and SetContext on the parent hands the binding its data. The
 * first test checks that a formatted text binding follows a property change. The second checks
 * that once the bound list's window has faded out and the list object is destroyed, adding to the
 * collection does not throw.
 */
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
        Engine.Frame(0.02f);

        var context = new VMGarageMainContext();
        root.SetContext(context);
        // The repair cost starts at 0, so the format "{0} cr" gives "0 cr"; setting 1250 gives
        // "1250 cr" with no frame run in between.
        Assert.AreEqual("0 cr", label.text);

        context.EngineBlownRepairCost = 1250;
        Assert.AreEqual("1250 cr", label.text);

        Object.DestroyImmediate(screen);
    }

    class CarsContext : EZData.Context
    {
        /// <summary>
        /// The binding's Path "Cars" below names this collection field.
        /// </summary>
        public readonly EZData.Collection<EZData.Context> CarsProperty = new EZData.Collection<EZData.Context>(false);
    }

    [Test]
    public void ListOfAWindowDestroyedWhileFadedOutLetsGoOfItsCollection()
    {
        var screen = new GameObject("Garage");
        var root = screen.AddComponent<NguiDataContext>();
        var window = screen.AddComponent<UIWidget>();
        var listObject = new GameObject("CarsList");
        listObject.transform.parent = screen.transform;
        listObject.AddComponent<NguiLayouts.Lists.NguiLayoutListDraggable>();
        var binding = listObject.AddComponent<CollectionToListLayoutBinding>();
        binding.Path = "Cars";
        // AlphaControlRect is non-public, so reflection ties the binding to the window widget.
        typeof(CollectionToListLayoutBinding).GetField("AlphaControlRect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(binding, window);
        Engine.Frame(0.02f);
        var context = new CarsContext();
        root.SetContext(context);
        Engine.Frame(0.02f);

        // The window fades out and is closed; the cars list it showed goes on changing.
        window.alpha = 0f;
        // This frame runs with the window's alpha at 0 before the list object is destroyed.
        Engine.Frame(0.02f);
        Object.DestroyImmediate(listObject);
        Assert.DoesNotThrow(() => context.CarsProperty.Add(new EZData.Context()));

        Object.DestroyImmediate(screen);
    }
}
