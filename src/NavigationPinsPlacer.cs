/*
 * Places navigation pins on the border of a UIPanel and stacks pins that overlap. Each frame,
 * Update compares the transform's children with the backUp list of NavigationPin components and
 * resets or rebuilds the lists when the children change. It then calls UpdatePins when the set
 * changed or the panel moved. UpdatePins runs a fixed chain: refresh visibility, put each active
 * pin where the line from the panel centre to its target crosses the panel edge, cluster
 * overlapping pins, then give each cluster a lead pin at depth 200 and stack the rest behind it.
 * FindGroups empties pins as it works, so backUp is the list that survives between passes.
 */
using UnityEngine;
using System.Collections.Generic;
using Thrift.Protocol;
using System.Linq;

using Valdavio.EscapeFromTheOutland.Game.UI.Widget;

public class NavigationPinsPlacer : MonoBehaviour
{
    /// <summary>
    /// Smallest movement, in world units, treated as a change. Below it, Update skips re-placing
    /// pins and UpdatePositions leaves a pin where it is.
    /// </summary>
    private const float MOVEMENT_SENS = 0.00001f;
    /// <summary>
    /// Reused buffer for segment crossings. Vector2 is a struct, so each return hands out a copy.
    /// </summary>
    private Vector2 crossResult = Vector2.zero;
    /// <summary>
    /// Panel position recorded at the end of the last UpdatePins, which Update compares against to
    /// detect movement.
    /// </summary>
    private Vector3 panelPos;
    private Vector3 subPinOffset = Vector3.zero;
    private UIPanel navigationPanel;
    /// <summary>
    /// Working list that FindGroups consumes; it stays empty after a pass until UpdatePins refills
    /// it from backUp.
    /// </summary>
    private List<NavigationPin> pins = new List<NavigationPin>();
    /// <summary>
    /// Persistent mirror of the children in child order. backUp[0] matching the first child is the
    /// test that the lists are in sync.
    /// </summary>
    private List<NavigationPin> backUp = new List<NavigationPin>();
    /// <summary>
    /// Group lists are created in Awake and reused by index, and added only when more groups are
    /// needed, so grouping seldom allocates new lists.
    /// </summary>
    private List<List<NavigationPin>> groups = new List<List<NavigationPin>>();
    private Transform cachedTransform;
    /// <summary>
    /// World-space panel rectangle, rebuilt in UpdatePositions and read by UpdateGroups for its
    /// edge tests.
    /// </summary>
    private Rect rect = new Rect();

    private void Awake()
    {
        cachedTransform = transform;
        navigationPanel = GetComponent<UIPanel>();
        for (var i = 0; i < 20; i++)
        {
            groups.Add(new List<NavigationPin>());
        }
    }

    private void Update()
    {
        // Clears everything when the children are gone or the first child no longer matches
        // backUp[0]. On the next frame backUp is empty, so the branch below rebuilds.
        if ((cachedTransform.childCount == 0 && backUp.Count > 0) || (cachedTransform.childCount > 0 && backUp.Count > 0 && backUp[0] != cachedTransform.GetChild(0).gameObject.GetComponent<NavigationPin>()))
        {
            pins.Clear();
            backUp.Clear();
            foreach (var group in groups) group.Clear();
        }
        else if (cachedTransform.childCount > 0 && cachedTransform.childCount != backUp.Count)
        {
            // Drops destroyed or reparented pins, then appends only children that are not already
            // listed, so existing order is kept and duplicates are skipped.
            pins.RemoveAll(p => p == null || p.transform.parent != cachedTransform);
            backUp.RemoveAll(p => p == null || p.transform.parent != cachedTransform);
            foreach (var group in groups) group.Clear();
            for (var i = 0; i < cachedTransform.childCount; i++)
            {
                var tmpPin = cachedTransform.GetChild(i).gameObject.GetComponent<NavigationPin>();
                if (!pins.Contains(tmpPin))
                {
                    pins.Add(tmpPin);
                }
                if (!backUp.Contains(tmpPin))
                {
                    backUp.Add(tmpPin);
                }
            }
            if (backUp[0] == cachedTransform.GetChild(0).gameObject.GetComponent<NavigationPin>())
            {
                UpdatePins();
            }
        }
        // In sync: re-place pins only when the panel moved more than MOVEMENT_SENS. Because
        // UpdatePins records panelPos, this does not run a second time in a frame where the branch
        // above already placed them.
        if (cachedTransform.childCount > 0 && backUp.Count > 0 && backUp[0] == cachedTransform.GetChild(0).gameObject.GetComponent<NavigationPin>())
        {
            if ((panelPos - navigationPanel.transform.position).magnitude > MOVEMENT_SENS)
            {
                UpdatePins();
            }
        }
    }

