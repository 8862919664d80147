/*
 * Career race screen setup and two car-access actions. InitLogic fills the stage and race labels,
 * the license badge, the race progress markers, the opponent view and the rewards panel from the
 * given event. When the event has no opponents it shows the error message and offers either a car
 * change or the car dealer, depending on whether the player owns a car that meets the event's
 * class and tier restriction. ChangeCar and CarDealer both depend on restrictedCarClassTiers,
 * which only InitLogic sets, so InitLogic must run before either is called.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;


public class CareerView : BaseGameEventView 
{
    /// <summary>
    /// License badges are hidden once the career stage reaches this value.
    /// </summary>
    private const int LastStage = 8;
    [Inject] private Settings settings;
    [Inject] private UIManager uiManager;
    
    [SerializeField]
    private UILabel stageLabel;
    [SerializeField]
    private UILabel raceLabel;
    [SerializeField]
    private UISprite[] stageSprites;
    [SerializeField]
    private UISprite[] stageCircles;
    [SerializeField]
    private GameObject licenseContainer;
    [SerializeField]
    private GameObject[] licenseSprites;
    [SerializeField]
    private GameObject errorMessage;
    [SerializeField]
    private UILabel errorMessageLabel;

    [SerializeField]
    private RewardsView rewardsViewNormal;
    [SerializeField]
    private CareerOpponentView opponentViewNormal;
    
    [SerializeField] 
    private RewardsView rewardsViewBoss;
    [SerializeField]
    private CareerOpponentView opponentViewBoss;

    [SerializeField]
    private UIButtonN2O changeCarButton;
    [SerializeField]
    private UIButtonN2O carDealerButton;

    private ButtonColorAnimation raceButtonColorAnimation;

    /// <summary>
    /// Class and tier restriction copied from the event in InitLogic and reused by ChangeCar and
    /// CarDealer to test the player's garage.
    /// </summary>
    private CarClassTier[] restrictedCarClassTiers;
    
    protected override void InitLogic(GameEventModel gameEvent)
    {
        restrictedCarClassTiers = gameEvent.CareerEventCarClassLevelRestriction;
        
        // With no opponents the event cannot be raced, so the race button is replaced by a path to
        // a car that satisfies the restriction.
        if (gameEvent.Opponents.Count == 0)
        {
            errorMessageLabel.text = gameEvent.ErrorMessage;
            errorMessage.SetActive(true);
            raceButton.gameObject.SetActive(false);
            // Exactly one of the two buttons is shown: change car when a matching car is already
            // owned, otherwise car dealer.
            bool containsCarOfAnyClassAndTier = settings.Profile.PlayerCars.ContainsCarOfAnyClassAndTier(restrictedCarClassTiers);
            
            changeCarButton.gameObject.SetActive(containsCarOfAnyClassAndTier);
            carDealerButton.gameObject.SetActive(!containsCarOfAnyClassAndTier);
        }
        else
        {
            errorMessage.SetActive(false);
            raceButton.gameObject.SetActive(true);
            changeCarButton.gameObject.SetActive(false);
            carDealerButton.gameObject.SetActive(false);
        }
        var careerStage = settings.Profile.CareerStage;
        stageLabel.text = string.Format("{0} {1}", "labelStage".Localize(), settings.Profile.UserCareerStage);
        raceLabel.text = string.Format("{0} {1}", "labelRaceNumber".Localize(), gameEvent.CurrentRace + 1);

        // For example, careerStage 3 keeps the container visible and activates only
        // licenseSprites[3]; at stage 8 or later the whole container is hidden.
        licenseContainer.SetActive(careerStage < LastStage);
        for (var i = 0; i < licenseSprites.Length; i++)
        {
            licenseSprites[i].SetActive(i == careerStage);
        }

        // Filled sprites mark finished races and circles mark races up to and including the
        // current one; with CurrentRace 3, sprites 0 to 2 and circles 0 to 3 are active.
        // stageCircles is indexed with the stageSprites length, so it needs at least as many
        // entries.
        for (var i = 0; i < stageSprites.Length; i++)
        {
            stageSprites[i].gameObject.SetActive(i < gameEvent.CurrentRace);
            stageCircles[i].gameObject.SetActive(i <= gameEvent.CurrentRace);
        }

        // Race index 9, which raceLabel shows as race 10, uses the boss opponent and boss rewards
        // views instead of the normal ones.
        var isBoss = gameEvent.CurrentRace == 9;
        // Without a selected opponent both opponent views stay hidden, but the rewards panel below
        // is still applied.
        if (gameEvent.SelectedOpponent == null)
        {
            opponentViewNormal.gameObject.SetActive(false);
            opponentViewBoss.gameObject.SetActive(false);           
        }
        else
        {
            opponentViewNormal.gameObject.SetActive(!isBoss);
            if (!isBoss)
            {
                opponentViewNormal.Init(gameEvent);
            }
            opponentViewBoss.gameObject.SetActive(isBoss);
            if (isBoss)
            {
                opponentViewBoss.Init(gameEvent);
            }
        }

        if (isBoss)
        {
            rewardsViewBoss.Apply(gameEvent);
        }
        else
        {
            rewardsViewNormal.Apply(gameEvent);
        }

        // The animation component is looked up once and cached, because InitLogic can run again
        // for later events.
        if (raceButtonColorAnimation == null)
        {
            raceButtonColorAnimation = raceButton.GetComponent<ButtonColorAnimation>();
        }
        // The race button only pulses while the user is at career stage 1.
        raceButtonColorAnimation.enabled = settings.Profile.UserCareerStage == 1;
    }

    /// <summary>
    /// Selects the player's first car that meets the restriction and reloads the garage. If no
    /// owned car qualifies, it hands over to CarDealer. CarDealer then sees the same ownership
    /// result and goes on to the shop, so the two methods never bounce back and forth.
    /// </summary>
    public void ChangeCar()
    {
        var containsCarOfAnyClassAndTier = settings.Profile.PlayerCars.ContainsCarOfAnyClassAndTier(restrictedCarClassTiers);
        if (!containsCarOfAnyClassAndTier)
        {
            CarDealer();
            return;
        }

        var cars = settings.Profile.PlayerCars.GetCarsMatchedClassTiers(restrictedCarClassTiers);
        // Only the first match is used. The non-empty check above guarantees at least one entry.
        settings.Profile.PlayerCars.CurrentCar = cars[0];
        uiManager.CloseAllViewsAndScreens();
         // The garage scene is loaded from the loading screen's callback, after all views and
         // screens are closed.
         uiManager.OpenLoadingCars(delegate
        {
            uiManager.LoadScene<VMGarageMain>("Garage");
        });
    }

    /// <summary>
    /// Opens the shop filtered to the event's class and tier restriction. If the player already
    /// owns a qualifying car, it goes through ChangeCar instead.
    /// </summary>
    public void CarDealer()
    {
        var containsCarOfAnyClassAndTier = settings.Profile.PlayerCars.ContainsCarOfAnyClassAndTier(restrictedCarClassTiers);
        if (containsCarOfAnyClassAndTier)
        {
            ChangeCar();
            return;
        }
        
        // The static shop filter is reset before the restriction is applied, so no earlier filter
        // carries into the Shop scene.
        ShopMainController.Filter.Reset();
        ShopMainController.Filter.SetClassTiersFilter(restrictedCarClassTiers);
            
        uiManager.CloseAllViewsAndScreens();
        uiManager.LoadScene<ShopMainController>("Shop");
    }
}
