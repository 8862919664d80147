// Stands in for the in-game UI-test framework (the UITest base class, its conditions and its steps). Compiled into Game.csproj: it names the game's UI paths (ViewElementPathCollectionForUITests).
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// A fixture: adding the component starts it. Start runs each [UITest] and [PerformanceTest] method
/// in turn (only the one named at launch, when the launch names "Fixture.Test"), with every
/// [UISetUp] before and every [UITearDown] after it, then sets Finished. A step that throws or a
/// condition that times out logs an error, which is what the runners count as a failure.
/// </summary>
public class UITest : MonoBehaviour
{
    /// <summary>Seconds (unscaled game time) a WaitFor waits before it logs a failure.</summary>
    protected const float WaitTimeout = 10f;

    /// <summary>True once every test of the fixture has run.</summary>
    public bool Finished { get; private set; }

    /// <summary>The view the test is checking now; a failure names it.</summary>
    protected string ViewName { get; set; }

    /// <summary>
    /// The fixture class a launch names: "Fixture" runs all its tests, "Fixture.Test" the one test;
    /// a fixture or test it lacks is refused.
    /// </summary>
    public static Type FixtureType(string name)
    {
        string fixture = name.Split('.')[0];
        Type type = typeof(UITest).Assembly.GetType(fixture);
        if (type == null || !typeof(UITest).IsAssignableFrom(type) || type.IsAbstract)
            throw new ArgumentException("No UI test fixture named " + fixture);
        string test = name.Substring(fixture.Length).TrimStart('.');
        if (test.Length > 0 && !type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Any(m => m.Name == test && (m.IsDefined(typeof(UITestAttribute), true) || m.IsDefined(typeof(PerformanceTestAttribute), true))))
            throw new ArgumentException("No UI test named " + name);
        return type;
    }

    /// <summary>The one test of this fixture that the launch names, or null to run them all.</summary>
    string SelectedTest()
    {
        object tools;
        DependencyInjector.components.TryGetValue(typeof(SystemTools), out tools);
        string named = (tools as SystemTools)?.GetTestFixtureName();
        string prefix = GetType().Name + ".";
        return named != null && named.StartsWith(prefix) ? named.Substring(prefix.Length) : null;
    }

    public static string TopPanelButtonBack => ViewElementPathCollectionForUITests.TopPanelButtonBack;
    public static string TopPanelButtonPremiumShop => ViewElementPathCollectionForUITests.TopPanelButtonPremiumShop;
    /// <summary>The top panel's customization button: the cart, which opens the customization cart screen.</summary>
    public static string TopPanelButtonCustom => ViewElementPathCollectionForUITests.TopPanelButtonCart;
    public static string CustomizationColorPickerBarHue => ViewElementPathCollectionForUITests.CustomizationColorPickerBarHue;
    public static string CustomizationColorPickerBarSaturation => ViewElementPathCollectionForUITests.CustomizationColorPickerBarSaturation;
    public static string CustomizationColorPickerBarBrightness => ViewElementPathCollectionForUITests.CustomizationColorPickerBarBrightness;
    public static string CustomizationMainButtonRims => ViewElementPathCollectionForUITests.CustomizationMainButtonRims;
    public static string CustomizationRimsListObjectPath => ViewElementPathCollectionForUITests.CustomizationRimsListObjectPath;
    public static string CustomizationCartButtonDiscard => ViewElementPathCollectionForUITests.CustomizationCartButtonDiscard;
    public static string UpgradesButtonInstall => ViewElementPathCollectionForUITests.UpgradesButtonInstall;
    public static string GetCustomizationRimsListElementPath(int index) => ViewElementPathCollectionForUITests.GetCustomizationRimsListElementPath(index);

    protected IEnumerator Start()
    {
        // The tests load scenes; the fixture lives on through them.
        DontDestroyOnLoad(gameObject);
        var methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        MethodInfo[] With<T>() where T : Attribute => methods.Where(m => m.IsDefined(typeof(T), true)).ToArray();
        var setUps = With<UISetUpAttribute>();
        var tearDowns = With<UITearDownAttribute>();
        string only = SelectedTest();
        foreach (var test in With<UITestAttribute>().Concat(With<PerformanceTestAttribute>()).Where(m => only == null || m.Name == only))
        {
            Debug.Log("UITest " + GetType().Name + "." + test.Name);
            foreach (var setUp in setUps)
                yield return StartCoroutine(Steps(setUp));
            yield return StartCoroutine(Steps(test));
            foreach (var tearDown in tearDowns)
                yield return StartCoroutine(Steps(tearDown));
        }
        Debug.Log("UITest " + GetType().Name + " finished");
        Finished = true;
    }

