/*
 * Renders the main camera into an off-screen texture on each frame, optionally builds a bloom mask
 * through a chain of buffer textures, and sets motion blur parameters from the car's speed. It
 * then draws the frame to the screen with one effects pass while the quad camera renders. Activate
 * must run first: it fetches the textures, builds the material and disables the main camera so
 * that LateUpdate renders it by hand. OnDestroy gives the camera back its normal screen output and
 * releases the textures.
 */
using UnityEngine;

public class PostProcessor : MonoBehaviour
{
	[Inject]
	private RenderTexturesManager renderTexturesManager;

	//motion blur
	[Header( "Motion Blur" )]
	[SerializeField]
	private bool isRadial = false;

	private const string LENS_DIRT_TEXTURE_NAME = "lens-dirt";
	private const string POST_PROCESSING_SHADER_NAME = "N2O/VFX/PostProcessing";

	private const int BLOOM_MASK_PASS = 0;
	private const int BLOOM_SCALE_PASS = 1;
	private const int EFFECTS_PASS = 2;

	private const string BLOOM_KEYWORD = "_BLOOM";

	private Texture2D lensTexture;
	private Mesh screenQuad;

	private CarRace carRace;
	private Camera mainCamera;
	private Transform carContainer;
	private RenderTexture cameraRT;
	private RenderTexture[] bufferRTs;
	private Material material;

	/// <summary>
	/// Once set by OnFinish, the blur center no longer follows the car in race scenes.
	/// </summary>
	private bool isFinishTriggered;
	private bool useBloom;
	/// <summary>
	/// Either (1,1) for radial blur or (1,0) otherwise; MotionBlur scales it by the car's speed.
	/// </summary>
	private Vector2 intensityFactor;
	private MaterialProperties materialProperties;
	/// <summary>
	/// Lets OnRenderObject run the final compose only for the quad camera.
	/// </summary>
	private int cameraInstanceId;
	private bool isRaceScene;

	//bloom
	[Header( "Bloom" )]
	[SerializeField]
	[Range( 0f, 20f )]
	private float bloomIntensity = 1;
	[SerializeField]
	[Range( 0f, 2f )]
	private float bloomTreshold = 0.2f;
	[SerializeField]
	[Range( 0f, 4f )]
	private int bloomBlurSteps = 4;

	//static
	[Header( "Static" )]
	[SerializeField]
	[Range( 0f, 0.8f )]
	private float staticBlurRadius = 0.2f;
	[SerializeField]
	[Range( 0f, 10f )]
	private float staticBlurSoftness = 0.5f;
	[SerializeField]
	[Range( 0f, 10f )]
	private float staticBlurIntensity = 0.5f;

	//motion
	[Header( "Motion" )]
	[SerializeField]
	[Range( 0f, 0.8f )]
	private float motionBlurRadius = 0.2f;
	[SerializeField]
	[Range( 0f, 10f )]
	private float motionBlurSoftness = 0.5f;
	[SerializeField]
	[Range( 0f, 0.1f )]
	private float speedMultiplier = 0.005f;
	[SerializeField]
	[Range( 0f, 10f )]
	private float maxMotionBlurIntensity = 5;

	//vignette
	[Header( "Vignette" )]
	[SerializeField]
	[Range( 0f, 0.5f )]
	private float vignetteRadius = 0.2f;
	[SerializeField]
	[Range( 0f, 10f )]
	private float vignetteSoftness = 0.5f;

	//other
	[Header( "Other" )]
	[SerializeField]
	[Range( 0f, 20f )]
	private float lensIntensity = 0.2f;
	[SerializeField]
	[Range( 0f, 2f )]
	private float frameContrast = 1;
	[SerializeField]
	[Range( 0f, 2f )]
	private float bloomContrast = 1;
	[SerializeField]
	[Range( 0f, 2f )]
	public float saturation = 1;

	private readonly Vector2 staticIntensityFactor = new Vector2( 1, 1 );

	public void Activate( Camera camera, Transform container, Camera quadCamera, CarRace car, bool useBloom )
	{
		// Injection has to happen before renderTexturesManager is used below.
		DependencyInjector.Inject( this );

		isFinishTriggered = false;

		carRace = car;
		mainCamera = camera;
		carContainer = container;

		materialProperties = InitMaterialPropertiesIds();
		material = CreateMaterial();

		int antiAliasing = QualitySettings.antiAliasing;
		antiAliasing = antiAliasing == 0 ? 1 : antiAliasing;

		int screenWidth = mainCamera.pixelWidth;
		int screenHeight = mainCamera.pixelHeight;

		cameraRT = renderTexturesManager.GetCameraRT();
		this.useBloom = useBloom;

		// Without bloom no buffers or lens texture are loaded, and the shader's bloom branch is
		// switched off.
		if( useBloom )
		{
			InitBloom();
		}
		else
		{
			material.DisableKeyword( BLOOM_KEYWORD );
		}

		screenQuad = CreateFullscreenQuad( "FullscreenQuad" );

		// The camera writes only into cameraRT, and disabling it means it renders only when
		// LateUpdate calls Render.
		mainCamera.targetTexture = cameraRT;
		mainCamera.enabled = false;

		// Starts the blur center in the middle of the viewport until MotionBlur moves it.
		material.SetVector( materialProperties.carCenter, new Vector3( 0.5f, 0.5f, 0.5f ) );
		intensityFactor = isRadial ? new Vector2( 1, 1 ) : Vector2.right;

		UpdateParams();

		cameraInstanceId = quadCamera.GetInstanceID();

		quadCamera.gameObject.SetActive( true );

		isRaceScene = SceneExtensions.IsRaceScene();

		// Needed because GraphicsController sets enabled to false on quality levels that skip post
		// processing.
		enabled = true;
	}

