/*
 * Keeps this sprite widget sized to its parent widget plus a border of borderSize screen pixels on
 * each side, with screen pixels converted into NGUI units by GetOneRealPxInNguiPx. Because of
 * ExecuteInEditMode, the resize also runs in the editor. LateUpdate compares the parent's size
 * with the last applied size and calls UpdateBorder only when it has changed.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BorderOneSpriteSizeFixer : MonoBehaviour
{
	/// <summary>
	/// When left empty, the first UIWidget found among the parents is used and then cached.
	/// </summary>
	[SerializeField]
	private UIWidget parentWidget;

	/// <summary>
	/// Parent size at the last UpdateBorder, used by LateUpdate to detect a resize.
	/// </summary>
	private int lastUpdatedWidth;

	private int lastUpdatedHeight;

	[SerializeField]
	private bool disableCenter = true;

	[SerializeField]
	private int borderSize = 1;

	private UIWidget ParentWidget
	{
		get
		{
			if (parentWidget == null)
			{
				parentWidget = gameObject.SlowlyGetFirstParentByType<UIWidget>(true);
			}
			return parentWidget;
		}
	}

	private UISprite Sprite => gameObject.GetComponentUsingCache<UISprite>();

	private UIWidget Widget => gameObject.GetComponentUsingCache<UIWidget>();

	private void Start()
	{
		UpdateBorder();
	}

	private void LateUpdate()
	{
		// Runs after Update, so parent size changes made earlier in the same frame are picked up
		// before rendering.
		if (!lastUpdatedWidth.Equals(ParentWidget.width) || !lastUpdatedHeight.Equals(ParentWidget.height))
		{
			UpdateBorder();
		}
	}

	[ContextMenu("UpdateBorder")]
	private void UpdateBorder()
	{
		lastUpdatedWidth = ParentWidget.width;
		lastUpdatedHeight = ParentWidget.height;
		// Transform and anchors are reset before sizing, so the widget's size depends only on the
		// parent's size.
		base.transform.ResetTransform();
		Widget.SetAnchor((Transform)null);
		Widget.ResetAnchors();
		Widget.UpdateAnchors();
		// Sliced with an invisible center draws only the frame; otherwise the sprite is tiled,
		// center included.
		if (disableCenter)
		{
			Sprite.type = UISprite.Type.Sliced;
			Sprite.centerType = UISprite.AdvancedType.Invisible;
		}
		else
		{
			Sprite.type = UISprite.Type.Tiled;
			Sprite.centerType = UISprite.AdvancedType.Tiled;
		}
		// The border is added to both sides, e.g. 2 NGUI px per screen px with borderSize 1 gives
		// 4, so a 100x50 parent yields a 104x54 widget.
		int extra = GetOneRealPxInNguiPx() * borderSize * 2;
		int width = ParentWidget.width + extra;
		int height = ParentWidget.height + extra;
		Widget.SetDimensions(width, height);
	}

	public static int GetOneRealPxInNguiPx()
	{
		// Divides 1920 by the screen width and rounds, e.g. a 960 px wide screen gives 2 and a
		// 1920 px screen gives 1.
		return Mathf.RoundToInt(1920f / GetScreenWidth());
	}

	public static float GetScreenWidth()
	{
		return Screen.width;
	}
}