    IEnumerator Steps(MethodInfo method)
    {
        var result = method.Invoke(this, null);
        if (result is IEnumerable steps)
            result = steps.GetEnumerator();
        if (result is IEnumerator enumerator)
            while (enumerator.MoveNext())
                yield return enumerator.Current;
    }

    public abstract class Condition
    {
        public abstract bool Satisfied();
    }

    class FuncCondition : Condition
    {
        readonly Func<bool> check;
        public FuncCondition(Func<bool> check) { this.check = check; }
        public override bool Satisfied() => check();
        public override string ToString() => "condition";
    }

    static GameObject FindActive(string path)
    {
        var found = GameObject.Find(path);
        return found != null && found.activeInHierarchy ? found : null;
    }

    static T FindActive<T>() where T : Component
    {
        var found = FindObjectOfType<T>();
        return found != null && found.gameObject.activeInHierarchy ? found : null;
    }

    public class ObjectAppeared : Condition
    {
        readonly string path;
        public ObjectAppeared(string path) { this.path = path; }
        public override bool Satisfied() => FindActive(path) != null;
        public override string ToString() => "object " + path + " to appear";
    }

    public class ObjectAppeared<T> : Condition where T : Component
    {
        public override bool Satisfied() => FindActive<T>() != null;
        public override string ToString() => typeof(T).Name + " to appear";
    }

    public class ObjectDisappeared : Condition
    {
        readonly string path;
        public ObjectDisappeared(string path) { this.path = path; }
        public override bool Satisfied() => FindActive(path) == null;
        public override string ToString() => "object " + path + " to disappear";
    }

    public class ObjectDisappeared<T> : Condition where T : Component
    {
        public override bool Satisfied() => FindActive<T>() == null;
        public override string ToString() => typeof(T).Name + " to disappear";
    }

    /// <summary>A screen or view is up when an active component of its type is in the scene.</summary>
    public class ScreenAppeared<T> : ObjectAppeared<T> where T : Component { }

    public class ScreenDisappeared<T> : ObjectDisappeared<T> where T : Component { }

    public class ViewAppeared<T> : ObjectAppeared<T> where T : Component { }

    public class SceneLoaded : Condition
    {
        readonly string scene;
        public SceneLoaded(string scene) { this.scene = scene; }
        public SceneLoaded(Enum scene) : this(scene.ToString()) { }
        public override bool Satisfied() => SceneManager.GetActiveScene().name == scene;
        public override string ToString() => "scene " + scene;
    }

    public class SceneLoadedStartsWith : Condition
    {
        readonly string prefix;
        public SceneLoadedStartsWith(string prefix) { this.prefix = prefix; }
        public override bool Satisfied() => (SceneManager.GetActiveScene().name ?? "").StartsWith(prefix);
        public override string ToString() => "a scene starting with " + prefix;
    }

    /// <summary>A button can be pressed: it is there, active, and any collider on it is enabled.</summary>
    public class ButtonAccessible : Condition
    {
        readonly GameObject button;
        public ButtonAccessible(GameObject button) { this.button = button; }
        public override bool Satisfied()
        {
            if (button == null || !button.activeInHierarchy)
                return false;
            var collider = button.GetComponent<Collider>();
            return collider == null || collider.enabled;
        }
        public override string ToString() => "button " + (button != null ? button.name : "null") + " to be pressable";
    }

    /// <summary>Puts a test's own service in place of the bound one, for the game's [Inject] fields.</summary>
    public void ReplaceComponent<T>(T instance) => DependencyInjector.ReplaceComponent(instance);

    public Coroutine WaitFor(Condition condition) => StartCoroutine(WaitForRoutine(condition));

    public Coroutine WaitFor(Func<bool> condition) => WaitFor(new FuncCondition(condition));

