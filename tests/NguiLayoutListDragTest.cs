using NguiLayouts.Lists;
using NUnit.Framework;
using UnityEngine;

/// <summary>A layout list fed from a context's collection scrolls its items into view when dragged.</summary>
[TestFixture]
public class NguiLayoutListDragTest
{
    class CarsContext : EZData.Context
    {
        public readonly EZData.Collection<CarItem> CarsProperty = new EZData.Collection<CarItem>(false);
    }

    class CarItem : EZData.Context
    {
        public readonly EZData.Property<string> NameProperty;
        public CarItem(string name) { NameProperty = new EZData.Property<string>(name); }
    }

    [Test]
    public void DragOnAnElementScrollsTheListAndSpringsBackAtItsEnd()
    {
        var root = new GameObject("UIRoot").AddComponent<UIRoot>();
        var screen = new GameObject("Screen");
        screen.transform.parent = root.transform;
        var dataContext = screen.AddComponent<NguiDataContext>();

        // The list as its prefab holds it: a hidden pool with the element template, wired in the inspector.
        var prefab = Engine.NewPrefab("CarsList");
        var panel = prefab.AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.baseClipRegion = new Vector4(0f, 0f, 400f, 100f);
        var pool = new GameObject("pool");
        pool.transform.parent = prefab.transform;
        var template = new GameObject("Car");
        template.transform.parent = pool.transform;
        template.AddComponent<NguiLayoutListsElement>();
        template.AddComponent<DraggableUIButtonN2OController>();
        var label = template.AddComponent<UILabel>();
        label.width = 100;
        label.height = 100;
        // Paths name members without their Property suffix: "Name" reads NameProperty, and "Cars"
        // reads CarsProperty.
        template.AddComponent<NguiTextBinding>().Path = "Name";
        var prefabList = prefab.AddComponent<NguiLayoutListDraggable>();
        // These fields are private, so reflection sets them as the inspector would.
        SetSerialized(prefabList, "elementPrefab", template);
        SetSerialized(prefabList, "poolObject", pool.transform);
        prefab.AddComponent<CollectionToListLayoutBinding>().Path = "Cars";

        var listObject = (GameObject)Object.Instantiate(prefab, screen.transform);
        var list = listObject.GetComponent<NguiLayoutListDraggable>();
        // The panel is fetched again from the instance; the one found earlier belongs to the
        // prefab.
        panel = listObject.GetComponent<UIPanel>();
        Engine.Frame(0.02f);

        var context = new CarsContext();
        for (int i = 0; i < 20; i++) context.CarsProperty.Add(new CarItem("Car " + i));
        dataContext.SetContext(context);
        Engine.Frame(0.02f);
        CollectionAssert.Contains(Names(list), "Car 0");
        // In a 400-wide panel with cars 100 wide, the list starts at the beginning and holds no
        // element for Car 12.
        CollectionAssert.DoesNotContain(Names(list), "Car 12");

        var firstCar = list.GetComponentInChildren<NguiLayoutListsElement>().gameObject;
        // The drag is sent to an element rather than the list, so elements have to pass drags on
        // to it.
        firstCar.SendMessage("OnDrag", new Vector2(-800f, 0f));
        Assert.IsTrue(list.Dragging);
        CollectionAssert.Contains(Names(list), "Car 12");
        CollectionAssert.DoesNotContain(Names(list), "Car 0");

        firstCar.SendMessage("OnDrag", new Vector2(-2000f, 0f));
        // Releasing the press ends the drag, which lets the spring-back take over.
        firstCar.SendMessage("OnPress", false);
        Assert.IsFalse(list.Dragging);
        // 300 frames of 0.02 s give the spring-back six seconds to settle.
        for (int i = 0; i < 300; i++) Engine.Frame(0.02f);
        // Dragged past the end, the list springs back until the last car's right edge (x = 2000)
        // stands at the right edge of the panel's area inside its soft clip.
        Assert.AreEqual(2000f - (400f - 2f * panel.clipSoftness.x) / 2f, panel.clipOffset.x, 0.5f);
        CollectionAssert.Contains(Names(list), "Car 19");

        Object.DestroyImmediate(root.gameObject);
    }

    static void SetSerialized(object component, string field, object value)
    {
        // GetField with DeclaredOnly misses private fields of base classes, so each base type is
        // searched. A field that isn't found is skipped silently.
        for (var type = component.GetType(); type != null; type = type.BaseType)
        {
            var info = type.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
            if (info != null) { info.SetValue(component, value); return; }
        }
    }

    static string[] Names(NguiLayoutListDraggable list)
    {
        var names = new System.Collections.Generic.List<string>();
        // GetComponentsInChildren skips inactive objects by default, so hidden pooled elements are
        // not counted.
        foreach (var element in list.GetComponentsInChildren<NguiLayoutListsElement>())
            names.Add(element.GetComponent<UILabel>().text);
        return names.ToArray();
    }
}
