/*
 * Drives one car-series tile. SetRestrictions builds the event restrictions, sets the lock
 * overlay, filters the active cars and fills the running line with one logo per brand or tuning
 * atelier id. SetProgress, SetSeenByUserMarker and SetAward then update completion, the not-seen
 * marker and a one-time reward. Index and IsCompleted must be set before SetSeenByUserMarker,
 * since it reads them together with the lock state that SetRestrictions sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX.Network.Thrift.Model;
using EVTELIX;
using Car = EVTELIX.Cars.Car;

[RequireComponent( typeof( RectTransform ) )]
public class CarSeriesTile : StageTile
{
    [Inject]
    private Settings settings;

    [Inject]
    private CarAssetManager carAssetManager;

	[Inject]
	private RewardsManager rewardsManeger;

	[SerializeField]
	private RawImage carSeriesAdditionalBkgdImage;

    [SerializeField]
    private Text descriptionText;

	[SerializeField]
	private GameObject carSerieLock;

	[SerializeField]
	private CarSeriesRaceList stageRaceList;

	[SerializeField]
	private RunningLine runningLine;

	[SerializeField]
	private GameObject rewardParentGo;

	[SerializeField]
    private GameObject markerNotSeenbyUser;


	private string description;

    public int Index { get; set; }

    public bool IsCompleted { get; set; }

    public bool IsToAnimate { get; set; }

	public bool IsLocked { get; private set; }

    public string Description
    {
        get
        {
            return description;
        }
        set
        {
            description = value;
            // Setting the property also refreshes the label at once.
            this.descriptionText.text = description;
        }
    }

    public EventRestrictions EventRestrictions { get; private set; }

	private IEnumerable<int> brandsId;
	private IEnumerable<Car> carModels;

	public IEnumerable<int> BrandIds
	{
		get
		{
			return brandsId;
		}
	}

	public IEnumerable<Car> CarModels
	{
		get
		{
			return carModels;
		}
	}

	/// <summary>
	/// Logo names for brand ids and for tuning atelier values cast to int; ids missing here are
	/// skipped when logos are built.
	/// </summary>
	public static readonly Dictionary<int, string> BrandIdToStr = new Dictionary<int, string>
	{
		{ 1, "AlfaRomeo" },
		{ 2, "AstonMartin" },
		{ 3, "Audi" },
		{ 4, "Bentley"},
		{ 5, "BMW" },
		{ 6, "Bugatti" },
		{ 7, "Cadillac" },
		{ 8, "Chevrolet" },
		{ 9, "Dodge" },
		{ 10, "Ferrari" },
		{ 11, "Ford" },
		{ 12, "Gumpert" },
		{ 13, "Hennessey" },
		{ 14, "Honda" },
		{ 15, "Infiniti" },
		{ 16, "Jaguar" },
		{ 17, "Koenigsegg" },
		{ 18, "Lamborghini" },
		{ 19, "Lexus" },
		{ 20, "Mazda" },
		{ 21, "Marussia" },
		{ 22, "McLaren" },
		{ 23, "Mercedes-Benz" },
		{ 24, "Mini" },
		{ 25, "Mitsubishi" },
		{ 26, "Nissan" },
		{ 27, "Pagani" },
		{ 28, "Plymouth" },
		{ 29, "Pontiac" },
		{ 30, "Porsche" },
		{ 31, "Renault" },
		{ 32, "Saleen" },
		{ 33, "Shelby" },
		{ 34, "SSC" },
		{ 35, "Subaru" },
		{ 36, "Toyota" },
		{ 37, "Volkswagen" },
		{ 38, "Chrysler" },
		{ 39, "SRT" },
		{ 40, "RufAutomobile" },
		{ 1001, "ABT" },
		{ 1002, "LB" },
	};

    public void SetRestrictions( EVTELIX.Network.Thrift.Model.EventRestrictions restrictions )
    {
		// A fresh object on each call, so with null restrictions it stays at its defaults.
		this.EventRestrictions = new EventRestrictions();
		if ( restrictions != null )
		{
		    this.EventRestrictions.FillRestrictions( new List<RestrictionErrorCode>( 0 ), restrictions, settings, false );
		}

		// Locked exactly when HavePartialApplicablePlayerCars is false; the overlay mirrors it.
		this.IsLocked = !this.EventRestrictions.HavePartialApplicablePlayerCars;
		carSerieLock.SetActive( IsLocked );

		this.carModels = this.EventRestrictions.FilterCarModels( settings.Cars.Active );
		brandsId = GetBrandIds( carModels );

		// Cleared first so that repeated calls do not stack logos from earlier restrictions.
		runningLine.RemoveContent();
		foreach ( int brand in brandsId )
		{
			string brandName;
			if ( !BrandIdToStr.TryGetValue( brand, out brandName ) || string.IsNullOrEmpty( brandName ) ) continue;

			SetBrand( brandName );
			this.runningLine.Align();
		}
    }

	private IEnumerable<int> GetBrandIds( IEnumerable<Car> carModels )
	{
		// Distinct is applied within each group, not across the concatenation, and the result is a
		// deferred query that is re-run whenever BrandIds is enumerated.
		var simpleCars = ( from x in carModels where !x.TuningAtelier.HasValue select x.BrandId ).Distinct();
		var tunedCars = ( from c in carModels where c.TuningAtelier.HasValue select ( int )c.TuningAtelier.Value ).Distinct();

		var concatCars = simpleCars.Concat( tunedCars );

		return concatCars;
	}

    public void SetBackground( ClientResource icon, ClientResource back )
    {
		this.backgroundImage.texture = this.uiAssetManager.LoadTexture2D( "SeriesTiles/" + back );
		this.carSeriesAdditionalBkgdImage.texture = this.uiAssetManager.LoadTexture2D( "SeriesTiles/" + icon );
    }

	public override void SetProgress(int progressPercent)
	{
		// At 100 or more the tile counts as completed, and nothing here resets it to false. Zero
		// or below leaves the bar as it was; for example, 0 skips base.SetProgress.
		if( progressPercent >= 100 )
			IsCompleted = true;
		if (progressPercent > 0)
			base.SetProgress(progressPercent);
	}

    public void SetSeenByUserMarker( bool pressed = false )
    {
	    // The marker is hidden when the series is completed, locked, already recorded in
	    // CarSeriesNewSeries, or pressed while unlocked, which also records Index. For example,
	    // not recorded, pressed false, unlocked and incomplete gives a visible marker.
	    bool isViewed = this.IsCompleted || this.IsLocked;

	    if ( !this.settings.Profile.CrossSessionData.CarSeriesNewSeries.Contains( this.Index ) )
	    {
		    if ( pressed && !this.IsLocked )
		    {
			    this.settings.Profile.CrossSessionData.AddCarSeriesNewSeriesShown( this.Index );
				isViewed = true;
		    }
	    }
	    else
	    {
		    isViewed = true;
	    }

	    this.markerNotSeenbyUser.gameObject.SetActive( !isViewed );
    }

	private void SetBrand( string brandName )
	{
		GameObject brand = Instantiate( Resources.Load( "Element-BrandRunningElement" ) ) as GameObject;
		RunningBrand element = brand.GetComponent<RunningBrand>();

		element.brandImage.sprite = this.carAssetManager.GetBrandLogoFromAtlas( brandName );

		RectTransform brandDescription = brand.GetComponent<RectTransform>();
		// Passing worldPositionStays as false keeps the prefab's local layout under the running
		// line's content root.
		brandDescription.SetParent( runningLine.ContentRoot.transform, false );
	}

	private bool isPrizeReady;
	public void SetAward(Prize award)
	{
		// Only the first call spawns a reward; later awards are ignored because the flag is never
		// cleared.
		if (isPrizeReady)
			return;

		rewardsManeger.SpawnReward<BigRewardController>(award, rewardParentGo.transform, null);
		isPrizeReady = true;
	}
}
