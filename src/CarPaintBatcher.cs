/*
 * Awake merges meshes for the car-paint path into one child object on the RaceReflection layer,
 * then adds a base batcher to this object.
 */
using UnityEngine;

public class CarPaintBatcher : CarRendererBatcher
{
    protected override void Awake()
    {
        CombineMeshes("N2O/Cars/CarPaint");
		var batchOBj = new GameObject("CarPaintBatch");
		CreateMeshRenderer(batchOBj);
		batchOBj.transform.SetParent(transform,false);
		batchOBj.layer = LayerMask.NameToLayer("RaceReflection");
		gameObject.AddComponent<CarRendererBatcher>();
    }

	protected override int GetColorHash(Material m)
	{
		return 0;
	}
}
