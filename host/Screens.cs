using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prints what the open screens show: each screen's name and the texts of its labels; passes a
/// player's input on, as the engine and its UI plug-in pass it.
/// </summary>
public static class Screens
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// The screens that no file of the repository opens (their buttons were in scenes and prefabs
    /// that are not here): --open opens them as such a button would, and no other.
    /// </summary>
    static readonly string[] Unreached = { "SettingsController", "VMSettings", "VMLanguage", "ProfileScreen", "RestorePasswordScreenController", "VMFollowUsScreen",
        "SelectSubscriptionScreen", "SeasonStandingLeaderboardScreen", "RandomRumbleScreen", "ServerInfoPopupScreen", "VMTint", "VMCustomPaint" };

    /// <summary>One input of the command line ("--press", "--tap", ...) with its value.</summary>
    public static bool Input(string kind, string value)
    {
        string[] pair = value.Split(new[] { '=' }, 2);
        switch (kind)
        {
            case "--press": return Press(value);
            // NGUI's press, release and click, as its camera sends them to the object hit.
            case "--tap": return Send(value, UICamera.Tap);
            case "--hold": return Send(value, hit => UICamera.Notify(hit, "OnPress", true));
            case "--release": return Send(value, hit => UICamera.Notify(hit, "OnPress", false));
            // A held finger moved along x (NGUI's OnDrag): a tuning slider's knob.
            case "--drag": return Send(pair[0], hit => UICamera.Notify(hit, "OnDrag", new Vector2(float.Parse(pair[1], CultureInfo.InvariantCulture), 0f)));
            case "--type": return TypeInto(Find(pair[0], g => g.GetComponent<UIInput>() != null || g.GetComponent<InputField>() != null), pair[1]);
            // A key or pad button down for a frame, or held until released; an axis moved until moved again.
            case "--key": UnityEngine.Input.Hold(Key(value), 1); return true;
            case "--hold-key": UnityEngine.Input.Hold(Key(value)); return true;
            case "--release-key": UnityEngine.Input.Release(Key(value)); return true;
            case "--axis": UnityEngine.Input.SetAxis(pair[0], float.Parse(pair[1], CultureInfo.InvariantCulture)); return true;
            // The application suspended (true) or resumed (false).
            case "--pause": Engine.Pause(bool.Parse(value)); return true;
            case "--open": return Open(value);
        }
        return false;
    }

    /// <summary>Opens the screen as a scene's button would: through the game's UI root.</summary>
    static bool Open(string name)
    {
        if (Array.IndexOf(Unreached, name) < 0)
            return false;
        typeof(UIRootManager).GetMethods().First(m => m.Name == "OpenView" && m.IsGenericMethodDefinition)
            .MakeGenericMethod(typeof(ServiceBindings).Assembly.GetType(name)).Invoke(null, new object[3]);
        return true;
    }

    static bool Send(string name, Action<GameObject> send)
    {
        GameObject hit = Find(name);
        if (hit != null)
            send(hit);
        return hit != null;
    }

    static KeyCode Key(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name);

    /// <summary>
    /// "Type.Method" or "Type.Method:argument": calls the method, as the button wired to it would,
    /// on the active component of that type (a screen's command, a HUD button), with the button's
    /// argument in the parameter's type: an enum member by name, a number, a string, a bool, or
    /// the index of an object among those the screen lists (its rows of that type, the items of
    /// its lists).
    /// </summary>
    public static bool Press(string press)
    {
        string[] call = press.Split(new[] { ':' }, 2);
        int dot = call[0].LastIndexOf('.');
        Type type = typeof(ServiceBindings).Assembly.GetType(call[0].Substring(0, dot));
        if (type == null)
            return false;
        foreach (var target in UnityEngine.Object.FindObjectsOfType(type).Cast<Component>())
        {
            MethodInfo method = type.GetMethods(Members).FirstOrDefault(m => m.Name == call[0].Substring(dot + 1) && m.GetParameters().Length == call.Length - 1);
            if (method == null || !target.gameObject.activeInHierarchy)
                continue;
            object[] argument = call.Length == 1 ? null : new[] { Argument(target, method.GetParameters()[0].ParameterType, call[1]) };
            if (argument != null && argument[0] == null)
                return false;
            method.Invoke(target, argument);
            return true;
        }
        return false;
    }

    static object Argument(Component screen, Type type, string value)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type.IsEnum)
            return Enum.Parse(type, value);
        if (type == typeof(string) || type.IsPrimitive)
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        if (type == typeof(Color))
        {
            uint rgb = uint.Parse(value.TrimStart('#'), NumberStyles.HexNumber);
            return new Color((rgb >> 16 & 255) / 255f, (rgb >> 8 & 255) / 255f, (rgb & 255) / 255f);
        }
        if (typeof(Component).IsAssignableFrom(type))
            return screen.GetComponentsInChildren(type).ElementAtOrDefault(int.Parse(value));
        return screen.GetType().GetFields(Members).Select(f => f.GetValue(screen)).OfType<IEnumerable>()
            .Select(list => list.Cast<object>().Where(type.IsInstanceOfType).ToArray()).FirstOrDefault(list => list.Length > 0)?.ElementAtOrDefault(int.Parse(value));
    }

    /// <summary>
    /// Types the text into the input as a player would: it takes the focus, each character goes
    /// in (the input's change handlers and validation run), and it gives the focus up (submit).
    /// </summary>
    static bool TypeInto(GameObject input, string text)
    {
        var field = input?.GetComponent<InputField>();
        var ngui = input?.GetComponent<UIInput>();
        if (field != null)
        {
            field.ActivateInputField();
            string typed = "";
            foreach (char c in text)
            {
                char added = field.onValidateInput != null ? field.onValidateInput(typed, typed.Length, c) : c;
                if (added != '\0')
                    field.text = typed += added;
            }
            field.DeactivateInputField();
        }
        else if (ngui != null)
        {
            ngui.isSelected = true;
            for (int i = 1; i <= text.Length; i++)
                ngui.value = text.Substring(0, i);
            ngui.isSelected = false;
        }
        return input != null;
    }

    /// <summary>
    /// The active object of that name or at the end of that path; of several, the top-most, named
    /// in the output: one that a touch hits (with a collider) first, the one made last (on the
    /// screen opened last) first.
    /// </summary>
    static GameObject Find(string name, Func<GameObject, bool> takes = null)
    {
        var found = UnityEngine.Object.FindObjectsOfType<GameObject>().Reverse().Where(g => ("/" + Path(g.transform)).EndsWith("/" + name) && (takes == null || takes(g)))
            .OrderBy(g => g.GetComponent<Collider>() == null).ToArray();
        if (found.Length > 1)
            Console.WriteLine("  " + found.Length + " objects are " + name + ": the top-most is " + Path(found[0].transform));
        return found.FirstOrDefault();
    }

    // A part of the screen that the game hid by its widget's alpha (or that of a part it lies in) or
    // by turning the widget off shows nothing, though its object stays active.
    static bool Hidden(Transform t, Transform screen) =>
        t != screen && (t.GetComponents<UIRect>().Any(r => r.alpha < 0.001f || !r.enabled) || Hidden(t.parent, screen));

    static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;

    public static void Print()
    {
        Type screenType = typeof(ServiceBindings).Assembly.GetType("BaseScreenController");
        if (screenType == null)
            return;
        foreach (var screen in UnityEngine.Object.FindObjectsOfType(screenType).Cast<Component>())
        {
            if (!screen.gameObject.activeInHierarchy)
                continue;
            Console.WriteLine("Screen " + screen.GetType().Name + " (" + screen.gameObject.name + ")");
            foreach (var component in screen.gameObject.GetComponentsInChildren<Component>(false))
            {
                if (Hidden(component.transform, screen.transform))
                    continue;
                PropertyInfo text = component.GetType().GetProperty("text", typeof(string));
                string value = text != null ? (string)text.GetValue(component) : null;
                if (!string.IsNullOrEmpty(value))
                    Console.WriteLine("  " + component.gameObject.name + ": " + value);
                // A toggle shows whether it is on.
                if (component is UIToggle toggle)
                    Console.WriteLine("  " + component.gameObject.name + ": " + (toggle.value ? "on" : "off"));
                // A popup list shows its chosen item.
                if (component is UIPopupList list && list.value != null)
                    Console.WriteLine("  " + component.gameObject.name + ": " + list.value);
            }
        }
        // The item the gamepad's navigation has highlighted.
        Type navigation = typeof(ServiceBindings).Assembly.GetType("N2OUINavigationRoot");
        foreach (var root in UnityEngine.Object.FindObjectsOfType(navigation).Cast<Component>())
            if (navigation.GetField("currentItem").GetValue(root) is Component item && item != null)
                Console.WriteLine("Highlighted: " + item.name);
        // The banner over every screen, while it shows a message.
        foreach (var ticker in UnityEngine.Object.FindObjectsOfType(typeof(ServiceBindings).Assembly.GetType("Ticker")).Cast<Component>())
            if (ticker.gameObject.activeInHierarchy)
                Console.WriteLine("Ticker: " + ticker.GetType().GetProperty("Message").GetValue(ticker));
    }
}
