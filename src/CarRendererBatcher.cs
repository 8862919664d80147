using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws the car's many small meshes as one: on Awake it merges the meshes of the renderers under
/// the car that are still drawn into one mesh on this object, a submesh for each group of
/// materials that share a colour hash (each drawn with the group's first material), and stops
/// drawing the merged renderers. Subclasses merge only the materials of one shader into a
/// renderer of their own.
/// </summary>
public class CarRendererBatcher : MonoBehaviour
{
	/// <summary>
	/// The renderers that draw merged meshes, which no batcher merges again.
	/// </summary>
	private static readonly HashSet<MeshRenderer> batchRenderers = new HashSet<MeshRenderer>();

	private Mesh combinedMesh;

	private Material[] combinedMaterials = new Material[0];

	protected virtual void Awake()
	{
		CombineMeshes(null);
		CreateMeshRenderer(gameObject);
	}

	/// <summary>
	/// Merges the drawn renderers under this object whose material uses the shader (any shader
	/// when null), in this object's space, and turns those renderers off.
	/// </summary>
	protected void CombineMeshes(string shaderName)
	{
		var vertices = new List<Vector3>();
		var normals = new List<Vector3>();
		var uvs = new List<Vector2>();
		var groups = new Dictionary<int, List<int>>();
		var materials = new List<Material>();
		var groupOrder = new List<int>();
		foreach (MeshRenderer meshRenderer in GetComponentsInChildren<MeshRenderer>())
		{
			MeshFilter filter = meshRenderer.GetComponent<MeshFilter>();
			Material[] rendererMaterials = meshRenderer.sharedMaterials;
			if (!meshRenderer.enabled || filter == null || filter.sharedMesh == null || batchRenderers.Contains(meshRenderer))
				continue;
			Mesh mesh = filter.sharedMesh;
			bool taken = false;
			int offset = vertices.Count;
			for (int submesh = 0; submesh < mesh.subMeshCount && submesh < rendererMaterials.Length; submesh++)
			{
				Material material = rendererMaterials[submesh];
				if (material == null || (shaderName != null && (material.shader == null || material.shader.name != shaderName)))
					continue;
				if (!taken)
				{
					AddVertices(meshRenderer.transform, mesh, vertices, normals, uvs);
					taken = true;
				}
				int hash = GetColorHash(material);
				List<int> triangles;
				if (!groups.TryGetValue(hash, out triangles))
				{
					groups[hash] = triangles = new List<int>();
					groupOrder.Add(hash);
					materials.Add(material);
				}
				foreach (int index in mesh.GetTriangles(submesh))
					triangles.Add(offset + index);
			}
			if (taken)
				meshRenderer.enabled = false;
		}
		combinedMesh = new Mesh { name = "CarRendererBatch_" + gameObject.name };
		combinedMesh.vertices = vertices.ToArray();
		combinedMesh.normals = normals.ToArray();
		combinedMesh.uv = uvs.ToArray();
		combinedMesh.subMeshCount = groupOrder.Count;
		for (int i = 0; i < groupOrder.Count; i++)
			combinedMesh.SetTriangles(groups[groupOrder[i]], i);
		combinedMesh.RecalculateBounds();
		combinedMaterials = materials.ToArray();
	}

	/// <summary>
	/// Draws the merged mesh on the given object.
	/// </summary>
	protected void CreateMeshRenderer(GameObject target)
	{
		MeshFilter filter = target.GetComponent<MeshFilter>() ?? target.AddComponent<MeshFilter>();
		filter.sharedMesh = combinedMesh;
		MeshRenderer meshRenderer = target.GetComponent<MeshRenderer>() ?? target.AddComponent<MeshRenderer>();
		meshRenderer.sharedMaterials = combinedMaterials;
		meshRenderer.enabled = true;
		batchRenderers.RemoveWhere(r => r == null);
		batchRenderers.Add(meshRenderer);
	}

	/// <summary>
	/// Materials of one hash share a submesh: by default those of one colour and shader.
	/// </summary>
	protected virtual int GetColorHash(Material m)
	{
		return m.color.GetHashCode() ^ (m.shader != null ? m.shader.name.GetHashCode() : 0);
	}

	private void AddVertices(Transform part, Mesh mesh, List<Vector3> vertices, List<Vector3> normals, List<Vector2> uvs)
	{
		Vector3[] meshVertices = mesh.vertices;
		Vector3[] meshNormals = mesh.normals;
		Vector2[] meshUvs = mesh.uv;
		for (int i = 0; i < meshVertices.Length; i++)
		{
			vertices.Add(transform.InverseTransformPoint(part.TransformPoint(meshVertices[i])));
			normals.Add(i < meshNormals.Length ? transform.InverseTransformDirection(part.TransformDirection(meshNormals[i])) : Vector3.up);
			uvs.Add(i < meshUvs.Length ? meshUvs[i] : Vector2.zero);
		}
	}
}
