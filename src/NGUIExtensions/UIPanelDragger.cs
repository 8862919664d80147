/*
 * Forwards NGUI drag events on a collider to the draggable panel, and treats a release that did
 * not drag the panel as a click. A click notifies the object and then runs the configured command
 * path.
 */
using NDataExtensions.StaticBinding;
using UnityEngine;

namespace NGUIExtensions
{
	[RequireComponent (typeof (BoxCollider))]
	public class UIPanelDragger : QuickGettersMonoBehaviour
	{
		[SerializeField]
		private string clickCommandPath = string.Empty;

		private void OnDrag (Vector2 delta)
		{
			if (!BoxCollider.enabled)
			{
				return;
			}

			if (DraggablePanel != null && !delta.IsZero())
			{
				DraggablePanel.Drag(delta);
			}
		}

		private void OnPress (bool isPressing)
		{
			if (!BoxCollider.enabled)
			{
				return;
			}

			if (!isPressing)
			{
				// Read before StopDragging, so the value reflects the state at the moment of
				// release.
				var wasDragging = DraggablePanel != null && DraggablePanel.Dragging;
				if (DraggablePanel != null)
				{
					DraggablePanel.StopDragging();
				}

				if (!wasDragging)
				{
					InvokeClick();
				}
			}
		}

		private void InvokeClick ()
		{
			if (!BoxCollider.enabled)
			{
				return;
			}

			this.gameObject.SendMessage("OnPanelDraggerClick", SendMessageOptions.DontRequireReceiver);

			// Runs the command at the path first. If an item data context exists, it then also
			// runs the screen-controller command with that context as its argument.
			StaticCommandBinding.FindAndExecuteCommand(this.gameObject, null, this.clickCommandPath, true);

			if (ItemDataContext != null)
			{
				var context = ItemDataContext.GetContext();
				StaticCommandBinding.FindAndExecuteScreenControllerCommand(this.gameObject, this.clickCommandPath, new object[] { context });
			}
		}
	}
}
