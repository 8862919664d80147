/*
 * Copies the target's local or world position onto this object every frame, also in the editor;
 * with local copying, the two objects can sit in different places when their parents differ.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PositionFrom : MonoBehaviour
{
	[SerializeField]
	private Transform target;

	[SerializeField]
	private bool localPosition = true;

	private void Update()
	{
		if (target != null)
		{
			if (localPosition)
			{
				base.transform.localPosition = target.localPosition;
			}
			else
			{
				base.transform.position = target.position;
			}
		}
	}
}
