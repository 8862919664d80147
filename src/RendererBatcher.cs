using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws many small meshes as one: the child meshes sharing a material are merged, in this
/// object's space, into one mesh drawn by this object, and their own renderers are switched off.
/// </summary>
public class RendererBatcher : MonoBehaviour
{
	/// <summary>
	/// The merged mesh takes the first filter's material; filters without a mesh are left alone.
	/// </summary>
	protected void CombileChildMeshes(List<MeshFilter> filters)
	{
		var combine = new List<CombineInstance>();
		Material material = null;
		foreach (MeshFilter filter in filters)
		{
			if (filter == null || filter.sharedMesh == null || filter.gameObject == gameObject)
			{
				continue;
			}
			var renderer = filter.GetComponent<MeshRenderer>();
			if (renderer != null)
			{
				if (material == null)
				{
					material = renderer.sharedMaterial;
				}
				renderer.enabled = false;
			}
			combine.Add(new CombineInstance { mesh = filter.sharedMesh, transform = ToLocal(filter.transform) });
		}
		if (combine.Count == 0)
		{
			return;
		}

		var mesh = new Mesh { name = name + "-Batch" };
		mesh.CombineMeshes(combine.ToArray(), true, true);

		var batchFilter = gameObject.GetComponent<MeshFilter>() ?? gameObject.AddComponent<MeshFilter>();
		batchFilter.sharedMesh = mesh;
		var batchRenderer = gameObject.GetComponent<MeshRenderer>() ?? gameObject.AddComponent<MeshRenderer>();
		batchRenderer.sharedMaterial = material;
		batchRenderer.enabled = true;
	}

	/// <summary>
	/// The child's placement in this object's space.
	/// </summary>
	private Matrix4x4 ToLocal(Transform child)
	{
		Vector3 scale = transform.lossyScale;
		Vector3 childScale = child.lossyScale;
		return Matrix4x4.TRS(transform.InverseTransformPoint(child.position), Quaternion.Inverse(transform.rotation) * child.rotation,
			new Vector3(childScale.x / scale.x, childScale.y / scale.y, childScale.z / scale.z));
	}
}
