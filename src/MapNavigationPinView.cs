/*
 * Edge-of-screen navigation marker for a map event that is off view. Init applies the pin's color,
 * icon and lock state. SetPosition places the marker where the line from the view center to the
 * event crosses the view rectangle, and turns the arrow. Nearby markers merged into this one
 * appear as sub-pins laid out behind it. Clicking the marker, or selecting it through navigation,
 * forwards the event type to the VMMapPanel view model.
 */
using UnityEngine;

public class MapNavigationPinView : N2OUINavigationItem 
{
	[SerializeField] private Transform arrowTrans;
	[SerializeField] private GameObject background;
	[SerializeField] private UISprite iconLock;
	[SerializeField] private UISprite icon;
	[SerializeField] private BoxCollider colliderCache;

	/// <summary>
	/// Fixed pool of sub-pin objects. SubPinsCount can never exceed its length.
	/// </summary>
	[SerializeField] private GameObject[] subPins = new GameObject[0];
	
	[SerializeField] private System.Collections.Generic.List<Color> colors = new System.Collections.Generic.List<Color>();

	/// <summary>
	/// One color index per merged pin, in the order AddSubPin was called. It can grow beyond the
	/// number of slots even though only the first ones are shown.
	/// </summary>
	private readonly System.Collections.Generic.List<int> subPinsColorIndexes = new System.Collections.Generic.List<int>(0);
	
	private GameEventPinModel pinData;
	
	/// <summary>
	/// Unit vector from the marker back toward the view center, set by SetPosition and used to
	/// place the sub-pins.
	/// </summary>
	private Vector2 subPinsDirection = Vector2.zero;
	
	private Vector2? crossResult;
	
	public int SubPinsCount { get; private set; }

	public void Init(GameEventPinModel c)
	{
	    pinData = c;

		// The background is tinted with the pin's color index, and a locked pin also has its
		// collider disabled so it cannot be clicked.
		ApplyColorToWidget(background.GetComponent<UIWidget>(), pinData.EventIconColor);

		iconLock.gameObject.SetActive(pinData.Locked);
		icon.gameObject.SetActive(!pinData.Locked);

		icon.spriteName = pinData.EventIcon;

		colliderCache.enabled = !pinData.Locked;
	}

	public int ColorIndex
	{
	    get { return pinData != null ? pinData.EventIconColor : 0; }
	}

	/// <summary>
	/// Leaves the widget's color unchanged when the widget is missing or the index is outside the
	/// colors list.
	/// </summary>
	private void ApplyColorToWidget(UIWidget widget, int newValue)
	{
		if (widget != null && newValue >= 0 && newValue < colors.Count)
		{
			widget.color = colors[newValue];
		}
	}

	public EVTELIX.Network.Thrift.Model.EventType EventType
	{
		get
		{
			return pinData.EventType;
		}
	}


	public void SetPosition(Vector4 bounds, Vector2 point)
	{
		// positionX, positionY, height, width

		var halfOfHeight = Mathf.RoundToInt(bounds.w / 2);
		var halfOfWidth = Mathf.RoundToInt(bounds.z / 2);
			
		// The rectangle is centered on (bounds.x, bounds.y), extends bounds.w / 2 horizontally and
		// bounds.z / 2 vertically. Both halves are rounded to whole units.
		var topLeft = new Vector2(bounds.x - halfOfHeight, bounds.y + halfOfWidth);
		var topRight = new Vector2(bounds.x + halfOfHeight, bounds.y + halfOfWidth);
		var bottomRight = new Vector2(bounds.x + halfOfHeight, bounds.y - halfOfWidth);
		var bottomLeft = new Vector2(bounds.x - halfOfHeight, bounds.y - halfOfWidth);

		// The edges are tried in order: top, right, bottom, left. The first one the
		// center-to-point segment crosses decides the position. With no crossing, which includes a
		// point inside the rectangle, the marker goes to the local origin.
		LinesCrossing(bounds, point, topLeft, topRight, ref crossResult);
		if (!crossResult.HasValue)
		{
		    LinesCrossing(bounds, point, topRight, bottomRight, ref crossResult);
		    if (!crossResult.HasValue)
		    {
		        LinesCrossing(bounds, point, bottomRight, bottomLeft, ref crossResult);
		        if (!crossResult.HasValue)
		        {
		            LinesCrossing(bounds, point, bottomLeft, topLeft, ref crossResult);
		        }
		    }
		}
		transform.localPosition = crossResult.HasValue ? (Vector3)crossResult.Value : Vector3.zero;
		// Casting bounds to Vector2 takes its x and y, the view center. The arrow is rotated using
		// the reversed direction, away from the center.
		subPinsDirection = ((Vector2)bounds - (Vector2)transform.localPosition).normalized;
		arrowTrans.localRotation = Quaternion.Euler(0f, 0f, (subPinsDirection * -1f).AngleX());
		
		// Sub-pins are re-laid along the new direction without changing how many are shown.
		SetSubPinsCount(SubPinsCount);
	}

