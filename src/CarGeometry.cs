using System;
using System.Collections.Generic;
using CarX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The car model's geometry: its body record (renderers, paint, lights, effect anchors, wheels),
/// the front locator that marks the car's nose on the track, and the wheel sizes and places from
/// the car's data.
/// </summary>
public class CarGeometry : MonoBehaviour
{
	/// <summary>A renderer with the material it was built with, so a swapped material can be put back.</summary>
	[Serializable]
	public class MeshRendererCache
	{
		public MeshRenderer Renderer;

		public Material Material;

		public MeshRendererCache(MeshRenderer renderer, Material material)
		{
			Renderer = renderer;
			Material = material;
		}
	}

	public const string CAR_PAINT_SHADER = "N2O/Cars/CarPaint";

	[SerializeField]
	private CarBodyComponents body;

	[SerializeField]
	private Transform frontWheels;

	[SerializeField]
	private Transform rearWheels;

	private bool bodyCollected;

	public static bool IsCarPaint(Material material)
	{
		return material != null && material.shader != null && material.shader.name == CAR_PAINT_SHADER;
	}

	public IRayTracer RayTracer { get; private set; }

	public Transform FrontLocator { get; private set; }

	/// <summary>Slots 0 fl, 1 fr, 2 rl, 3 rr.</summary>
	public Wheel[] Wheels
	{
		get
		{
			CollectBody();
			return body.Wheels;
		}
	}

	public Wheel WheelFrontLeft => Wheels[0];

	public Wheel WheelFrontRight => Wheels[1];

	public Wheel WheelRearLeft => Wheels[2];

	public Wheel WheelRearRight => Wheels[3];

	public IEnumerable<Transform> ExhaustFxLocators
	{
		get
		{
			CollectBody();
			return body.ExhaustFxLocators;
		}
	}

	public IEnumerable<Transform> LightLocators
	{
		get
		{
			CollectBody();
			return body.LightLocators;
		}
	}

	public IEnumerable<MeshRendererCache> MeshRenderers
	{
		get
		{
			CollectBody();
			return body.MeshRenderers;
		}
	}

	public Material GetPartMaterial(CarPart part)
	{
		CollectBody();
		return body.GetPartMaterial(part);
	}

	/// <summary>
	/// physicsPosition is where the physics template sits in the car, bounds its weight box; the
	/// front locator goes to the middle of the box's front face (the car drives along its local z).
	/// Lazily, the body's renderers and locators are gathered the first time they are asked for.
	/// </summary>
	public void Init(Vector3 physicsPosition, Bounds bounds, bool lazyLoading, IRayTracer rayTracer)
	{
		RayTracer = rayTracer;
		if (FrontLocator == null)
		{
			FrontLocator = new GameObject("front_locator").transform;
			FrontLocator.SetParent(transform, false);
		}
		FrontLocator.localPosition = physicsPosition + bounds.center + new Vector3(0f, 0f, bounds.extents.z);
		if (!lazyLoading)
			CollectBody();
	}

	/// <summary>
	/// Wheel radii from the tyre sizes; wheel places from the car's data when it carries them
	/// (front left, front right, rear left, rear right).
	/// </summary>
	public void InitWheelsGeometry(CarDetails details)
	{
		var wheels = Wheels;
		var front = Wheel.TyreRadius(details.TyresFrontWidth, (byte)details.TyresFrontProfile, (byte)details.TyresFrontDiam);
		var rear = Wheel.TyreRadius(details.TyresRearWidth, (byte)details.TyresRearProfile, (byte)details.TyresRearDiam);
		for (var i = 0; i < wheels.Length; i++)
		{
			wheels[i].Radius = i < 2 ? front : rear;
			if (details.Wheels != null && i < details.Wheels.Count)
				wheels[i].Locator.localPosition = details.Wheels[i].ToVector3();
		}
	}

	private void CollectBody()
	{
		if (bodyCollected)
			return;
		bodyCollected = true;
		body.AddFrontWheels(frontWheels != null ? frontWheels : transform);
		body.AddRearWheels(rearWheels != null ? rearWheels : transform);
		body.AddComponents(gameObject);
	}
}
