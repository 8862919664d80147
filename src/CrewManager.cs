/*
 * Runs the crew features (racer, manager, promoter) against the server and keeps per-profile crew
 * state and notifications in step with the responses. Racer work is ordered with StartRacerRace,
 * sped up with ForceRacerRace, and claimed with ClaimRacerReward or FinishRacer; the sped-up and
 * claim paths show their reward through OnReceiveRacerReward. CreateCrewMemberProperty builds a
 * display model whose cooldown is ticked by a coroutine that resyncs from server time after each
 * app resume. OnUpdate calls UpdateReadyMarks at most once a minute; it compares each member's
 * sleeping state with the one stored at the last check and raises OnCrewMarksChange when a member
 * has woken. PostConstruct must run first, or resumes are not counted and the periodic check never
 * runs.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

public partial class CrewManager {

	[Inject]
	protected Settings settings;

	[Inject]
	private Client client;

	[Inject]
	private UIManager uiManager;

	[Inject]
	private TeamsManager teamsManager;

	[Inject]
	private PrizeBoxManager prizeBoxManager;

	[Inject]
	private NotificationManager notificationManager;

	[Inject]
	private ApplicationEventDispatcher appEventDispatcher;

	private const float CREW_MARKS_UPDATE_PERIOD = 60f;
	/// <summary>
	/// Starts at the full period, so the first OnUpdate after a profile exists runs
	/// UpdateReadyMarks at once instead of waiting a minute.
	/// </summary>
	private float crewMarksUpdateTimer = CREW_MARKS_UPDATE_PERIOD;

	/// <summary>
	/// Never reset; each cooldown coroutine keeps its own snapshot and compares against it.
	/// </summary>
	private int resumeCount;

	public long CrewRacerActiveCarId {
		// Yields 0 when there is no active racer work.
		get { return GetCrewRacerActiveWork() != null ? GetCrewRacerActiveWork().PlayerCarId : 0; }
	}

	public event Action OnCrewMarksChange;

	private void PostConstruct() {
		// The countdown coroutine only subtracts one second per tick, so time spent suspended is
		// missed; this counter makes each running countdown recompute from server time.
		appEventDispatcher.OnResume += () => {
			resumeCount++;
		};
		appEventDispatcher.OnUpdate += OnUpdate;
	}

	/// <summary>
	/// Returns null when there is no racer, no racer details, or no current work type set;
	/// TryGetValue leaves the result at its default when Works has no entry for that type.
	/// </summary>
	public CrewRacerWork GetCrewRacerActiveWork() {
		var crewMember = settings.Profile.GetCrewMember( CrewSpeciality.RACER );
		if ( crewMember == null || crewMember.RacerDetails == null || !crewMember.RacerDetails.__isset.currentWorkType ) {
			return null;
		}
		CrewRacerWork workForBattle;
		crewMember.RacerDetails.Works.TryGetValue( crewMember.RacerDetails.CurrentWorkType, out workForBattle );
		return workForBattle;
	}

	/// <summary>
	/// Sends an ORDER request. The done and prize notifications are scheduled using the configured
	/// work time for this work type, and the idle reminder is cancelled. onSuccess runs only after
	/// a response, and no failure callback is passed.
	/// </summary>
	public virtual void StartRacerRace( CrewRacerWorkType workType, long carId, Action onSuccess ) {
		var request = CreateRacerRequest( carId, workType );
		request.RequestType = CrewRacerRequestType.ORDER;
		client.Send<CrewRacerRequest, CrewRacerResponse>( Operation.CREW_RACER_USE, request, response => {
			int workTimeInSeconds = settings.Config.CrewRacerConfig.WorksConfig[workType].WorkTimeInSeconds;
			notificationManager.SendCrewRacerWorkIsDoneNotification( workTimeInSeconds, "labelRacerReadyNotification".Localize() );
			notificationManager.SendCrewRacerTakeThePrizesNotification( workTimeInSeconds, "labelBoxReadyNotification".Localize() );
			notificationManager.CancelNotification( NotificationId.CrewRacerIdleTooLong );

			onSuccess();
		} );
	}

	/// <summary>
	/// Sends DO_IT_NOW with a premium price scaled by the hours left. It reads the racer, its
	/// current work type and that work's entry without null checks, so an active racer work is a
	/// precondition.
	/// </summary>
	public virtual void ForceRacerRace() {
		var crewMember = settings.Profile.GetCrewMember( CrewSpeciality.RACER );
		var racer = crewMember.RacerDetails;
		var workType = racer.CurrentWorkType;
		var carId = racer.Works[ workType ].PlayerCarId;
		var request = CreateRacerRequest( carId, workType );
		request.RequestType = CrewRacerRequestType.DO_IT_NOW;
		var timeLeft = new TimeSpan( 0, 0, racer.Works[ workType ].WorkTimeInSeconds );
		// The remaining time is the work's full length minus the time elapsed since the crew
		// member was last used, measured against server time.
		timeLeft -= crewMember.GetTimeSinceLastUsage( settings.CurrentServerTime );
		request.SecondsBeforeWorkCompleted = (int)timeLeft.TotalSeconds;
		// A started hour counts as a whole one. For example, 7200 s of work with 1800 s elapsed
		// leaves 5400 s, which is 1.5 h and rounds up to 2, so the speed-up premium amount is
		// doubled.
		var timeLeftHours = (int)Math.Ceiling( timeLeft.TotalHours );
		request.Price = settings.GetPrice( settings.Config.CrewRacerConfig.WorksConfig[workType].SpeedUpPriceId );
		request.Price.PremiumAmount *= timeLeftHours;

		client.Send<CrewRacerRequest, CrewRacerResponse>( Operation.CREW_RACER_USE, request, response => {
			notificationManager.SendCrewRacerIdleTooLongNotification( "labelRacerNoWorkPushNot".Localize() );

			OnReceiveRacerReward( response, null );
		} );
	}

	/// <summary>
	/// With a reward due, or when the check is skipped, it claims and shows the reward. Team
	/// bonuses are reloaded before the reward is shown, and the racer screen opens afterwards. With
	/// no reward, it only opens the racer screen, and only if that screen is not already the active
	/// one.
	/// </summary>
	public virtual void ClaimRacerReward( bool skipCheckReward = false ) {
		if ( skipCheckReward || HasRacerReward() ) {
			var workType = settings.Profile.GetCrewMember( CrewSpeciality.RACER ).RacerDetails.CurrentWorkType;
			var request = CreateRacerRequest( CrewRacerActiveCarId, workType );
			request.RequestType = CrewRacerRequestType.CLAIM;
			client.Send<CrewRacerRequest, CrewRacerResponse>( Operation.CREW_RACER_USE, request, response => {
				notificationManager.SendCrewRacerIdleTooLongNotification( "labelRacerNoWorkPushNot".Localize() );

				teamsManager.LoadTeamActiveBonuses( () => {
					OnReceiveRacerReward( response, LaunchMainScreen );
				} );
			} );
		} else if ( !( uiManager.ActiveScreen is CrewRacerScreen ) ) {
			teamsManager.LoadTeamActiveBonuses( () => uiManager.Open<CrewRacerScreen>() );
		}
	}

	/// <summary>
	/// Works like ClaimRacerReward but hands control to onDone. When there is no reward, onDone is
	/// attached to the racer screen's close. If that screen is already active, nothing is opened
	/// and onDone is not invoked.
	/// </summary>
	public virtual void FinishRacer( Action onDone ) {
		if ( HasRacerReward() ) {
			var workType = settings.Profile.GetCrewMember( CrewSpeciality.RACER ).RacerDetails.CurrentWorkType;
			var request = CreateRacerRequest( CrewRacerActiveCarId, workType );
			request.RequestType = CrewRacerRequestType.CLAIM;
			client.Send<CrewRacerRequest, CrewRacerResponse>( Operation.CREW_RACER_USE, request, response => {
				notificationManager.SendCrewRacerIdleTooLongNotification( "labelRacerNoWorkPushNot".Localize() );

				teamsManager.LoadTeamActiveBonuses( () => {
					OnReceiveRacerReward( response, onDone );
				} );
			} );
		} else if ( !( uiManager.ActiveScreen is CrewRacerScreen ) ) {
			teamsManager.LoadTeamActiveBonuses( () => uiManager.Open<CrewRacerScreen>().OnClosed += onDone );
		}
	}

	protected void LaunchMainScreen() {
		// Checks whether the screen exists at all, unlike the ActiveScreen test used elsewhere.
		if ( uiManager.GetScreen<CrewRacerScreen>() == null ) {
			uiManager.Open<CrewRacerScreen>();
		}
	}

	/// <summary>
	/// True once the elapsed time reaches the work length. For example, 3600 s elapsed on 3600 s of
	/// work gives 0, which counts as ready.
	/// </summary>
	public bool HasRacerReward() {
		var crewMember = settings.Profile.GetCrewMember( CrewSpeciality.RACER );
		if ( crewMember == null ) {
			return false;
		}
		var racer = crewMember.RacerDetails;
		if ( racer == null || !racer.__isset.currentWorkType ) {
			return false;
		}
		return crewMember.GetTimeSinceLastUsage( settings.CurrentServerTime ).TotalSeconds - racer.Works[ racer.CurrentWorkType ].WorkTimeInSeconds >= 0;
	}

	/// <summary>
	/// All three take-the-prize reminders are cancelled on any reward. With an award result, a
	/// popup shows the collected prize. Otherwise the first closed prize box is opened. onDone may
	/// be null, as ForceRacerRace passes.
	/// </summary>
	protected void OnReceiveRacerReward( CrewRacerResponse response, Action onDone ) {
		notificationManager.CancelNotification( NotificationId.CrewRacerTakeThePrize1 );
		notificationManager.CancelNotification( NotificationId.CrewRacerTakeThePrize2 );
		notificationManager.CancelNotification( NotificationId.CrewRacerTakeThePrize3 );

		if ( response.__isset.awardResult ) {
			var screen = uiManager.Open<RewardPopupScreen>();
			// The integer overload of Random.Range excludes its upper bound, so the number put
			// into the text runs from 4 to 100.
			screen.Init( "labelRacerMoneyPrizeTitle".Localize(), "labelRacerMoneyPrizeText".Localize( UnityEngine.Random.Range( 4, 101 ).ToString() ),
				response.AwardResult.CollectedPrize.ToRewardPrizes( null ) );
			screen.OnClosed += onDone;
		} else {
			prizeBoxManager.OpenFirstClosedPrizeBox( false, onDone );
		}
	}

	private CrewRacerRequest CreateRacerRequest( long carId, CrewRacerWorkType workType ) {
		// Each racer request carries the current profile version.
		var request = new CrewRacerRequest {
			PlayerCarId = carId,
			ProfileVersion = settings.Profile.Version,
			WorkType = workType
		};
		return request;
	}

	/// <summary>
	/// The item pricelist id is only assigned when one is given. After the response, the stored
	/// maximum manager race count is raised if the current count exceeds it, and the ready marks
	/// are refreshed.
	/// </summary>
	public virtual void UseCrewManager( Price price, int? itemPriceId, Action onSuccess ) {
		var request = new CrewManagerRequest { Price = price };
		if ( itemPriceId != null ) {
			request.ItemPricelistId = itemPriceId.Value;
		}
		client.Send<CrewManagerRequest, CrewManagerResponse>( Operation.CREW_MANAGER_BUY_POINTS, request, response => {
			if ( settings.Profile.ManagerRacesCount > settings.Profile.CrossSessionData.ManagerRacesMaximum ) {
				settings.Profile.CrossSessionData.ManagerRacesMaximum = settings.Profile.ManagerRacesCount;
			}
			UpdateReadyMarks();
			onSuccess();
		} );
	}

	/// <summary>
	/// A locked member gets only the Locked state. Otherwise Sleep is set but immediately replaced
	/// by UpdateCrewMember. A countdown coroutine starts for any non-zero cooldown, including a
	/// negative one, which then ends after a single tick.
	/// </summary>
	public NDataCrewMember CreateCrewMemberProperty( CrewSpeciality speciality ) {
		NDataCrewMember prop = new NDataCrewMember();
		if ( IsCrewMemberLocked( speciality ) ) {
			prop.State = NDataCrewMember.NDataCrewMemberState.Locked;
		} else {
			prop.State = NDataCrewMember.NDataCrewMemberState.Sleep;
			var member = settings.Profile.GetCrewMember( speciality );
			var cooldownTime = GetCooldownTime( member );
			UpdateCrewMember( prop, cooldownTime );
			if ( cooldownTime != TimeSpan.Zero ) {
				appEventDispatcher.StartCoroutine( DoUpdateCooldownTime( prop, member ) );
			}
		}

		return prop;
	}

	/// <summary>
	/// A sleeping member opens the cooldown dialog, which receives the callback. An awake member is
	/// free, so the callback gets an empty Price at once.
	/// </summary>
	public void UseCrewMember( CrewSpeciality speciality, Action<Price> callback, Action cooldownDecline = null ) {
		var member = settings.Profile.GetCrewMember( speciality );
		if( member.IsSleeping( settings.CurrentServerTime ) ) {
			var cooldown = (VMCrewCooldown)uiManager.Open<VMCrewCooldown>();
			cooldown.Init( speciality, callback, cooldownDecline, "labelActivation" );
		} else {
			callback.Invoke( new Price() );
		}
	}

	/// <summary>
	/// Works on a clone so the caller's price is untouched. The unlock price is added only inside
	/// moveToOnSuccess, which then either passes the combined price to onSuccess or opens the
	/// not-enough-premium screen, where both cancelling and opening premium call onCancelled.
	/// </summary>
	public void CheckEnoughFunds( Price price, Price unlockPrice, Car car, Action<Price> onSuccess, Action onCancelled ) {
		var actualPrice = price.Clone();
		Action moveToOnSuccess = () => {
			actualPrice.Add( unlockPrice );
			bool enoughPremium = actualPrice.IsEnoughPremiumFunds( settings.Profile );
			if ( enoughPremium ) {
				onSuccess( actualPrice );
			} else {
				var screen = (NotEnoughPremiumController)uiManager.Open<NotEnoughPremiumController>();
				screen.OnCancel += onCancelled;
				screen.OnPremiumOpen += onCancelled;
			}
		};

		if( actualPrice.IsEnough( settings.Profile ) ) {
			moveToOnSuccess();
		} else {
			// Only a price with no premium part is passed to SubtractMissingToPremiumIfRequired,
			// which may change actualPrice.
			if( !actualPrice.IsEnoughFunds( settings.Profile ) || !actualPrice.IsEnoughConsumables( settings.Profile ) ) {
				if( actualPrice.PremiumAmount == 0 ) {
					actualPrice.SubtractMissingToPremiumIfRequired( settings, settings.Profile, car );
				}
			}
			// tmpPrice keeps the original amounts for the dialogs, while actualPrice carries any
			// adjustment. The confirm action of the combined dialog uses actualPrice through the
			// closure.
			var tmpPrice = price.Clone();
			if( tmpPrice.IsEnoughConsumables( settings.Profile ) ) {
				if( tmpPrice.PremiumAmount == 0 ) {
					uiManager.Open<NotEnoughFundsController>();
				} else {
					uiManager.Open<NotEnoughPremiumController>().OnCancel += onCancelled;
				}
			} else {
				// If the adjustment left Amount unchanged, the original amount is shown as zero.
				if( tmpPrice.Amount == actualPrice.Amount ) {
					tmpPrice.Amount = 0;
				}
				uiManager.Open<NotEnoughFundsAndConsumablesController>().Init( tmpPrice, actualPrice, moveToOnSuccess, onCancelled );
			}
		}
	}

	public TimeSpan GetCooldownTime( CrewMember member ) {
		// Can be negative. With 600 s of cooldown, 450 s elapsed gives 150 s remaining, and 700 s
		// elapsed gives −100 s.
		return  TimeSpan.FromSeconds( member.CooldownInSeconds ) - member.GetTimeSinceLastUsage( settings.CurrentServerTime );
	}
	
	
	public bool IsCrewMemberLocked( CrewSpeciality speciality ) {
		// Missing settings, profile or lock data count as locked, as does a member absent from the
		// profile or not unlocked.
		if ( settings == null || settings.Profile == null || settings.Profile.Locks == null ) {
			return true;
		}

		return settings.Profile.GetCrewMember( speciality ) == null || !settings.Profile.Locks.IsCrewMemberUnlocked( speciality );
	}

	private static void UpdateCrewMember( NDataCrewMember member, TimeSpan cooldownTime ) {
		// Positive remaining time gives AvailableBlack, a black image and formatted time. Zero or
		// less gives AvailableGreen, a white image and empty text.
		var isAvailable = cooldownTime > TimeSpan.Zero;
		member.State = !isAvailable ? NDataCrewMember.NDataCrewMemberState.AvailableGreen : NDataCrewMember.NDataCrewMemberState.AvailableBlack;
		member.ImageColor = !isAvailable ? Color.white : Color.black;
		member.CooldownTime = !isAvailable ? string.Empty : DateUtils.FormatTime( cooldownTime );
	}

	/// <summary>
	/// Counts down locally by one second per frame-independent wait. It stops after the first
	/// update whose remaining time is zero or less, so that last update switches the model to its
	/// finished look. No handle is kept, so it cannot be stopped from here.
	/// </summary>
	private IEnumerator DoUpdateCooldownTime( NDataCrewMember prop, CrewMember member ) {
		TimeSpan timeSpan = GetCooldownTime( member );
		// The span was just computed from server time, so only later resumes trigger a resync.
		int seenResumeCount = resumeCount;

		var second = new TimeSpan( 0, 0, 1 );
		do {
			yield return new WaitForSeconds( 1.0f );
			timeSpan -= second;

			// A resume since the last tick replaces the local count with a fresh server-based
			// value.
			if ( resumeCount != seenResumeCount ) {
				seenResumeCount = resumeCount;
				timeSpan = GetCooldownTime( member );
			}

			UpdateCrewMember( prop, timeSpan );
		} while ( timeSpan > TimeSpan.Zero );
	}

	/// <summary>
	/// Optional fields are left unassigned when null. Like the manager path, a success raises the
	/// stored maximum promoter race count and refreshes the marks. Failures go to onFailure.
	/// </summary>
	public virtual void UsePromoter( Price price, int? itemPriceId, EVTELIX.Network.Thrift.Model.EventType? creatingEventType, Action onSuccess, Action onFailure ) {
		var request = new CrewPromoterRequest{Price = price};
		if ( itemPriceId != null ) {
			request.ItemPricelistId = itemPriceId.Value;
		}
		if ( creatingEventType != null ) {
			request.CreateEventType = creatingEventType.Value;
		}
		client.Send<CrewPromoterRequest, CrewPromoterResponse>( Operation.CREW_PROMOTER_REQUEST, request, response => {
			if ( settings.Profile.PromoterRacesCount > settings.Profile.CrossSessionData.PromoterRacesMaximum ) {
				settings.Profile.CrossSessionData.PromoterRacesMaximum = settings.Profile.PromoterRacesCount;
			}
			UpdateReadyMarks();
			onSuccess.Fire();
		}, e => onFailure.Fire() );
	}

	/// <summary>
	/// The promoter's event as the older promoter screen asks it: for the given profile's current
	/// car, which is the one the request is made for.
	/// </summary>
	public void UseCrewPromoter( EVTELIX.Profile profile, PlayerCar car, Price price, EVTELIX.Network.Thrift.Model.EventType evt, Action onSucceed, Action onError ) {
		// Forwards without an item pricelist id.
		UsePromoter( price, null, evt, onSucceed, onError );
	}

	/// <summary>
	/// The price is the car's blown-engine repair cost. Without enough funds, only the
	/// not-enough-funds screen opens, and onSuccess is never called.
	/// </summary>
	public virtual void RepairEngine( Action onSuccess, long carId ) {
		var playerCar = settings.Profile.PlayerCars.GetCarById( carId );
		var price = new Price {Amount = playerCar.ThriftPlayerCar.EngineBlownRepairCost};
		if( price.IsEnoughFunds( settings.Profile ) ) {
			var request = new EngineRepairRequest {Price = price, PlayerCarId = playerCar.Id};
			client.Send<EngineRepairRequest, EngineRepairResponse>( Operation.ENGINE_REPAIR, request,
				response => {
					UpdateReadyMarks();
					onSuccess();
				} );
		} else {
			uiManager.Open<NotEnoughFundsController>();
		}
	}

	/// <summary>
	/// The timer only advances while a profile exists. Because UpdateReadyMarks resets it, any call
	/// from a purchase or repair restarts the one-minute window.
	/// </summary>
	private void OnUpdate( float deltaTime ) {
		if ( settings.Profile == null ) {
			return;
		}
		crewMarksUpdateTimer += deltaTime;
		if ( crewMarksUpdateTimer >= CREW_MARKS_UPDATE_PERIOD ) {
			UpdateReadyMarks();
		}
	}

	/// <summary>
	/// A mark is set only when a member was sleeping at the last check and is awake now. A missing
	/// member counts as sleeping. Marks are never cleared here. For example, a stored sleep flag of
	/// true with an awake member sets that member's mark and fires the event once for the whole
	/// pass.
	/// </summary>
	public void UpdateReadyMarks() {
		bool mustFireEvent = false;
		var specialities = (CrewSpeciality[])Enum.GetValues( typeof( CrewSpeciality ) );
		foreach ( var speciality in specialities ) {
			CrewMember member = settings.Profile.GetCrewMember( speciality );
			var isSleep = ( member == null || member.IsSleeping( settings.CurrentServerTime ) );
			if ( !isSleep && GetLastSleepCheck( speciality ) ) {
				mustFireEvent = true;
				MarkCrewMember( speciality, true );
			}
			// Stored every pass, so the next pass compares against this result.
			SetLastSleepCheck( speciality, isSleep );
		}
		if ( mustFireEvent ) {
			OnCrewMarksChange.Fire();
		}
		crewMarksUpdateTimer = 0;
	}

	/// <summary>
	/// Writes to cross-session data, so marks outlast the session. Other specialities are ignored.
	/// </summary>
	public void MarkCrewMember( CrewSpeciality speciality, bool value ) {
		if ( speciality == CrewSpeciality.PROMOTER ) {
			settings.Profile.CrossSessionData.CrewMemberPromoterReadyMark = value;
		} else if ( speciality == CrewSpeciality.MANAGER ) {
			settings.Profile.CrossSessionData.CrewMemberManagerReadyMark = value;
		} else if ( speciality == CrewSpeciality.RACER ) {
			settings.Profile.CrossSessionData.CrewMemberRacerReadyMark = value;
		}
	}

	private bool GetLastSleepCheck( CrewSpeciality speciality ) {
		if ( speciality == CrewSpeciality.PROMOTER ) {
			return settings.Profile.CrossSessionData.CrewMemberPromoterSleepOnLastCheck;
		}
		if ( speciality == CrewSpeciality.MANAGER ) {
			return settings.Profile.CrossSessionData.CrewMemberManagerSleepOnLastCheck;
		}
		return settings.Profile.CrossSessionData.CrewMemberRacerSleepOnLastCheck;
	}

	private void SetLastSleepCheck( CrewSpeciality speciality, bool value ) {
		if ( speciality == CrewSpeciality.PROMOTER ) {
			settings.Profile.CrossSessionData.CrewMemberPromoterSleepOnLastCheck = value;
		} else if ( speciality == CrewSpeciality.MANAGER ) {
			settings.Profile.CrossSessionData.CrewMemberManagerSleepOnLastCheck = value;
		} else if ( speciality == CrewSpeciality.RACER ) {
			settings.Profile.CrossSessionData.CrewMemberRacerSleepOnLastCheck = value;
		}
	}
	
}