    private void UpdatePins()
    {
        // FindGroups leaves pins empty, so a count mismatch means pins must be refilled from
        // backUp.
        if (pins.Count != backUp.Count)
        {
            pins.Clear();
            foreach (var pin in backUp)
            {
                pins.Add(pin);
            }
        }

        foreach (var pin in pins)
        {
            // Visibility runs first because UpdatePositions skips pins whose PinGO is inactive.
            pin.UpdatePinVisibility();
        }

        // Grouping works on the pins just placed, and UpdateGroups reads rect, which
        // UpdatePositions rebuilds.
        UpdatePositions();
        FindGroups();
        UpdateGroups();

        panelPos = navigationPanel.transform.position;
    }

    private void UpdatePositions()
    {
        // Moves the corners into the UI root's local space so the centre, the targets and the
        // crossing share one coordinate system.
        var corners = navigationPanel.worldCorners;
        for (var i = 0; i < corners.Length; i++)
        {
            corners[i] = UIRootManager.RootTransform.InverseTransformPoint(corners[i]);
        }

        var center = (corners[2] + corners[0]) * 0.5f;

        foreach (var pin in pins)
        {
            if (!pin.PinGO.activeSelf) continue;

            var target = UIRootManager.RootTransform.InverseTransformPoint(pin.GetTragetWorldPos());

            // Example: with the panel spanning x -100..100 and y -50..50 and a target at (300,
            // 60), the segment from (0, 0) meets the right edge at (100, 20).
            var crossing = Crossing(corners, center, target);

            pin.Reset();

            var worldPos = UIRootManager.RootTransform.TransformPoint(crossing);

            var mag = (pin.WorldPos - worldPos).magnitude;

            // A pin more than 0.1 away jumps to its spot. Closer than that, it moves
            // Time.deltaTime*10 of the gap per frame, about a sixth at 60 fps.
            if (mag > MOVEMENT_SENS) pin.WorldPos = mag > 0.1f ? worldPos : Vector3.Lerp(pin.WorldPos, worldPos, Time.deltaTime*10);
        }

        // Corners are read again so rect is built from world-space values rather than the
        // converted ones.
        corners = navigationPanel.worldCorners;

        // Uses the corner order bottom-left, top-left, top-right, bottom-right: width is top-right
        // minus top-left, and height is top-right minus bottom-right.
        rect.Set(corners[0].x, corners[0].y, corners[2].x-corners[1].x, corners[2].y-corners[3].y);
    }

    private void FindGroups()
    {
        // Greedy clustering. The first remaining pin seeds groups[i], and any pin overlapping the
        // seed or a member joins, until pins is empty.
        var i = 0;
        while (pins.Count > 0)
        {
            if (i >= groups.Count) groups.Add(new List<NavigationPin>());
            var group = groups[i];
            var lastPin = pins[0];
            pins.RemoveAt(0);
            // The seed is added only once something overlaps it, so a pin with no neighbour leaves
            // its group empty.
            group.Clear();
            i++;

            for (var j = 0; j < pins.Count; j++)
            {
                var checkPin = pins[j];
                var flag = false;
                if (group.Count > 0)
                {
                    foreach (var pin in group)
                    {
                        if (IntersectPins(pin, checkPin))
                        {
                            flag = true;
                            break;
                        }
                    }
                }

                if (flag || IntersectPins(lastPin, checkPin))
                {
                    if (group.Count == 0)
                    {
                        group.Add(lastPin);
                    }
                    group.Add(checkPin);
                    pins.RemoveAt(j);
                    // Restarts the scan after each join. Example: A overlaps C, and C overlaps B
                    // but not A. Seeded with A, B is passed over, C joins, and the rescan then
                    // adds B through C.
                    j = -1;
                }
            }
        }
    }

