/*
 * Labels a leaderboard tab from its restrictions and shows or hides its selection marker. Apply
 * first hides every label and clears the selection. It then shows one label: the brand weekend
 * label with the car's model name when a car model is set, or else the label for the class level
 * of the first car class tier.
 */
using EVTELIX.Network.Thrift.Model;
using System.Linq;
using UnityEngine;

public class TeamEventStatsTabApplier : MonoBehaviour
{
    [SerializeField]
    private UILabel labelSubtypeBrandWeekend;
    [SerializeField]
    private UILabel labelSubtypeStreetD;
    [SerializeField]
    private UILabel labelSubtypeStreetC;
    [SerializeField]
    private UILabel labelSubtypeStreetB;
    [SerializeField]
    private UILabel labelSubtypeStreetB1;
    [SerializeField]
    private UILabel labelSubtypeStreetAA1;
    [SerializeField]
    private UILabel labelSubtypeRaceDC;
    [SerializeField]
    private UILabel labelSubtypeRaceBB1;
    [SerializeField]
    private UILabel labelSubtypeRaceAA1S;
    [SerializeField]
    private UILabel labelSubtypeRaceS1;

    [SerializeField]
    private GameObject selectionRoot;

    //- public -------------------------------------------------------------------------

    public bool Selected
    {
        get
        {
            return selectionRoot.activeSelf;
        }
        set
        {
            selectionRoot.SetActive(value);
        }
    }

    /// <summary>
    /// Because HideAll clears Selected, callers must set Selected after Apply.
    /// </summary>
    public void Apply(TeamEventRestrictions restrictions, EVTELIX.Settings settings)
    {
        HideAll();

        // Null restrictions leave the tab with no label shown.
        if (restrictions == null)
        {
            return;
        }

        // The Thrift isset flag shows whether the field was sent; a car model takes priority over
        // class tiers.
        if (restrictions.__isset.carModel)
        {
            labelSubtypeBrandWeekend.gameObject.SetActive(true);

            var carModel = restrictions.CarModel;
            // The restriction's model value is used as the key into settings.Cars to get the car
            // whose model name fills the label.
            EVTELIX.Cars.Car car = settings.Cars[carModel];
            labelSubtypeBrandWeekend.text = LocalizeEventName("TEAM_BRANDWEEKEND", car.ModelName);
        }
        else if (restrictions.__isset.carClassTiers)
        {
            // Only the first tier picks the label; First throws if the tier list is empty.
            CarClassTier carClassTier = restrictions.CarClassTiers.First();
            switch (carClassTier.ToCarClassLevel())
            {
                case CarClassLevel.D:
                    labelSubtypeStreetD.gameObject.SetActive(true);
                    labelSubtypeStreetD.text = LocalizeEventName("labelTeamEventHotHatch");
                    break;
                case CarClassLevel.C:
                    labelSubtypeStreetC.gameObject.SetActive(true);
                    labelSubtypeStreetC.text = LocalizeEventName("labelTeamEventTurfWars");
                    break;
                case CarClassLevel.B:
                    labelSubtypeStreetB.gameObject.SetActive(true);
                    labelSubtypeStreetB.text = LocalizeEventName("labelTeamEventTrackDay");
                    break;
                case CarClassLevel.B1:
                    labelSubtypeStreetB1.gameObject.SetActive(true);
                    labelSubtypeStreetB1.text = LocalizeEventName("labelTeamEventBigBlock");
                    break;
                case CarClassLevel.A_A1:
                    labelSubtypeStreetAA1.gameObject.SetActive(true);
                    labelSubtypeStreetAA1.text = LocalizeEventName("labelTeamEventBurnout");
                    break;
                case CarClassLevel.D_C:
                    labelSubtypeRaceDC.gameObject.SetActive(true);
                    labelSubtypeRaceDC.text = LocalizeEventName("labelTeamEventOutlaws");
                    break;
                case CarClassLevel.B_B1:
                    labelSubtypeRaceBB1.gameObject.SetActive(true);
                    labelSubtypeRaceBB1.text = LocalizeEventName("labelTeamEventUnlimited");
                    break;
                case CarClassLevel.A_A1_S:
                    labelSubtypeRaceAA1S.gameObject.SetActive(true);
                    labelSubtypeRaceAA1S.text = LocalizeEventName("labelTeamEventElite");
                    break;
                case CarClassLevel.S1:
                    labelSubtypeRaceS1.gameObject.SetActive(true);
                    labelSubtypeRaceS1.text = LocalizeEventName("labelTeamEventDiamond");
                    break;
                // Levels without a case leave every label hidden.
                default:
                    break;
            }
        }
    }

    //- private ------------------------------------------------------------------------

    private string LocalizeEventName(string key, string carModelName = "")
    {
        // An empty model name uses the key's plain localization; otherwise the name is passed as
        // an argument. Each space in the result is then doubled after upper-casing, so "Hot Hatch"
        // would become "HOT  HATCH".
        string localized = string.IsNullOrEmpty(carModelName)
            ? key.Localize()
            : key.Localize(carModelName);
        localized = localized.ToUpper().Replace(" ", "  ");
        return localized;
    }

    private void HideAll()
    {
        labelSubtypeBrandWeekend.gameObject.SetActive(false);
        labelSubtypeStreetD.gameObject.SetActive(false);
        labelSubtypeStreetC.gameObject.SetActive(false);
        labelSubtypeStreetB.gameObject.SetActive(false);
        labelSubtypeStreetB1.gameObject.SetActive(false);
        labelSubtypeStreetAA1.gameObject.SetActive(false);
        labelSubtypeRaceDC.gameObject.SetActive(false);
        labelSubtypeRaceBB1.gameObject.SetActive(false);
        labelSubtypeRaceAA1S.gameObject.SetActive(false);
        labelSubtypeRaceS1.gameObject.SetActive(false);
        Selected = false;
    }
}
