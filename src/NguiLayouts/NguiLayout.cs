using System.Collections.Generic;
using UnityEngine;

namespace NguiLayouts
{
	/// <summary>
	/// Base for layouts that place the active children of their object one after another. Execute
	/// lays out only while the layout is enabled and active; ForceExecute always does.
	/// </summary>
	public abstract class NguiLayout : MonoBehaviour
	{
		/// <summary>
		/// Gap between two neighbouring children.
		/// </summary>
		[SerializeField]
		protected float spacing;

		public void Execute()
		{
			if (isActiveAndEnabled)
			{
				ForceExecute();
			}
		}

		public void ForceExecute()
		{
			var children = new List<Transform>();
			foreach (Transform child in transform)
			{
				if (child.gameObject.activeSelf)
				{
					children.Add(child);
				}
			}
			Arrange(children);
		}

		/// <summary>
		/// Places the children, in hierarchy order. Inactive children are left out.
		/// </summary>
		protected abstract void Arrange(List<Transform> children);

		protected virtual void Start()
		{
			Execute();
		}
	}
}