    private void UpdateGroups()
    {
        subPinOffset = Vector3.zero;
        foreach (var group in groups)
        {
            if (group.Count == 0) continue;

            NavigationPin target = null;
            var lastDistance = float.MaxValue;

            // The lead pin is the member whose pin transform lies nearest its target.
            foreach (var pin in group)
            {
                var dist = Vector3.Distance(pin.pin.GetWorldPosition(), pin.GetTragetWorldPos());
                if (dist < lastDistance)
                {
                    target = pin;
                    lastDistance = dist;
                }
            }

            group.Remove(target);

            if (target == null) continue;

            // If the lead is hidden, the first active member takes its place and is removed from
            // the list.
            for (var j = 0; j < group.Count; j++)
            {
                if (!target.PinGO.activeSelf)
                {
                    if (!group[j].PinGO.activeSelf) continue;
                    target = group[j];
                    group.Remove(target);
                }
            }

            if (target == null) continue;

            target.AdjustedDepth = 200;
            // Points the offset inward from whichever panel edge the lead lies within 0.01 of,
            // testing left, right, bottom, then top.
            if (Mathf.Abs(target.WorldPos.x - rect.xMin)<0.01f)
            {
                subPinOffset.Set(0.015f, 0, 0);
            }
            else if (Mathf.Abs(target.WorldPos.x - rect.xMax) < 0.01f)
            {
                subPinOffset.Set(-0.015f, 0, 0);
            }
            else if (Mathf.Abs(target.WorldPos.y - rect.yMin) < 0.01f)
            {
                subPinOffset.Set(0, 0.015f, 0);
            }
            else if (Mathf.Abs(target.WorldPos.y - rect.yMax) < 0.01f)
            {
                subPinOffset.Set(0, -0.015f, 0);
            }

            for (var i = 0; i < group.Count; i++)
            {
                var child = group[i];

                child.SubPinMode();

                // Example: a lead on the left edge with three stacked pins puts them 0.015, 0.030
                // and 0.045 to its right, at depths 190, 180 and 170.
                var childPos = target.WorldPos + (subPinOffset * (i+1));

                if ((child.WorldPos - childPos).magnitude > float.Epsilon)
                {
                    child.WorldPos = childPos;
                }
                var depth = target.AdjustedDepth - ((i+1) * 10);
                if (child.AdjustedDepth != depth)
                {
                    child.AdjustedDepth = depth;
                }
            }
        }
    }

    private Vector3 Crossing(Vector3[] corners, Vector3 center, Vector3 point)
    {
        // Tries edges 0-1, 1-2, 2-3 and 3-0 in that order, and the first hit wins. With no hit,
        // such as a target inside the panel, the zero vector is returned. The Vector3 arguments
        // drop z when they are passed as Vector2.
        var result = Crossing(center, point, corners[0], corners[1]) ??
                     Crossing(center, point, corners[1], corners[2]) ??
                     Crossing(center, point, corners[2], corners[3]) ??
                     Crossing(center, point, corners[3], corners[0]);
        return result.HasValue ? (Vector3)result.Value : Vector3.zero;
    }

    private Vector2? Crossing(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
    {
        // Edges are taken as axis-aligned: vertical when p3 and p4 share x, otherwise horizontal
        // at p3.y.
        if (p3.x.Equals(p4.x))
        {
            // A segment with no x extent divides by zero here; the infinite or NaN result fails
            // every range check, so that edge yields null.
            var cy = p1.y + (p2.y - p1.y) * (p3.x - p1.x) / (p2.x - p1.x);
            if (cy <= Mathf.Max(p3.y, p4.y) && cy >= Mathf.Min(p3.y, p4.y) && cy <= Mathf.Max(p1.y, p2.y) && cy >= Mathf.Min(p1.y, p2.y))
            {
                // The int cast truncates the computed coordinate toward zero.
                crossResult.Set(p3.x, (int)cy);
                return crossResult;
            }
        }
        else
        {
            var cx = p1.x + (p2.x - p1.x) * (p3.y - p1.y) / (p2.y - p1.y);
            if (cx <= Mathf.Max(p3.x, p4.x) && cx >= Mathf.Min(p3.x, p4.x) && cx <= Mathf.Max(p1.x, p2.x) && cx >= Mathf.Min(p1.x, p2.x))
            {
                crossResult.Set((int)cx, p3.y);
                return crossResult;
            }
        }
        return null;
    }

	private bool IntersectPins(NavigationPin a, NavigationPin b)
	{
        if (a.IsNull() || b.IsNull()) return false;

        // Pins overlap when their centres are closer than the sum of their radii; for example,
        // radii of 10 and 10 with centres 15 apart overlap.
        return Vector3.Distance(a.pin.localPosition, b.pin.localPosition) < a.Radius + b.Radius;
	}
}
