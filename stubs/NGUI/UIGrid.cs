// Stand-in for the NGUI plug-in: UIGrid, which places its children in cells of a fixed size.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public OnReposition onReposition;
    public bool repositionNow;

    bool mStarted;

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        // Custom sorting leaves the order as it is here; NGUI sorts with the grid's onCustomSort.
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        return list;
    }

    /// <summary>Lays the children out left to right (or top to bottom), starting a new line after maxPerLine.</summary>
    public virtual void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in GetChildList())
        {
            Vector3 pos = t.localPosition;
            float depth = pos.z;
            pos = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, depth)
                : new Vector3(cellWidth * y, -cellHeight * x, depth);
            t.localPosition = pos;
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        onReposition?.Invoke();
    }

    protected virtual void Start() { mStarted = true; Reposition(); }

    protected virtual void Update()
    {
        if (repositionNow && mStarted) { repositionNow = false; Reposition(); }
    }
}
