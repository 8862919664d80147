/*
 * On Awake, hands every child MeshFilter to the inherited mesh-combining routine.
 */
using System.Linq;
using UnityEngine;

public class LensFlareBatcher : RendererBatcher
{
    private void Awake()
    {
        var filters = GetComponentsInChildren<MeshFilter>().ToList();

        CombileChildMeshes(filters);
    }
}