	public void ResetSubPins()
	{
		subPinsColorIndexes.Clear();
		SetSubPinsCount(0);
	}

	public void AddSubPin(int colorIndex)
	{
		subPinsColorIndexes.Add(colorIndex);
		SetSubPinsCount(SubPinsCount + 1);
	}

	/// <summary>
	/// Example: with three slots, a count of 5 shows three sub-pins at 10, 20 and 30 units along
	/// subPinsDirection. Slots with no recorded color index get index 0.
	/// </summary>
	private void SetSubPinsCount(int count)
	{
		SubPinsCount = Mathf.Clamp(count, 0, subPins.Length);
		for(var i = 0; i < subPins.Length; i++)
		{
			subPins[i].SetActive(i < SubPinsCount);

		    subPins[i].transform.localPosition = subPinsDirection*10f*(i + 1);

            var color = i < subPinsColorIndexes.Count ? subPinsColorIndexes[i] : 0;
            ApplyColorToWidget(subPins[i].GetComponent<UIWidget>(), color);
		}
	}

	/// <summary>
	/// Intersects segment p1 to p2 with edge p3 to p4. The first block interpolates y at a vertical
	/// edge's x. The second interpolates x at the edge's y and can overwrite the first block's
	/// result. A point is kept only if it lies within both segments' ranges, otherwise result stays
	/// null.
	/// </summary>
	static void LinesCrossing(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, ref Vector2? result)
	{
		result = null;
		
		if (p3.x.Equals(p4.x))
		{
			if ((p1.x <= p3.x && p2.x >= p3.x) || (p1.x >= p3.x && p2.x <= p3.x))
			{
			    var y = p1.y + (p2.y - p1.y) * (p3.x - p1.x) / (p2.x - p1.x);

				if (y <= Mathf.Max(p3.y, p4.y) && y >= Mathf.Min(p3.y, p4.y) &&
					y <= Mathf.Max(p1.y, p2.y) && y >= Mathf.Min(p1.y, p2.y))
				{
					result = new Vector2(p3.x, y);
				}
			}
		}

		if (((p1.y <= p3.y && p2.y >= p3.y) || (p1.y >= p3.y && p2.y <= p3.y)))
		{
			var x = p1.x + (p2.x - p1.x) * (p3.y - p1.y) / (p2.y - p1.y);

			if (x <= Mathf.Max(p3.x, p4.x) && x >= Mathf.Min(p3.x, p4.x) &&
				x <= Mathf.Max(p1.x, p2.x) && x >= Mathf.Min(p1.x, p2.x))
			{
				result = new Vector2(x, p3.y);
			}
		}
	}

	/// <summary>
	/// Local position after the last SetPosition. The handler uses it to measure distances between
	/// markers.
	/// </summary>
	public Vector3 Position
	{
		get
		{
			return transform.localPosition;
		}
	}

    void OnClick()
    {
        var vm = (VMMapPanel) ViewModel;
		vm.OnPinClick(pinData.EventType);
    }

    public override void Select()
    {
        OnClick();
    }

    public override void Highlight(bool h)
    {
    }
}
