// Stand-in for the Unity engine: input of a device with no touches, keys or pads pressed until a
// caller presses them: the host holds and releases keys and pad buttons (Hold, Release) and moves
// axes (SetAxis), as a player would; a caller may tap the screen (Tap) for the game's own touch readers.
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Delete = 127, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263, Keypad8 = 264,
        Keypad9 = 265, KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272, UpArrow = 273,
        DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281, F1 = 282,
        F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291,
        F11 = 292, F12 = 293, Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54,
        Alpha7 = 55, Alpha8 = 56, Alpha9 = 57, Comma = 44, Minus = 45, Period = 46, Slash = 47, Equals = 61, Backslash = 92,
        Menu = 319, A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104,
        I = 105, J = 106, K = 107, L = 108, M = 109, N = 110, O = 111, P = 112, Q = 113,
        R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308, LeftCommand = 310, RightCommand = 309, Mouse0 = 323,
        Mouse1 = 324, Mouse2 = 325, JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333, JoystickButton4 = 334, JoystickButton5 = 335, JoystickButton6 = 336,
        JoystickButton7 = 337, JoystickButton8 = 338, JoystickButton9 = 339, JoystickButton10 = 340, JoystickButton11 = 341, JoystickButton12 = 342, JoystickButton13 = 343, JoystickButton14 = 344, JoystickButton15 = 345,
        JoystickButton16 = 346, JoystickButton17 = 347, JoystickButton18 = 348, JoystickButton19 = 349
    }
    public enum IMECompositionMode { Auto, On, Off }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
        public float deltaTime { get; set; }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        /// <summary>
        /// Gravity, rotation rate and attitude are fixed values here, as for a device lying still,
        /// where Unity reads the sensors.
        /// </summary>
        public Vector3 gravity { get { return new Vector3(0f, -1f, 0f); } }
        public Vector3 rotationRate { get { return Vector3.zero; } }
        public Quaternion attitude { get { return Quaternion.identity; } }
    }

    public static class Input
    {
        static readonly Gyroscope gyroscope = new Gyroscope();

        public static Gyroscope gyro { get { return gyroscope; } }
        static Touch tap;
        static int tapFrame = -1;

        /// <summary>A finger lands at position: a touch that Began, seen in the next frame only.</summary>
        public static void Tap(int fingerId, Vector2 position)
        {
            tap = new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began };
            tapFrame = Time.frameCount + 1;
        }

        // Each key held: the frame it went down in and the frame it came up in (none while held).
        static readonly System.Collections.Generic.Dictionary<KeyCode, int[]> keys = new System.Collections.Generic.Dictionary<KeyCode, int[]>();
        static readonly System.Collections.Generic.Dictionary<string, float> axes = new System.Collections.Generic.Dictionary<string, float>();
        static readonly System.Collections.Generic.List<string> joysticks = new System.Collections.Generic.List<string>();

        /// <summary>
        /// A key or pad button goes down in the next frame (GetKeyDown then, GetKey while held) and
        /// stays down for the given frames or until Release (GetKeyUp in the frame it comes up).
        /// A pad's button or axis is the Android TV pad's ("Gamepad"): its first use plugs it in.
        /// </summary>
        public static void Hold(KeyCode key, int frames = int.MaxValue)
        {
            keys[key] = new[] { Time.frameCount + 1, frames == int.MaxValue ? int.MaxValue : Time.frameCount + 1 + frames };
            if (key >= KeyCode.JoystickButton0 && !joysticks.Contains("Gamepad")) joysticks.Add("Gamepad");
        }

        public static void Release(KeyCode key) { if (GetKey(key)) keys[key][1] = Time.frameCount + 1; }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
            if (!joysticks.Contains("Gamepad")) joysticks.Add("Gamepad");
        }

        public static int touchCount { get { return tapFrame == Time.frameCount ? 1 : 0; } }
        public static bool touchSupported { get { return false; } }
        public static bool mousePresent { get { return false; } }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        /// <summary>
        /// Only the touch given by Tap exists, and only at index 0 in its frame.
        /// </summary>
        public static Touch GetTouch(int index) { if (index < touchCount) return tap; throw new System.ArgumentException("Index out of bounds."); }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetKeyUp(KeyCode key) { return keys.TryGetValue(key, out var k) && k[1] == Time.frameCount; }
        public static bool GetKeyDown(KeyCode key) { return keys.TryGetValue(key, out var k) && k[0] == Time.frameCount; }
        public static bool GetKey(KeyCode key) { return keys.TryGetValue(key, out var k) && k[0] <= Time.frameCount && Time.frameCount < k[1]; }
        /// <summary>
        /// Named keys, virtual buttons and typed text always read as up or empty here, even when
        /// keys are held with Hold, unlike Unity, which maps names and the Input Manager's buttons
        /// to real keys.
        /// </summary>
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKey(string name) { return false; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static float GetAxisRaw(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0f; }
        public static bool anyKey { get { return keys.Keys.Any(GetKey); } }
        public static bool anyKeyDown { get { return keys.Keys.Any(GetKeyDown); } }
        public static string inputString { get { return ""; } }
        public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        /// <summary>
        /// A fixed acceleration, not read from a sensor as in Unity.
        /// </summary>
        public static Vector3 acceleration { get { return new Vector3(0f, 0f, -1f); } }
        /// <summary>
        /// Always empty, even in a frame where touchCount is 1, unlike Unity, where this array
        /// matches touchCount.
        /// </summary>
        public static Touch[] touches { get { return new Touch[0]; } }
        public static string compositionString { get { return ""; } }
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static Vector2 compositionCursorPos { get; set; }
        /// <summary>
        /// Gives the raw value set by SetAxis, without the smoothing that Unity's GetAxis applies
        /// to keys and buttons.
        /// </summary>
        public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }
        public static string[] GetJoystickNames() { return joysticks.ToArray(); }
    }
}

namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }
}
