/*
 * Places an event pin on the border of a rectangle, at the point where the line from the
 * rectangle's center toward a target point leaves it, and colors the pin from its bound event
 * data. SetPosition tests the four edges in turn with Crossing and moves the pin to the first hit.
 * It also stores the inward direction that SetSubPinsCount uses to stack sub-pins toward the
 * center. AddSubPin and ResetSubPins keep the color index list and the visible count in step, and
 * every color is looked up by index in the serialized palette. A click passes the pin's data to
 * the map panel view model.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(NguiItemDataContextWithGetter))]
public class NavigationPin : QuickGettersMonoBehaviour
{
	[SerializeField]
	private GameObject[] subPins = new GameObject[0];

	[SerializeField]
	private List<Data3VerticalColors> colors = new List<Data3VerticalColors>();

	[SerializeField]
	private Transform arrowTransform;

	[SerializeField]
	private GameObject background;

	/// <summary>
	/// Holds the last intersection result; Crossing sets it to null before each test, so a stale
	/// value never survives.
	/// </summary>
	private Vector2? crossResult;

	/// <summary>
	/// One color index per added sub-pin, in the order added; it can hold more entries than there
	/// are sub-pin objects.
	/// </summary>
	private readonly List<int> subPinsColorIndexes = new List<int>(0);

	/// <summary>
	/// Unit vector from the pin toward the rectangle's center; sub-pins are laid out along it.
	/// </summary>
	private Vector2 subPinsDirection = Vector2.zero;

	public int SubPinsCount { get; private set; }

	public void SetContext(EZData.Context c)
	{
		ItemDataContext.SetContext(c);
		NDataGameEventPin nDataGameEventPin = c as NDataGameEventPin;
		// The background takes the palette entry chosen by the event's icon color index.
		ApplyColorToWidget(this.background.GetComponent<UIWidget>(), nDataGameEventPin.EventIconColor);
	}

	public int ColorIndex
	{
		get
		{
			NDataGameEventPin nDataGameEventPin = ItemDataContext.GetContext() as NDataGameEventPin;
			// Falls back to 0 when the context is not an NDataGameEventPin.
			return (nDataGameEventPin == null) ? 0 : nDataGameEventPin.EventIconColor;
		}
	}

	private void ApplyColorToWidget(UIWidget widget, int newValue)
	{
		// A null widget or an index outside the palette leaves the widget's colors unchanged.
		if (widget != null && newValue >= 0 && newValue < colors.Count)
		{
			widget.color = colors[newValue].colorOne;
			widget.colorSecond = colors[newValue].colorTwo;
			widget.colorThird = colors[newValue].colorThree;
		}
	}

	public EVTELIX.Network.Thrift.Model.EventType EventType
	{
		get
		{
			// A direct cast, so the context must be an NDataGameEventPin or the cast throws.
			NDataGameEventPin nDataGameEventPin = (NDataGameEventPin)ItemDataContext.GetContext();
			return nDataGameEventPin.EventType;
		}
	}

	/// <summary>
	/// The bounds are center x, y with height in z and width in w. For example, center (0,0), z 100
	/// and w 200 give corners (-100,50), (100,50), (100,-50), (-100,-50); a point at (300,0) misses
	/// the top edge and hits the right edge at (100,0).
	/// </summary>
	public void SetPosition(Vector4 bounds, Vector2 point)
	{
		int num = Mathf.RoundToInt(bounds.w / 2f);
		int num2 = Mathf.RoundToInt(bounds.z / 2f);
		Vector2 p = new Vector2(bounds.x - (float)num, bounds.y + (float)num2);
		Vector2 p2 = new Vector2(bounds.x + (float)num, bounds.y + (float)num2);
		Vector2 p3 = new Vector2(bounds.x + (float)num, bounds.y - (float)num2);
		Vector2 p4 = new Vector2(bounds.x - (float)num, bounds.y - (float)num2);
		// The edges are tried top, right, bottom, left, and the first hit wins; if none is hit,
		// the pin goes to the origin.
		this.Crossing(bounds, point, p, p2, ref this.crossResult);
		if (!this.crossResult.HasValue)
		{
			this.Crossing(bounds, point, p2, p3, ref this.crossResult);
			if (!this.crossResult.HasValue)
			{
				this.Crossing(bounds, point, p3, p4, ref this.crossResult);
				if (!this.crossResult.HasValue)
				{
					this.Crossing(bounds, point, p4, p, ref this.crossResult);
				}
			}
		}
		base.CachedTransform.localPosition = ((!this.crossResult.HasValue) ? Vector3.zero : (Vector3)this.crossResult.Value);
		// In the example the pin at (100,0) gives a direction of (-1,0), pointing back toward the
		// center.
		this.subPinsDirection = ((Vector2)bounds - (Vector2)base.CachedTransform.localPosition).normalized;
		// The arrow is turned to the angle of the outward direction, which is the opposite of the
		// sub-pin direction.
		this.arrowTransform.localRotation = Quaternion.Euler(0f, 0f, (this.subPinsDirection * -1f).AngleX());
		// Sub-pins are laid out again with the same count so that they follow the new direction.
		this.SetSubPinsCount(this.SubPinsCount);
	}

	public void ResetSubPins()
	{
		this.subPinsColorIndexes.Clear();
		this.SetSubPinsCount(0);
	}

	public void AddSubPin(int colorIndex)
	{
		this.subPinsColorIndexes.Add(colorIndex);
		this.SetSubPinsCount(this.SubPinsCount + 1);
	}

	private void SetSubPinsCount(int count)
	{
		// The count is clamped to the number of sub-pin objects, so AddSubPin past capacity keeps
		// the count at the maximum.
		this.SubPinsCount = Mathf.Clamp(count, 0, this.subPins.Length);
		for (int i = 0; i < this.subPins.Length; i++)
		{
			this.subPins[i].SetActive(i < this.SubPinsCount);
			// Sub-pins sit 10 units apart along the direction; with (-1,0) they go to (-10,0),
			// (-20,0), and so on. Hidden ones are placed too.
			this.subPins[i].transform.localPosition = this.subPinsDirection * 10f * (float)(i + 1);
			// A slot without a stored color index uses palette entry 0.
			int newValue = (i < this.subPinsColorIndexes.Count) ? this.subPinsColorIndexes[i] : 0;
			this.ApplyColorToWidget(this.subPins[i].GetComponent<UIWidget>(), newValue);
		}
	}

	/// <summary>
	/// Intersects the segment p1 to p2 with the edge p3 to p4. The first test runs only for a
	/// vertical edge, interpolating y at the edge's x. The second test interpolates x at the height
	/// p3.y and, when it passes, overwrites the first result.
	/// </summary>
	private void Crossing(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, ref Vector2? result)
	{
		result = null;
		if (p3.x.Equals(p4.x))
		{
			if ((p1.x <= p3.x && p2.x >= p3.x) || (p1.x >= p3.x && p2.x <= p3.x))
			{
				float num = p1.y + (p2.y - p1.y) * (p3.x - p1.x) / (p2.x - p1.x);
				if (num <= Mathf.Max(p3.y, p4.y) && num >= Mathf.Min(p3.y, p4.y) && num <= Mathf.Max(p1.y, p2.y) && num >= Mathf.Min(p1.y, p2.y))
				{
					result = new Vector2?(new Vector2(p3.x, num));
				}
			}
		}
		if ((p1.y <= p3.y && p2.y >= p3.y) || (p1.y >= p3.y && p2.y <= p3.y))
		{
			float num2 = p1.x + (p2.x - p1.x) * (p3.y - p1.y) / (p2.y - p1.y);
			if (num2 <= Mathf.Max(p3.x, p4.x) && num2 >= Mathf.Min(p3.x, p4.x) && num2 <= Mathf.Max(p1.x, p2.x) && num2 >= Mathf.Min(p1.x, p2.x))
			{
				result = new Vector2?(new Vector2(num2, p3.y));
			}
		}
	}

	public Vector3 Position
	{
		get
		{
			return base.CachedTransform.localPosition;
		}
	}

	private void OnClick()
	{
		// ViewModel must be a VMMapPanel for this cast.
		VMMapPanel vmmapPanel = (VMMapPanel)this.ViewModel;
		vmmapPanel.OnPinClick(this.ItemDataContext.GetContext() as NDataGameEventPin);
	}
}