	private void InitBloom()
	{
		bufferRTs = renderTexturesManager.GetBuffersRT();
		lensTexture = Resources.Load( LENS_DIRT_TEXTURE_NAME ) as Texture2D;
		material.SetTexture( "_LensTex", lensTexture );
		material.EnableKeyword( BLOOM_KEYWORD );
	}

	private Material CreateMaterial()
	{
		Shader shader = Shader.Find( POST_PROCESSING_SHADER_NAME );
		if( shader == null )
		{
			Debug.LogError( "Can't find shader: " + POST_PROCESSING_SHADER_NAME );
		}

		return new Material( shader );
	}

	/// <summary>
	/// Public so the inspector values can be pushed again at runtime; it does nothing before
	/// Activate has created the material.
	/// </summary>
	public void UpdateParams()
	{
		if( material == null )
		{
			return;
		}

		material.SetFloat( "_VignetteRadius", vignetteRadius );
		material.SetFloat( "_VignetteSoftness", vignetteSoftness );
		material.SetFloat( "_BloomIntensity", bloomIntensity );
		material.SetFloat( "_LensIntensity", lensIntensity );
		material.SetFloat( "_Saturation", saturation );
		material.SetFloat( "_BloomTreshold", bloomTreshold );
		material.SetFloat( "_BloomContrast", bloomContrast );
		material.SetFloat( "_FrameContrast", frameContrast );

		// Flips the image vertically only when running in the editor.
		SetKeyword( Application.isEditor, "_MIRROR_Y" );
		SetKeyword( isRadial, "_RADIAL_MOTION_BLUR" );
	}

	private void FinalCompose()
	{
		// Clears the active render texture so the quad lands in the target of the camera being
		// rendered, not in a bloom buffer.
		RenderTexture.active = null;
		DrawFullscreenQuad( cameraRT, material, EFFECTS_PASS );
	}

	public void OnFinish()
	{
		isFinishTriggered = true;
		if( material != null )
		{
			// Puts the blur center back in the middle of the view; with the flag set, MotionBlur
			// stops moving it during races.
			material.SetVector( materialProperties.carCenter, new Vector3( 0.5f, 0.5f, 0.5f ) );
		}
	}

	private void OnDestroy()
	{
		// Turns off the global keyword that GraphicsController enabled and puts the main camera
		// back to rendering straight to the screen.
		Shader.DisableKeyword( "POST_EFFECTS_ON" );

		if( mainCamera != null )
		{
			mainCamera.targetTexture = null;
			mainCamera.enabled = true;
			mainCamera = null;
		}

		if( bufferRTs != null )
		{
			for( int i = 0; i < bufferRTs.Length; i++ )
			{
				ReleaseRenderTexture( bufferRTs[ i ] );
			}

			bufferRTs = null;
		}

		if( cameraRT != null )
		{
			ReleaseRenderTexture( cameraRT );
			cameraRT = null;
		}

		carRace = null;
		screenQuad = null;
		carContainer = null;
	}

	private void ReleaseRenderTexture( RenderTexture rt )
	{
		// Drops the contents, frees the GPU memory and destroys the texture object at once rather
		// than at the end of the frame.
		rt.DiscardContents( true, true );
		rt.Release();
		DestroyImmediate( rt );
	}

	private void LateUpdate()
	{
		// cameraRT is null before Activate and after OnDestroy, so nothing renders then.
		if( cameraRT == null )
		{
			return;
		}

		// Order per frame: scene into cameraRT, then bloom mask, then blur parameters;
		// OnRenderObject later composes the result.
		mainCamera.Render();

		if( useBloom )
		{
			Bloom( cameraRT );
		}

		MotionBlur();
	}

	private void OnRenderObject()
	{
		// OnRenderObject fires for every camera, so any camera other than the quad camera is
		// ignored.
		if( Camera.current.GetInstanceID() != cameraInstanceId )
		{
			return;
		}

		FinalCompose();
	}

