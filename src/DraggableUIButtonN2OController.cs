using NguiLayouts.Lists;
using UnityEngine;

/// <summary>
/// On a button inside a draggable layout list: a drag that starts on the button scrolls the list,
/// and the release ends the drag, so the list can be dragged where its buttons cover it. The
/// button itself blocks its click after such a drag (its checkListLayoutDrag).
/// </summary>
public class DraggableUIButtonN2OController : MonoBehaviour
{
	private NguiLayoutListDraggableAbstract list;

	private NguiLayoutListDraggableAbstract List
	{
		get { return list != null ? list : (list = gameObject.GetFirstParentByType<NguiLayoutListDraggableAbstract>(false)); }
	}

	private void OnDrag(Vector2 delta)
	{
		if (List != null)
		{
			List.Drag(delta);
		}
	}

	private void OnPress(bool isPressed)
	{
		if (!isPressed && List != null)
		{
			List.StopDragging();
		}
	}
}
