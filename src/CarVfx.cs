using System.Linq;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// The car's particle effects (exhaust, gear-up flames, nitro, smoke): found on the car once it
/// is built, started and stopped together.
/// </summary>
public class CarVfx : MonoBehaviour
{
	private ParticleSystem[] effects = new ParticleSystem[0];

	public bool HasNitro { get; private set; }

	public PlayerCar PlayerCar { get; private set; }

	public void Init(CarDetails details, PlayerCar playerCar)
	{
		PlayerCar = playerCar;
		HasNitro = details.NitroTorqueBonus > 0;
		effects = GetComponentsInChildren<ParticleSystem>(true);
	}

	public bool IsPlaying => effects.Any(e => e != null && e.isPlaying);

	public void StopEffects()
	{
		foreach (var effect in effects)
		{
			if (effect != null)
				effect.Stop();
		}
	}
}
