/*
 * Builds and stores outline shell meshes for a car body, one slot per renderer material. Init runs
 * ShellBuilder on each CarPaint submesh of the shared mesh and wraps every result in a
 * serializable compact container. OnEnable deserializes the containers, the meshes property reads
 * them, and OnDisable frees them.
 */
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using System;

/// <summary> This class repository for car customization shell mesh. } </summary>
[RequireComponent(typeof(MeshFilter))]
public class ShellMeshContainer : MonoBehaviour
{
    /// <summary> Shift 'v' range for all primary polygons.
    /// Texel size is 1.0f / decalAtlasSizeInPixels = 1.0f / 256.0f. } </summary>
    private const float texelOffset = 1f / 256f;

    [SerializeField]
    private MeshUtils.SerializableCompactMeshContainer[] _meshContainers;

    /// <summary>
    /// Allocates a new array on every read, indexed by material, with null for empty slots; each
    /// returned mesh is renamed after this GameObject.
    /// </summary>
    public Mesh[] meshes
    {
        get
        {
            Mesh[] resultMeshes = new Mesh[_meshContainers.Length];
            for (int i = 0; i < _meshContainers.Length; i++)
            {
                if (_meshContainers[i] != null)
                {
                    Mesh mesh = _meshContainers[i].mesh;

                    if (mesh != null)
                    {
                        mesh.name = "ShellMeshContainer_" + this.gameObject.name;
                    }

                    resultMeshes[i] = mesh;
                }
            }
            return resultMeshes;
        }
    }

    void OnEnable()
    {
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
        foreach(MeshUtils.SerializableCompactMeshContainer container in _meshContainers)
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

        Mesh srcMesh = meshFilter.sharedMesh;

        Material[] sharedMaterials = meshRenderer.sharedMaterials;

        Mesh[] meshes = new Mesh[meshRenderer.sharedMaterials.Length];
        for (int materialIndex = 0; materialIndex < meshRenderer.sharedMaterials.Length; ++materialIndex)
        {
            // Slot index equals material index. Null or non-CarPaint materials leave the slot
            // null, and so does ShellBuilder when the mesh has no UVs.
            if (sharedMaterials[materialIndex] != null && sharedMaterials[materialIndex].shader.name.Contains("CarPaint"))
            {
                meshes[materialIndex] = ShellBuilder.generateForMeshAndMaterialIndex(srcMesh, materialIndex, texelOffset);
            }
        }

        _meshContainers = new MeshUtils.SerializableCompactMeshContainer[meshes.Length];
        for (int materialIndex = 0; materialIndex < meshes.Length; ++materialIndex)
        {
            if (meshes[materialIndex] != null)
            {
                _meshContainers[materialIndex] = new MeshUtils.SerializableCompactMeshContainer(meshes[materialIndex], true);
            }
        }
    }
}
