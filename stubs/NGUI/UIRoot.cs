// Stand-in for the NGUI plug-in: UIRoot, the top of a UI hierarchy and its virtual screen size.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }

    internal const int defaultWidth = 1280;
    internal const int defaultHeight = 720;

    public static List<UIRoot> list = new List<UIRoot>();

    public Scaling scalingStyle = Scaling.Flexible;
    public int manualWidth = defaultWidth;
    public int manualHeight = defaultHeight;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool fitWidth;
    public bool fitHeight = true;
    public bool adjustByDPI;
    public bool shrinkPortraitUI;

    /// <summary>The height the UI is laid out for.</summary>
    public int activeHeight { get { return Mathf.Clamp(manualHeight, minimumHeight, maximumHeight); } }

    /// <summary>
    /// Always 1 here; NGUI works it out from the screen height.
    /// </summary>
    public float pixelSizeAdjustment { get { return 1f; } }

    protected virtual void Awake() { }
    protected virtual void OnEnable() { list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    public static void Broadcast(string funcName)
    {
        foreach (var root in list.ToArray()) if (root != null) root.BroadcastMessage(funcName, SendMessageOptions.DontRequireReceiver);
    }

    public static void Broadcast(string funcName, object param)
    {
        foreach (var root in list.ToArray()) if (root != null) root.BroadcastMessage(funcName, param, SendMessageOptions.DontRequireReceiver);
    }
}
