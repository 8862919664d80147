using CarX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The car's engine sound, part of its physics template: a starter clip, then the engine loop
/// whose pitch follows the rpm between idle and the rev limiter. The player's car sounds flat
/// (2D); an opponent's is placed in the world (3D) except during the intro.
/// </summary>
public class CarSound : MonoBehaviour
{
	[SerializeField]
	private AudioClip startClip;

	[SerializeField]
	private AudioClip engineClip;

	[SerializeField]
	private AudioClip garageClip;

	[SerializeField]
	private float idlePitch = 0.6f;

	[SerializeField]
	private float maxPitch = 2f;

	/// <summary>Volume gained a second while fading in.</summary>
	[SerializeField]
	private float fadeInSpeed = 0.5f;

	private AudioSource starter;

	private AudioSource engine;

	private AudioSource garage;

	private float idleRpm;

	private float revLimiter;

	private bool isOpponent;

	/// <summary>Set to bring the engine up from silence over a couple of seconds.</summary>
	public bool FadeIn { get; set; }

	public bool IsOpponent
	{
		get => isOpponent;
		set
		{
			isOpponent = value;
			if (engine != null)
				engine.spatialBlend = value ? 1f : 0f;
		}
	}

	public float Volume => engine != null ? engine.volume : 0f;

	public float Pitch => engine != null ? engine.pitch : 0f;

	public void Init(CarDetails details)
	{
		idleRpm = details.IdleRpm;
		revLimiter = details.RevLimiter;
		starter = NewSource(startClip, loop: false);
		engine = NewSource(engineClip, loop: true);
		garage = NewSource(garageClip, loop: true);
		engine.pitch = idlePitch;
		starter.Play();
		engine.PlayDelayed(startClip != null ? startClip.length : 0f);
	}

	private AudioSource NewSource(AudioClip clip, bool loop)
	{
		var source = gameObject.AddComponent<AudioSource>();
		source.clip = clip;
		source.loop = loop;
		source.playOnAwake = false;
		source.spatialBlend = isOpponent ? 1f : 0f;
		return source;
	}

	public bool IsStartSoundPlaying()
	{
		return starter != null && starter.isPlaying;
	}

	public void EngineSound2D()
	{
		if (engine != null)
			engine.spatialBlend = 0f;
	}

	public void EngineSound3D()
	{
		if (engine != null)
			engine.spatialBlend = 1f;
	}

	/// <summary>The garage's ambience under the engine, while the car is shown there.</summary>
	public void PlayGarageSound(bool play)
	{
		if (garage == null)
			return;
		if (play)
			garage.Play();
		else
			garage.Stop();
	}

	private void Update()
	{
		if (engine == null)
			return;
		var car = GetComponent<CARXCar>();
		if (car != null)
		{
			var rpm = car.Rpm;
			var interpolator = GetComponent<CarRpmInterpolator>();
			if (interpolator != null)
				rpm = interpolator.Interpolate(rpm, Time.deltaTime);
			var relative = revLimiter > idleRpm ? Mathf.Clamp01((rpm - idleRpm) / (revLimiter - idleRpm)) : 0f;
			engine.pitch = Mathf.Lerp(idlePitch, maxPitch, relative);
			engine.mute = !car.IsEngineWorks;
		}
		if (FadeIn)
		{
			engine.volume = Mathf.MoveTowards(engine.volume, 1f, fadeInSpeed * Time.deltaTime);
			if (engine.volume >= 1f)
				FadeIn = false;
		}
	}
}
