/*
 * Applies the chosen quality level when the scene starts: it sets Unity's quality level, toggles
 * the global high-quality and post-effects shader keywords, and sets up fog, per-layer camera cull
 * distances and the post processor. Init runs at most once per component because of the
 * initialized flag. The base OnEnable calls it with only the serialized motion blur center, while
 * subclasses can replace OnEnable and pass the car container, surface and race themselves.
 */
using System;

using EVTELIX.Network.Thrift.Model;

using UnityEngine;

public class GraphicsController : MonoBehaviour
{
	[Serializable]
	struct LayerCullDistance
	{
		public string layerName;
		public int cullDistance;
	}

	[SerializeField] private Transform motionBlurStaticCenter;
	[SerializeField] private Camera mainCamera;
	[SerializeField] private Camera quadCamera;
	[SerializeField] private LayerCullDistance[] layerCullDistances;
    [SerializeField]
    FogController fogController;

    [SerializeField]
    protected PostProcessor postProcessor;

    protected const string HIGH_QUALITY_SHADERS = "HIGH_QUALITY";

	public const string LIGHT_PROBE_MULTIPLIER_NAME = "_LightProbeMultiplier";
	public const float DEFAULT_LIGHT_PROBE_MULTIPLIER = 1f;

	private const string POST_EFFECTS_KEYWORD = "POST_EFFECTS_ON";
	
	private bool initialized;
	private Surface? surfaceType;

	private void Awake()
	{
		// Resets the global light-probe multiplier to 1 before any enable or init logic runs.
		Shader.SetGlobalFloat( LIGHT_PROBE_MULTIPLIER_NAME, DEFAULT_LIGHT_PROBE_MULTIPLIER );
	}

	protected virtual void OnEnable()
	{
		if( mainCamera == null )
		{
			Debug.LogError( "You should assign main camera to graphics controller!!" );
		}

		Init( motionBlurStaticCenter );
	}

	public virtual void Init( Transform carContainer, Surface? surface = null, CarRace carRace = null )
	{
		if( initialized )
		{
			return;
		}

		initialized = true;

		surfaceType = surface;

		// The true argument also applies the expensive changes that come with the level.
		QualitySettings.SetQualityLevel( Options.QualityLevelIndex, true );
    
		// Enabled for every level first; InitLow switches it off again, so this line must stay
		// before the per-level branch.
		Shader.EnableKeyword( HIGH_QUALITY_SHADERS );

		if( Options.QualityLevel == QualityLevel.Low )
        {
            InitLow();
        }
        else if( Options.QualityLevel == QualityLevel.Medium )
        {
            InitMedium();
        }
        else
        {
            InitHigh();
        }

		// Runs after the per-level setup, whatever the level.
		InitLayerCullDistances();
		InitPostProcessor( carContainer, carRace );
	}

	private void InitPostProcessor( Transform carContainer, CarRace carRace = null )
	{
		// Ultra and SWPE get post processing with bloom, High gets it without bloom, and every
		// other level turns off the quad camera and the processor.
		if( Options.QualityLevel == QualityLevel.Ultra || Options.QualityLevel == QualityLevel.SWPE )
		{
			Shader.EnableKeyword( POST_EFFECTS_KEYWORD );
			postProcessor.Activate( mainCamera, carContainer, quadCamera, carRace, true );
		}
		else if( Options.QualityLevel == QualityLevel.High )
		{
			Shader.DisableKeyword( POST_EFFECTS_KEYWORD );
			postProcessor.Activate( mainCamera, carContainer, quadCamera, carRace, false );
		}
		else
		{
			Shader.DisableKeyword( POST_EFFECTS_KEYWORD );
			quadCamera.gameObject.SetActive( false );
			postProcessor.enabled = false;
		}
	}

	private void InitLayerCullDistances()
	{
		if( layerCullDistances == null || mainCamera == null )
		{
			return;
		}

		// One slot per Unity layer (32); slots left at 0 make the camera fall back to its far clip
		// plane for that layer.
		float[] layerCulls = new float[ 32 ];
		for( int index = 0; index < layerCullDistances.Length; index++ )
		{
			int layerIndex = LayerMask.NameToLayer( layerCullDistances[ index ].layerName );
			// Names that do not resolve are logged and skipped, so the other layers still get
			// their distances.
			if( layerIndex == -1 )
			{
				Debug.LogError( "Can't find layer name: " + layerCullDistances[ index ].layerName );
			}
			else
			{
				layerCulls[ layerIndex ] = layerCullDistances[ index ].cullDistance;
			}
		}

		mainCamera.layerCullDistances = layerCulls;
	}

	protected void InitLow()
	{
		Shader.DisableKeyword( HIGH_QUALITY_SHADERS );

		if( fogController != null )
		{
			fogController.enabled = false;
		}
    }

    protected virtual void InitMedium()
    {
		if( fogController != null )
		{
			fogController.Init( mainCamera, surfaceType );
		}
    }

    /// <summary>
    /// High uses the same setup as Medium here; subclasses add extra work on top.
    /// </summary>
    protected virtual void InitHigh()
    {
		InitMedium();
    }
}