    IEnumerator WaitForRoutine(Condition condition)
    {
        var start = Time.unscaledTime;
        while (!condition.Satisfied())
        {
            if (Time.unscaledTime - start > WaitTimeout)
                throw new TimeoutException("UITest " + GetType().Name + (ViewName != null ? " (view " + ViewName + ")" : "") + ": timed out waiting for " + condition);
            yield return null;
        }
    }

    public Coroutine WaitScreenAppeared<T>() where T : Component => WaitFor(new ScreenAppeared<T>());

    public Coroutine WaitScreenDisappeared<T>() where T : Component => WaitFor(new ScreenDisappeared<T>());

    public Coroutine Press(string path) => StartCoroutine(PressRoutine(path, null));

    public Coroutine Press(GameObject target) => StartCoroutine(PressRoutine(null, target));

    public Coroutine PressBack() => Press(TopPanelButtonBack);

    /// <summary>Presses the way a finger would: the UI's click handlers, or NGUI's press, release and click messages. Waits for the object first; a wait that times out ends the press there.</summary>
    IEnumerator PressRoutine(string path, GameObject target)
    {
        if (target == null)
        {
            yield return WaitForRoutine(new ObjectAppeared(path));
            target = FindActive(path);
        }
        var handlers = target.GetComponents<Component>().OfType<IPointerClickHandler>().ToArray();
        foreach (var handler in handlers)
            handler.OnPointerClick(new PointerEventData(null) { pointerPress = target });
        if (handlers.Length == 0)
            UICamera.Tap(target);
        yield return null;
    }

    /// <summary>Holds down (or lets go of) a race HUD control, as NGUI's OnPress does.</summary>
    public void HudTouchDown(string control) => GameObject.Find(control).SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);

    public void HudTouchUp(string control) => GameObject.Find(control).SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);

    public Coroutine LoadScene(string scene) => StartCoroutine(LoadSceneRoutine(scene));

    public Coroutine LoadScene(Enum scene) => LoadScene(scene.ToString());

    /// <summary>A scene with nothing in it, so a test starts from a clean slate.</summary>
    public Coroutine LoadEmptyScene() => LoadScene("Empty");

    public Coroutine LoadSceneWithScreen<T>(string scene) where T : Component => StartCoroutine(LoadSceneWithScreenRoutine<T>(scene));

    public Coroutine LoadSceneWithVM<T>(string scene) where T : Component => LoadSceneWithScreen<T>(scene);

    IEnumerator LoadSceneRoutine(string scene)
    {
        SceneManager.LoadScene(scene);
        yield return WaitFor(new SceneLoaded(scene));
    }

    /// <summary>
    /// Loads the scene through the game's UI root with T as its first screen (as the game's own
    /// UIManager.LoadScene&lt;T&gt; does), and waits for the scene and the screen.
    /// </summary>
    IEnumerator LoadSceneWithScreenRoutine<T>(string scene) where T : Component
    {
        SceneInitializer.OverrideScreenPrefab = UIManager.GetPrefabName(typeof(T));
        DependencyInjector.Resolve<UIManager>().LoadScene(scene);
        yield return WaitFor(new SceneLoaded(scene));
        yield return WaitScreenAppeared<T>();
    }

    /// <summary>The text of the label at path: any component there with a string "text" (UI Text, NGUI label, input field).</summary>
    public string LabelText(string path)
    {
        var label = GameObject.Find(path);
        if (label == null)
            throw new InvalidOperationException("UITest: no label at " + path);
        foreach (var component in label.GetComponents<Component>())
        {
            var text = component.GetType().GetProperty("text", typeof(string));
            if (text != null)
                return (string)text.GetValue(component);
        }
        throw new InvalidOperationException("UITest: " + path + " shows no text");
    }

    public Coroutine AssertLabel(string path, string expected) => StartCoroutine(AssertLabelRoutine(path, expected));

    IEnumerator AssertLabelRoutine(string path, string expected)
    {
        yield return WaitForRoutine(new ObjectAppeared(path));
        var actual = LabelText(path);
        if (actual != expected)
            throw new Exception("UITest: label " + path + " shows \"" + actual + "\", expected \"" + expected + "\"");
    }
}
