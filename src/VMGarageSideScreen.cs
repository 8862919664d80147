/*
 * Base for garage side screens. On start, each one sends its serialized camera distance, polar
 * angle, field of view and view center to the garage camera mover as the desired pose.
 */
using System;
using UnityEngine;

public abstract class VMGarageSideScreen : VMHistoryAware
{
	//
	//	Dependencies
	//
	[Inject]
	protected EnvironmentManager garageManager;

	[Inject]
	public SystemTools systemTools;
	
	//
	//	Serializable
	//
	[SerializeField] private Vector2 cameraFovCenter = new Vector2(0.31f, 0.5f);
	[SerializeField] private float fov = 50f;
	[SerializeField] private float cameraDistance = 6.0f;

	[SerializeField] private float cameraPolarAngle = 6.0f;

	//
	//	Application lifecycle
	//
	protected VMGarageSideScreen()
	{
	}

	protected override void OnStart()
	{
		garageManager.GetAbstractGarageEnvironment().cameraMover.SetDesired(cameraDistance, cameraPolarAngle, fov,
			cameraFovCenter);
	}

	/// <summary>
	/// Editor context menu action that sends the values again after they are changed in the
	/// inspector.
	/// </summary>
	[ContextMenu("Update")]
	void UpdateParams()
	{
		OnStart();
	}
}
