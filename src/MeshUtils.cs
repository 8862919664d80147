using System;
using UnityEngine;

/// <summary>
/// Mesh helpers of the car customization.
/// </summary>
public static class MeshUtils
{
	/// <summary>
	/// A mesh kept in a scene or prefab as plain arrays (positions, uvs, normals if asked for, and
	/// each submesh's triangles), so that the engine serializes it with the component that holds
	/// it. deserialize builds the mesh again; FreeResources lets it go.
	/// </summary>
	[Serializable]
	public class SerializableCompactMeshContainer
	{
		[SerializeField]
		private float[] positions;

		[SerializeField]
		private float[] uvs;

		[SerializeField]
		private float[] normals;

		[SerializeField]
		private int[] submeshTriangleCounts;

		[SerializeField]
		private int[] triangles;

		[NonSerialized]
		private Mesh builtMesh;

		/// <summary>
		/// Keeps the mesh; without storeNormals its normals are computed again when it is built.
		/// </summary>
		public SerializableCompactMeshContainer(Mesh source, bool storeNormals)
		{
			Vector3[] vertices = source.vertices;
			positions = new float[vertices.Length * 3];
			for (int i = 0; i < vertices.Length; i++)
			{
				positions[i * 3] = vertices[i].x;
				positions[i * 3 + 1] = vertices[i].y;
				positions[i * 3 + 2] = vertices[i].z;
			}
			Vector2[] sourceUvs = source.uv;
			uvs = new float[sourceUvs.Length * 2];
			for (int i = 0; i < sourceUvs.Length; i++)
			{
				uvs[i * 2] = sourceUvs[i].x;
				uvs[i * 2 + 1] = sourceUvs[i].y;
			}
			Vector3[] sourceNormals = storeNormals ? source.normals : new Vector3[0];
			normals = new float[sourceNormals.Length * 3];
			for (int i = 0; i < sourceNormals.Length; i++)
			{
				normals[i * 3] = sourceNormals[i].x;
				normals[i * 3 + 1] = sourceNormals[i].y;
				normals[i * 3 + 2] = sourceNormals[i].z;
			}
			submeshTriangleCounts = new int[source.subMeshCount];
			var all = new System.Collections.Generic.List<int>();
			for (int s = 0; s < source.subMeshCount; s++)
			{
				int[] submesh = source.GetTriangles(s);
				submeshTriangleCounts[s] = submesh.Length;
				all.AddRange(submesh);
			}
			triangles = all.ToArray();
			builtMesh = source;
		}

		/// <summary>
		/// The mesh, once built (or as given); null after FreeResources until deserialize.
		/// </summary>
		public Mesh mesh
		{
			get { return builtMesh; }
		}

		public void deserialize()
		{
			if (builtMesh != null)
				return;
			var result = new Mesh();
			int count = positions.Length / 3;
			var vertices = new Vector3[count];
			for (int i = 0; i < count; i++)
				vertices[i] = new Vector3(positions[i * 3], positions[i * 3 + 1], positions[i * 3 + 2]);
			result.vertices = vertices;
			var meshUvs = new Vector2[uvs.Length / 2];
			for (int i = 0; i < meshUvs.Length; i++)
				meshUvs[i] = new Vector2(uvs[i * 2], uvs[i * 2 + 1]);
			result.uv = meshUvs;
			result.subMeshCount = submeshTriangleCounts.Length;
			int start = 0;
			for (int s = 0; s < submeshTriangleCounts.Length; s++)
			{
				var submesh = new int[submeshTriangleCounts[s]];
				Array.Copy(triangles, start, submesh, 0, submesh.Length);
				result.SetTriangles(submesh, s);
				start += submesh.Length;
			}
			if (normals.Length > 0)
			{
				var meshNormals = new Vector3[normals.Length / 3];
				for (int i = 0; i < meshNormals.Length; i++)
					meshNormals[i] = new Vector3(normals[i * 3], normals[i * 3 + 1], normals[i * 3 + 2]);
				result.normals = meshNormals;
			}
			else
			{
				result.RecalculateNormals();
			}
			result.RecalculateBounds();
			builtMesh = result;
		}

		public void FreeResources()
		{
			if (builtMesh != null)
				UnityEngine.Object.Destroy(builtMesh);
			builtMesh = null;
		}
	}
}
