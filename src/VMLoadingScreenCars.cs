/*
 * Drives a loading screen that shows one randomly picked car, with its localized name, picture,
 * brand logo and background tint, plus an optional progress percentage. Context init records which
 * configured cars are first-stage ones and binds a fresh context. Show picks a car, fills the
 * context and then calls the caller's callback; Hide frees memory and hides the hints. The last
 * picked index is static, so every instance shares it and the same car is not drawn twice in a
 * row.
 */
using System.Collections.Generic;
using EVTELIX;
using UnityEngine;

public class VMLoadingScreenCars : VMLoadingScreenAbstract
{
	[SerializeField]
	private List<CarsInfo> carsInfo;

	[Inject]
	private UIAssetManager assetManager;

	[Inject]
	private CarAssetManager carAssetManager;

	[Inject]
	private MemoryCleaner memoryCleaner;

	private EventDelegate.Callback onShow;

	private VMLoadingScreenCarsContext context;

	private static int lastLoadedTextureIndex;

	private List<int> firstStageCars = new List<int>( 0 );

	protected override void OnContextInitEvent ()
	{
		for ( var i = 0; i < carsInfo.Count; i++ )
		    if ( carsInfo[ i ].FirstStageCar )
				firstStageCars.Add(i);

		context = new VMLoadingScreenCarsContext();
		RootContext.SetContext( context );
	}

	public void Show( EventDelegate.Callback callback )
	{
		onShow = callback;
		ActivateRandomCarInfo();
	}
	
	public void Hide()
	{
		memoryCleaner.CleanMemory();
		context.HintsShown = false;
	}

	public override void SwitchProgressBar( bool value )
	{
		// Resetting to 0 only when the bar turns on from off keeps a stale percentage from showing
		// when it reappears.
		if (!context.HaveProgress && value)
			SetProgress (0f);
		
		context.HaveProgress = value;
	}

	public override void SetProgress( float progress )
	{
		// Clamped to 0..1, then rounded: 0.456 gives 46, 1.3 gives 100, -0.2 gives 0.
		int percents = Mathf.RoundToInt(100 * Mathf.Clamp01(progress));
		context.ProgressPercents = percents;
	}

	private void ActivateRandomCarInfo()
	{
		int i;
		// Needs at least one car marked FirstStageCar in the list, since this branch only draws
		// from those indexes.
		if ( Settings == null || Settings.Profile == null || Settings.Profile.UserCareerStage <= 1 )
		{
			i = firstStageCars[Random.Range(0, firstStageCars.Count)];
			// If only one candidate exists, it is shown even if it equals the last index.
			while ( firstStageCars.Count > 1 && i == lastLoadedTextureIndex )
				i = firstStageCars[UnityEngine.Random.Range(0, firstStageCars.Count)];
		}
		else
		{
			i = Random.Range(0, carsInfo.Count);
			while ( carsInfo.Count > 1 && i == lastLoadedTextureIndex )
				i = Random.Range(0, carsInfo.Count);
		}

		LoadCarInfo( carsInfo[ i ] );
	}

	private void LoadCarInfo( CarsInfo info )
	{
		// IndexOf finds the first equal entry; since info came from carsInfo, this is the index
		// just picked.
		lastLoadedTextureIndex = carsInfo.IndexOf( info );

		context.CarInfo = Localization.Get( info.CarName );
		context.CarTexture = assetManager.GetCarPicture( info.CarName );

		FinishLoading( info );
	}

	private void FinishLoading( CarsInfo info )
	{
		if ( this.IsNull() )
			return;
		
		context.CarBrandTexture = carAssetManager.GetBrandLogo( info.BrandName );
		context.HintsShown = true;
		context.HintsColor = info.Background;

		if ( onShow != null )
			onShow();
	}

	[System.Serializable]
	private class CarsInfo
	{
		public string CarName = "mx5";
		public string BrandName = "Mazda";
		public Color Background = Color.black;
		public bool FirstStageCar;
	}
}