	private static MaterialProperties InitMaterialPropertiesIds()
	{
		return new MaterialProperties
		{
			mainTex = Shader.PropertyToID( "_MainTex" ),
			maskTex = Shader.PropertyToID( "_MaskTex" ),
			motionBlurRadius = Shader.PropertyToID( "_MotionBlurRadius" ),
			motionBlurSoftness = Shader.PropertyToID( "_MotionBlurSoftness" ),
			motionBlurIntensity = Shader.PropertyToID( "_MotionBlurIntensity" ),
			carCenter = Shader.PropertyToID( "_CarCenter" )
		};
	}

	private static Mesh CreateFullscreenQuad( string name )
	{
		// Corners at -1..1 in clip space, drawn with an identity matrix, cover the whole screen,
		// and UVs 0..1 map the full source texture onto it.
		Mesh quad = new Mesh
		{
			name = name
		};

		Vector3[] vertices = new Vector3[4];
		vertices[ 0 ] = new Vector3( -1, -1, 0 );
		vertices[ 1 ] = new Vector3( 1, -1, 0 );
		vertices[ 2 ] = new Vector3( -1, 1, 0 );
		vertices[ 3 ] = new Vector3( 1, 1, 0 );
		quad.vertices = vertices;

		Vector2[] uv = new Vector2[4];
		uv[ 0 ] = new Vector2( 0, 0 );
		uv[ 1 ] = new Vector2( 1, 0 );
		uv[ 2 ] = new Vector2( 0, 1 );
		uv[ 3 ] = new Vector2( 1, 1 );
		quad.uv = uv;

		int[] triangles = new int[] { 0, 2, 3, 0, 3, 1 };
		quad.triangles = triangles;
		// Passing true frees the CPU copy, so the mesh is no longer readable from script.
		quad.UploadMeshData( true );

		return quad;
	}

	private void Bloom( RenderTexture src )
	{
		// With 4 steps: mask into buffer 0, then 0→1, 1→2, 2→3, and back 3→2, 2→1, 1→0; buffer 0
		// ends up holding the mask. With 0 or 1 steps only the mask pass runs.
		Blit( src, bufferRTs[ 0 ], material, BLOOM_MASK_PASS );

		for( int i = 1; i < bloomBlurSteps; i++ )
		{
			Blit( bufferRTs[ i - 1 ], bufferRTs[ i ], material, BLOOM_SCALE_PASS );
		}

		for( int i = bloomBlurSteps - 1; i > 0; i-- )
		{
			Blit( bufferRTs[ i ], bufferRTs[ i - 1 ], material, BLOOM_SCALE_PASS );
		}

		material.SetTexture( materialProperties.maskTex, bufferRTs[ 0 ] );
	}

	private void MotionBlur()
	{
		float carSpeed = 0f;

		if( carRace != null )
		{
			// For example 200 km/h × 0.005 = 1.0, below the cap of 5; it is 0 when no race is set.
			carSpeed = carRace.SpeedKMH * speedMultiplier;
			carSpeed = Mathf.Min( carSpeed, maxMotionBlurIntensity );
		}

		// The static intensity also acts as the speed threshold: at 1.0 ≥ 0.5 the motion values
		// apply with intensity factor × 1.0, while 50 km/h gives 0.25 and so keeps the static
		// radius, softness and intensity (0.5, 0.5).
		bool highSpeed = carSpeed >= staticBlurIntensity;

		material.SetFloat( materialProperties.motionBlurRadius, highSpeed ? motionBlurRadius : staticBlurRadius );
		material.SetFloat( materialProperties.motionBlurSoftness, highSpeed ? motionBlurSoftness : staticBlurSoftness );
		material.SetVector( materialProperties.motionBlurIntensity, highSpeed ? intensityFactor * carSpeed : staticIntensityFactor * staticBlurIntensity );
		// Outside race scenes the center follows the car whenever a container is set, whatever the
		// speed or finish state.
		if( (highSpeed && !isFinishTriggered) || (!isRaceScene && carContainer != null) )
		{
			material.SetVector( materialProperties.carCenter, mainCamera.WorldToViewportPoint( carContainer.position ) );
		}
	}

	private void SetKeyword( bool enable, string keyword )
	{
		if( enable )
		{
			material.EnableKeyword( keyword );
		}
		else
		{
			material.DisableKeyword( keyword );
		}
	}

	private void Blit( Texture source, RenderTexture destination, Material material, int materialPass )
	{
		// Makes the destination the draw target before the immediate-mode draw.
		RenderTexture.active = destination;

		DrawFullscreenQuad( source, material, materialPass );
	}

	private void DrawFullscreenQuad( Texture source, Material material, int materialPass )
	{
		material.SetTexture( materialProperties.mainTex, source );
		material.SetPass( materialPass );
		// Draws right away with whichever pass SetPass just selected, so these steps must stay in
		// this order.
		Graphics.DrawMeshNow( screenQuad, Matrix4x4.identity );
	}

	private struct MaterialProperties
	{
		public int mainTex;
		public int maskTex;
		public int motionBlurRadius;
		public int motionBlurSoftness;
		public int motionBlurIntensity;
		public int carCenter;
	}
}
