using UnityEngine;

/// <summary>
/// The scene's rule for car lights: the one in the loaded scene (instance) switches the head
/// lights and flares of every car built there on or off.
/// </summary>
public class CarLightsSetter : MonoBehaviour
{
	public static CarLightsSetter instance;

	[SerializeField]
	protected bool lightsOn;

	protected virtual void Awake()
	{
		instance = this;
	}

	protected virtual void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public virtual void SetLights(CarGeometry geometry)
	{
		foreach (var locator in geometry.LightLocators)
		{
			if (locator != null)
				locator.gameObject.SetActive(lightsOn);
		}
	}
}
