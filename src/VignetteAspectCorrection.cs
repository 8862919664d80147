/*
 * Once at start, widens this object by the main camera's aspect divided by 1.6, leaving it
 * unchanged at 16:10 and about 11% wider at 16:9.
 */
using UnityEngine;

public class VignetteAspectCorrection : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		if (Camera.main != null)
		{
			float aspectFactor = Camera.main.aspect / 1.6f;
			Vector3 scale = gameObject.transform.localScale;
			scale.x *= aspectFactor;
			gameObject.transform.localScale = scale;
		}
	}

}
