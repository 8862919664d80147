/*
 * A race-scene graphics controller that skips the automatic initialization on enable, so the race
 * code must call Init itself with the car container, surface and race. On wet asphalt it loads and
 * starts the scene's rain prefab, and at High quality it adds extra decoration objects for the
 * scene. Clear and OnFinish pass on to the post processor and the rain.
 */
using EVTELIX.Network.Thrift.Model;

using UnityEngine;

public class RaceGraphicsController : GraphicsController
{
    [SerializeField]
    MeshRenderer rainQuad;

    RainController rain;

    /// <summary>
    /// Left empty so the base OnEnable does not initialize without car and surface data.
    /// </summary>
    protected override void OnEnable()
    {
        
    }

    public override void Init( Transform carContainer, Surface? surface = null, CarRace carRace = null )
    {
        base.Init( carContainer, surface, carRace );

        // A null surface also counts as dry, so the rain quad is hidden.
        if( surface != Surface.WET_ASPHALT )
        {
            rainQuad.gameObject.SetActive( false );
            return;
        }

        var rainPrefab = Resources.Load<RainController>( SceneExtensions.CurrentRaceSceneName + "/Rain_Scene" );
        // If the scene has no rain prefab, the rain quad stays as it was serialized.
        if( rainPrefab == null )
        {
            return;
        }

        rain = Instantiate( rainPrefab );

        rain.transform.SetParent( transform );

        rainQuad.gameObject.SetActive( true );

        rain.Init( carContainer, postProcessor, rainQuad );
    }

    public void Clear()
    {
        if( postProcessor != null )
        {
            Destroy( postProcessor.gameObject );
        }

        if( rain != null )
        {
            rain.Clear();
            rain = null;
        }
    }

    public void OnFinish( Vector3 finishPoint )
    {
        if( postProcessor != null )
        {
            postProcessor.OnFinish();
        }

        if( rain != null )
        {
            rain.OnFinish( finishPoint );
        }
    }

    protected override void InitHigh()
    {
        base.InitHigh();

        // Runs from base Init during quality setup, before any rain setup.
        var decorationObjects = Resources.Load( SceneExtensions.CurrentRaceSceneName + "/HighQualityObjs" );
        if( decorationObjects != null )
        {
            Instantiate( decorationObjects );
        }
    }
}
