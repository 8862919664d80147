/*
 * Builds and stores one decal mesh per view for a car body. Init reads the shared mesh and
 * materials of this GameObject's MeshFilter and MeshRenderer. It splits the triangles of every
 * CarPaint submesh into three bands by texture v, and asks ShellBuilder for an outline strip
 * around each band. It then merges band and strip, welds equal vertices and wraps each result in a
 * serializable compact container. At runtime OnEnable deserializes the containers, getMesh hands
 * out the mesh for a DecalView, and OnDisable frees them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using System;

/// <summary> This class repository for car customization decal mesh. } </summary>
[RequireComponent(typeof(MeshFilter))]
public class DecalMeshContainer : MonoBehaviour
{

    /// <summary> Shift 'v' range by texelOffset when extracting primary decal polygons. } </summary>
    private const float texelOffset = 1f / 256f;

    /// <summary>
    /// One slot per view, written by Init; a slot stays null when its band had no CarPaint
    /// triangles.
    /// </summary>
    [SerializeField]
    private MeshUtils.SerializableCompactMeshContainer[] _meshContainers;

    /// <summary>
    /// Casts the view to an array index and returns that slot's mesh, or null for an empty slot;
    /// the mesh is renamed after this GameObject on every call.
    /// </summary>
    public Mesh getMesh(DecalView view)
    {

        MeshUtils.SerializableCompactMeshContainer container = _meshContainers[(int)view];
        Mesh mesh = container != null ? container.mesh : null;

        if (mesh != null)
        {
            mesh.name = "DecalMeshContainer_" + this.gameObject.name;
        }

        return mesh;
    }

    void OnEnable()
    {
        // Null slots left by Init are skipped, here and in OnDisable.
        foreach (MeshUtils.SerializableCompactMeshContainer container in _meshContainers)
        {
            if (container != null)
            {
                container.deserialize();
            }
        }
    }

    void OnDisable()
    {
        foreach (MeshUtils.SerializableCompactMeshContainer container in _meshContainers)
        {
            if (container != null)
            {
                container.FreeResources();
            }
        }
    }

    public void Init()
    {
        MeshFilter meshFilter = this.gameObject.GetComponent<MeshFilter>();
        MeshRenderer meshRenderer = this.gameObject.GetComponent<MeshRenderer>();

        Mesh mesh = meshFilter.sharedMesh;

        Mesh[] meshes = new Mesh[CarCustomizationData.DecalViewCount];

        // Band bounds on v, indexed by view: view 0 takes [0, 0.25), view 1 [0.25, 0.75), view 2
        // [0.75, 1.0). A triangle joins a band only if all three corners fall inside it, so one
        // with corners at v 0.2 and 0.3 joins none.
        float[] startRange = { 0.0f, 0.25f, 0.75f };
        float[] endRange = { 0.25f, 0.75f, 1.0f };

        for (int meshIndex = 0; meshIndex < CarCustomizationData.DecalViewCount; ++meshIndex)
        {
            meshes[meshIndex] = null;
            List<Vertex> primaryTriangleList = new List<Vertex>();

            // Every CarPaint submesh adds to every band; null material slots are skipped.
            for (int materialIndex = 0; materialIndex < meshRenderer.sharedMaterials.Length; ++materialIndex)
            {
                if (meshRenderer.sharedMaterials[materialIndex] == null || !meshRenderer.sharedMaterials[materialIndex].shader.name.Contains("CarPaint"))
                {
                    continue;
                }

                // Discard piece of geometry not corresponding to this view.
                extractTriangles(primaryTriangleList, mesh, materialIndex, startRange[meshIndex], endRange[meshIndex]);

            }

            // An empty band leaves meshes[meshIndex] null and builds no shell.
            if (primaryTriangleList.Count == 0)
            {
                continue;
            }

            // The band becomes a temporary unindexed mesh, with vertex i used by index i, because
            // ShellBuilder reads its triangles as submesh 0.
            Mesh primaryPolyMesh = new Mesh();

            Vector3[] primaryPolyVertexArray = new Vector3[primaryTriangleList.Count];
            Vector2[] primaryPolyUVArray = new Vector2[primaryTriangleList.Count];
            Vector3[] primaryPolyNormalArray = new Vector3[primaryTriangleList.Count];
            int[] primaryTriangles = new int[primaryTriangleList.Count];

            for (int i = 0; i < primaryTriangleList.Count; i++)
            {
                primaryPolyVertexArray[i] = primaryTriangleList[i].position;
                primaryPolyUVArray[i] = primaryTriangleList[i].uv;
                primaryPolyNormalArray[i] = primaryTriangleList[i].normal;
                primaryTriangles[i] = i;
            }
            primaryPolyMesh.vertices = primaryPolyVertexArray;
            primaryPolyMesh.uv = primaryPolyUVArray;
            primaryPolyMesh.normals = primaryPolyNormalArray;

            primaryPolyMesh.SetTriangles(primaryTriangles, 0);

            // The strip's UVs are pushed one texelOffset outward; the append below uses range [-1,
            // 2), so strip triangles a texel past v 0 or 1 still pass the band test.
            Mesh shellMesh = ShellBuilder.generateForMeshAndMaterialIndex(primaryPolyMesh, 0, texelOffset);
            
            // Append all triangles of the generated shell to the decal geometry.
            extractTriangles(primaryTriangleList, shellMesh, 0, -1.0f, 2.0f);

            Vertex[] uniqueVertexArray = null;
            // decalMeshTriangles keeps one entry per collected corner, pointing into
            // uniqueVertexArray, so triangle order is unchanged.
            int[] decalMeshTriangles = extractIndices(primaryTriangleList, out uniqueVertexArray);

            meshes[meshIndex] = new Mesh();

            Vector3[] decalMeshVertexArray = new Vector3[uniqueVertexArray.Length];
            Vector2[] decalMeshUVArray = new Vector2[uniqueVertexArray.Length];
            Vector3[] decalMeshNormalArray = new Vector3[uniqueVertexArray.Length];
            for (int i = 0; i < uniqueVertexArray.Length; i++)
            {
                decalMeshVertexArray[i] = uniqueVertexArray[i].position;
                decalMeshUVArray[i] = uniqueVertexArray[i].uv;
                decalMeshNormalArray[i] = uniqueVertexArray[i].normal;
            }
            meshes[meshIndex].vertices = decalMeshVertexArray;
            meshes[meshIndex].uv = decalMeshUVArray;
            meshes[meshIndex].normals = decalMeshNormalArray;

            meshes[meshIndex].SetTriangles(decalMeshTriangles, 0);

            meshes[meshIndex].Optimize();
        }

        // Replaces any earlier containers, keeping null for views without geometry.
        _meshContainers = new MeshUtils.SerializableCompactMeshContainer[meshes.Length];
        for (int meshIndex = 0; meshIndex < meshes.Length; ++meshIndex)
        {
            if (meshes[meshIndex] != null)
            {
                _meshContainers[meshIndex] = new MeshUtils.SerializableCompactMeshContainer(meshes[meshIndex], false);
            }
        }
    }

    /// <summary>
    /// Appends each triangle of one submesh whose three corners all have v in [vMin, vMax) as three
    /// separate Vertex copies, so triList stays unindexed. A mesh with no vertices adds nothing;
    /// missing UVs or normals are only logged.
    /// </summary>
    private static void extractTriangles(List<Vertex> triList, Mesh mesh, int materialIndex, float vMin, float vMax)
    {
        int[] trianglesSrcArray = mesh.GetTriangles(materialIndex);
        Vector2[] uvSrcArray = mesh.uv;
        Vector3[] vertexSrcArray = mesh.vertices;
        Vector3[] normalSrcArray = mesh.normals;

        if (vertexSrcArray.Length == 0)
        {
            return;
        }

        if (uvSrcArray.Length == 0)
        {
            Debug.LogError("uv not found in mesh " + mesh.name);
        }

        if (normalSrcArray.Length == 0)
        {
            Debug.LogError("normal not found in mesh " + mesh.name);
        }

        for (int i = 0; i < trianglesSrcArray.Length; i += 3)
        {

            int index0 = trianglesSrcArray[i];
            int index1 = trianglesSrcArray[i + 1];
            int index2 = trianglesSrcArray[i + 2];


            // The upper bound is exclusive, so a corner at exactly v 0.25 falls in band 1, not
            // band 0.
            if ((uvSrcArray[index0].y >= vMin && uvSrcArray[index0].y < vMax) && (uvSrcArray[index1].y >= vMin && uvSrcArray[index1].y < vMax) && (uvSrcArray[index2].y >= vMin && uvSrcArray[index2].y < vMax))
            {
                triList.Add(new Vertex(uvSrcArray[index0], vertexSrcArray[index0], normalSrcArray[index0]));
                triList.Add(new Vertex(uvSrcArray[index1], vertexSrcArray[index1], normalSrcArray[index1]));
                triList.Add(new Vertex(uvSrcArray[index2], vertexSrcArray[index2], normalSrcArray[index2]));
            }
        }
    }

    // Fill 'uniqueVertices' with unique copy corresponding to vertices in srcVertices.
    // Return an index array with indices from 'srcVertices'' elements to 'uniqueVertices'' ones.
    private static int[] extractIndices(List<Vertex> srcVertices, out Vertex[] uniqueVertices)
    {

        // Sorting a copy makes equal vertices adjacent, so one pass against the previous element
        // keeps the first of each run. The source list keeps its order and must be non-empty,
        // since element 0 is read. Example: [A, B, A] sorts to [A, A, B] and gives unique [A, B].
        Vertex[] srcVerticesArray = srcVertices.ToArray();
        VertexComparer comparer = new VertexComparer();

        Array.Sort(srcVerticesArray, comparer);

        Vertex lastVtx = srcVerticesArray[0];

        List<Vertex> uniqueVerticesList = new List<Vertex>();

        uniqueVerticesList.Add(lastVtx);

        for (int i = 1; i < srcVerticesArray.Length; i++)
        {

            if (comparer.compareVtx(lastVtx, srcVerticesArray[i]) != 0)
            {
                uniqueVerticesList.Add(srcVerticesArray[i]);
            }

            lastVtx = srcVerticesArray[i];
        }

        int[] decalMeshTriangles = new int[srcVerticesArray.Length];
        uniqueVertices = uniqueVerticesList.ToArray();

        for (int i = 0; i < srcVerticesArray.Length; i++)
        {
            // Each source corner, in source order, is found by binary search with the same
            // comparer in the sorted unique array, so [A, B, A] maps to [0, 1, 0].
            decalMeshTriangles[i] = Array.BinarySearch(uniqueVertices, srcVertices[i], comparer);

        }

        return decalMeshTriangles;
    }

    private class Vertex
    {
        public Vector2 uv;
        public Vector3 position;
        public Vector3 normal;

        public Vertex(Vector2 uv, Vector3 position, Vector3 normal)
        {
            this.uv = uv;
            this.position = position;
            this.normal = normal;
        }
    }

    private class VertexComparer : IComparer
    {
        int IComparer.Compare(object lhsObj, object rhsObj)
        {
            return compareVtx(lhsObj as Vertex, rhsObj as Vertex);
        }

        /// <summary>
        /// Compares lexicographically by uv.x, uv.y, position x, y, z, then normal x, y, z, and
        /// returns 0 only when all eight floats are equal, with no tolerance.
        /// </summary>
        public int compareVtx(Vertex lhs, Vertex rhs)
        {
            if (lhs.uv.x < rhs.uv.x) return -1;
            if (lhs.uv.x > rhs.uv.x) return 1;

            if (lhs.uv.y < rhs.uv.y) return -1;
            if (lhs.uv.y > rhs.uv.y) return 1;

            if (lhs.position.x < rhs.position.x) return -1;
            if (lhs.position.x > rhs.position.x) return 1;

            if (lhs.position.y < rhs.position.y) return -1;
            if (lhs.position.y > rhs.position.y) return 1;

            if (lhs.position.z < rhs.position.z) return -1;
            if (lhs.position.z > rhs.position.z) return 1;

            if (lhs.normal.x < rhs.normal.x) return -1;
            if (lhs.normal.x > rhs.normal.x) return 1;

            if (lhs.normal.y < rhs.normal.y) return -1;
            if (lhs.normal.y > rhs.normal.y) return 1;

            if (lhs.normal.z < rhs.normal.z) return -1;
            if (lhs.normal.z > rhs.normal.z) return 1;

            return 0;
        }
    }
}
