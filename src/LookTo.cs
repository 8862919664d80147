/*
 * Rotates this object about the Z axis so that its X axis points at the target in the XY plane,
 * every frame, also in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LookTo : MonoBehaviour
{
	[SerializeField]
	private Transform target;

	private void Update()
	{
		if (target != null)
		{
			Vector3 vector = target.position - base.transform.position;
			// Atan2 gives radians, converted here to degrees; a target straight above gives 90.
			float angle = Mathf.Atan2(vector.y, vector.x) * 57.29578f;
			base.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
		}
	}
}
