using UnityEngine;

/// <summary>
/// The rain of a wet race: it follows the cars' container, its drops scroll over the screen quad
/// faster as the cars speed up, and past the finish it eases off.
/// </summary>
public class RainController : MonoBehaviour
{
	public const string RAIN_OFFSET_NAME = "_RainOffset";

	[SerializeField] private float dropsSpeed = 1f;
	[SerializeField] private float speedFactor = 0.02f;
	[SerializeField] private float finishFadeDistance = 50f;

	private Transform carContainer;
	private PostProcessor postProcessor;
	private MeshRenderer rainQuad;
	private Vector3 lastPosition;
	private Vector3? finishPoint;
	private float offset;

	public float Intensity { get; private set; }

	public void Init(Transform carContainer, PostProcessor postProcessor, MeshRenderer rainQuad)
	{
		this.carContainer = carContainer;
		this.postProcessor = postProcessor;
		this.rainQuad = rainQuad;
		finishPoint = null;
		Intensity = 1f;
		if (carContainer != null)
		{
			lastPosition = carContainer.position;
		}
	}

	private void Update()
	{
		if (carContainer == null)
		{
			return;
		}
		Vector3 position = carContainer.position;
		float speed = Time.deltaTime > 0f ? (position - lastPosition).magnitude / Time.deltaTime : 0f;
		lastPosition = position;
		transform.position = position;

		if (finishPoint.HasValue)
		{
			// Eases off over the distance run past the finish.
			Intensity = Mathf.Clamp01(1f - (position - finishPoint.Value).magnitude / finishFadeDistance);
		}
		offset += Time.deltaTime * (dropsSpeed + speed * speedFactor) * Intensity;
		if (rainQuad != null)
		{
			rainQuad.sharedMaterial?.SetFloat(RAIN_OFFSET_NAME, offset);
			rainQuad.gameObject.SetActive(Intensity > 0f);
		}
	}

	public void OnFinish(Vector3 finishPoint)
	{
		this.finishPoint = finishPoint;
	}

	/// <summary>
	/// Lets go of the race's objects and removes the rain.
	/// </summary>
	public void Clear()
	{
		carContainer = null;
		postProcessor = null;
		if (rainQuad != null)
		{
			rainQuad.gameObject.SetActive(false);
			rainQuad = null;
		}
		Destroy(gameObject);
	}
}
