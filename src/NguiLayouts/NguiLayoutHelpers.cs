using UnityEngine;

namespace NguiLayouts
{
	/// <summary>
	/// Measures NGUI content by the corners of the active widgets under an object.
	/// </summary>
	public static class NguiLayoutHelpers
	{
		/// <summary>
		/// The widgets' extent in the object's own space: x and y are the centre's shift from the
		/// object's origin, z the height and w the width. All zero without widgets.
		/// </summary>
		public static Vector4 GetObjectShiftAndSize(Transform target)
		{
			Vector3 min, max;
			if (!GetExtents(target, target, out min, out max))
			{
				return Vector4.zero;
			}
			return new Vector4((min.x + max.x) / 2f, (min.y + max.y) / 2f, max.y - min.y, max.x - min.x);
		}

		/// <summary>
		/// The widgets' extent in the parent's space: x and y are the centre's position, z the
		/// height and w the width. All zero without widgets.
		/// </summary>
		public static Vector4 GetChildPositionAndSize(Transform child)
		{
			Vector3 min, max;
			if (!GetExtents(child, child.parent, out min, out max))
			{
				return Vector4.zero;
			}
			return new Vector4((min.x + max.x) / 2f, (min.y + max.y) / 2f, max.y - min.y, max.x - min.x);
		}

		/// <summary>
		/// Smallest and largest widget corner under target, in the space of relativeTo (world space
		/// when null). Only enabled widgets count, on objects active below target; target itself may
		/// be inactive (a list's element prefab is measured in its hidden pool).
		/// </summary>
		public static bool GetExtents(Transform target, Transform relativeTo, out Vector3 min, out Vector3 max)
		{
			min = Vector3.zero;
			max = Vector3.zero;
			bool found = false;
			foreach (var widget in target.GetComponentsInChildren<UIWidget>(true))
			{
				if (!widget.enabled || !IsActiveBelow(widget.transform, target))
				{
					continue;
				}
				foreach (var corner in widget.worldCorners)
				{
					var point = relativeTo != null ? relativeTo.InverseTransformPoint(corner) : corner;
					if (!found)
					{
						min = max = point;
						found = true;
					}
					else
					{
						min = Vector3.Min(min, point);
						max = Vector3.Max(max, point);
					}
				}
			}
			return found;
		}

		private static bool IsActiveBelow(Transform t, Transform target)
		{
			for (; t != target; t = t.parent)
			{
				if (!t.gameObject.activeSelf)
				{
					return false;
				}
			}
			return true;
		}
	}
}
