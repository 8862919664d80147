/*
 * Fills a pre-race loading screen from the game event the current car has selected on the map:
 * distance text, bet text and money reward. Labels and sprites are assigned in the inspector, and
 * each is written only when assigned. Both progress methods do nothing, so progress sent to this
 * screen is ignored. FillOpponent builds the opponent's name and car text from the event's
 * opponent game.
 */
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

public class VMLoadingScreenRace : VMLoadingScreenAbstract
{
	[UnityEngine.SerializeField]
	private UITexture background;
	[UnityEngine.SerializeField]
	private UILabel distance;
	[UnityEngine.SerializeField]
	private UILabel stage;
	[UnityEngine.SerializeField]
	private UILabel bet;
	[UnityEngine.SerializeField]
	private UILabel playerName;
	[UnityEngine.SerializeField]
	private UILabel opponentName;
	[UnityEngine.SerializeField]
	private UILabel playerCar;
	[UnityEngine.SerializeField]
	private UILabel opponentCar;
	[UnityEngine.SerializeField]
	private UILabel reward;
	[UnityEngine.SerializeField]
	private UISprite playerLogo;
	[UnityEngine.SerializeField]
	private UISprite opponentLogo;
	[UnityEngine.SerializeField]
	private UISprite playerFlag;	
	[UnityEngine.SerializeField]
	private UISprite opponentFlag;
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject progress;
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject[] progressBars;
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject consumable;
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject[] consumables;

	private GameEvent currentEvent;

	public override void SwitchProgressBar( bool value )
	{
	}

	public override void SetProgress( float progress )
	{
	}

	protected override void OnInitEvent()
	{
		// Injection runs before the event is read.
		DependencyInjector.Inject( this );

		currentEvent = Settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent();

		if ( distance != null )
			distance.text = Localization.Get( "Icon_" + currentEvent.Distance );

		if ( bet != null)
			bet.text = currentEvent.RaceBet > 0 ? Localization.Get("labelBetRace").Replace( "{money}", currentEvent.RaceBet.ToString() ) : string.Empty;
		
		if ( reward != null)
			reward.text = currentEvent.RacePrepareResponse.RaceCacheObject.FundsAward.ToString();
	}

	private void FillOpponent()
	{
		if ( opponentName != null )
			opponentName.text = currentEvent.GetOpponentGame().Opponent.Name;

		if ( opponentCar != null )
		{
			// If the lookup gives null, the opponent car's own name is shown instead of model,
			// tier and class.
			Car car = Settings.Cars[ currentEvent.GetOpponentGame().OpponentCar.CarId ];
			if ( car != null )
				opponentCar.text = car.ModelName + " " + car.Tier.Localize() + " " + car.Class.Localize();
			else
				opponentCar.text = currentEvent.GetOpponentGame().OpponentCar.Name;
		}
	}
}
