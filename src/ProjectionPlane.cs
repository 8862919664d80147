using UnityEngine;

/// <summary>
/// The rectangle a car side's decals are placed on: a corner and two edges. A point on it is given
/// in edge units, (0,0) at the corner and (1,1) at the far one, as a decal layer's X and Y are.
/// </summary>
public class ProjectionPlane
{
	private readonly Vector3 origin;
	private readonly Vector3 axisX;
	private readonly Vector3 axisY;

	public ProjectionPlane(Vector3 origin, Vector3 axisX, Vector3 axisY)
	{
		this.origin = origin;
		this.axisX = axisX;
		this.axisY = axisY;
	}

	/// <summary>
	/// Where the ray meets the plane, in edge units; a ray along the plane gives its corner.
	/// </summary>
	public Vector2 IntersectRay(Ray ray)
	{
		Vector3 normal = Vector3.Cross(axisX, axisY);
		float along = Vector3.Dot(ray.direction, normal);
		if (Mathf.Approximately(along, 0f))
			return Vector2.zero;
		Vector3 point = ray.origin + ray.direction * (Vector3.Dot(origin - ray.origin, normal) / along);
		Vector3 offset = point - origin;
		return new Vector2(Vector3.Dot(offset, axisX) / axisX.sqrMagnitude, Vector3.Dot(offset, axisY) / axisY.sqrMagnitude);
	}
}
