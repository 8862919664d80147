// Stand-in for the NGUI plug-in: UITable, which places its children in rows and columns sized by their widgets.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public bool repositionNow;

    bool mStarted;

    /// <summary>The children the table lays out, in order.</summary>
    public List<Transform> children { get { return GetChildList(); } }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        // Custom sorting leaves the order as it is here; NGUI sorts with the table's onCustomSort.
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        return list;
    }

    /// <summary>Each row is as tall as its tallest child and each column as wide as its widest, plus padding.</summary>
    public virtual void Reposition()
    {
        List<Transform> list = GetChildList();
        int cols = columns > 0 ? columns : list.Count;
        int rows = cols > 0 ? (list.Count + cols - 1) / cols : 0;
        var mins = new Vector3[list.Count];
        var maxs = new Vector3[list.Count];
        var colWidth = new float[cols];
        var rowHeight = new float[rows];
        for (int i = 0; i < list.Count; ++i)
        {
            NGUIMath.WidgetExtents(list[i], list[i], !hideInactive, out mins[i], out maxs[i]);
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], maxs[i].x - mins[i].x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], maxs[i].y - mins[i].y);
        }
        float y = 0f;
        for (int r = 0; r < rows; ++r)
        {
            float x = 0f;
            for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
            {
                int i = r * cols + c;
                Vector3 pos = list[i].localPosition;
                pos.x = x - mins[i].x + padding.x;
                pos.y = direction == Direction.Down ? -y - maxs[i].y - padding.y : y - mins[i].y + padding.y;
                list[i].localPosition = pos;
                x += colWidth[c] + padding.x * 2f;
            }
            y += rowHeight[r] + padding.y * 2f;
        }
        onReposition?.Invoke();
    }

    protected virtual void Start() { mStarted = true; Reposition(); }

    protected virtual void LateUpdate()
    {
        if (repositionNow && mStarted) { repositionNow = false; Reposition(); }
    }
}
