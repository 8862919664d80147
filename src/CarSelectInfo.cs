/*
 * Fills a car detail panel from either an owned PlayerCar or a catalogue Car, and lets the player
 * rename an owned car. Both UpdateInfo overloads set the name, brand, class icon, engine, race
 * records, attribute sliders, rating and drive type. The Car overload clears the records, gives
 * cprTxt 0 and shows the initial rating. The PlayerCar overload stores the car in playerCar, which
 * the rename handler wired in Awake needs, and the Car overload clears it. A rename is checked
 * locally and sent through CarPurchaseManager; once that completes, the input field is refreshed
 * and OnCarNameChanged is raised.
 */
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using N2O.UI;
using N2O.Util.Positioning;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX;
using Debug = UnityEngine.Debug;
using System.Text.RegularExpressions;
using EVTELIX.Network.Thrift.Model;
using MeasurementUnitExtensions;
using System.Linq;

public class CarSelectInfo : MonoBehaviour {

    [Inject] private EVTELIX.Settings settings;
    [Inject] private UIManager uiManager;
    [Inject] private CarAssetManager assetManager;
    [Inject] private UIAssetManager uiAssetManager;
    [Inject] private CarPurchaseManager carPurchaseManager;
    [Inject] private SpriteManager spriteManager;

    [SerializeField] private Image carBrandImage;
    [Header("can be null")]
    [SerializeField] private Text carBrandName;
    [SerializeField] private InputField carNameInput;
    [SerializeField] private Text carNameText;
    [SerializeField] private Text carLikes;
    [SerializeField] private Image carRankIcon;
    [SerializeField] private Text carRank;

    [SerializeField] private Text record_1_8;
    [SerializeField] private Text record_1_4;
    [SerializeField] private Text record_1_2;
    [SerializeField] private Text record_1;

    [Header("can be null")]
    [SerializeField] private Image carClassIcon;
    [SerializeField] private Text engine;
    [SerializeField] private Param[] parameters;

    [Header("can be null")]
    [SerializeField] private Text cprTxt;
    [SerializeField] private Image driveType;
    [SerializeField] private Text driveTypeText;

    public event Action OnCarNameChanged;

    private bool animating = false;
    /// <summary>
    /// Set only by the PlayerCar overload of UpdateInfo and cleared by the Car overload;
    /// ChangeCurrentCarName refuses to act while it is null.
    /// </summary>
    private PlayerCar playerCar;

    [Serializable]
    private class Param {
        public UpgradeAttribute attribute;
        public Text value;
        public UnityEngine.UI.Slider slider;
    }

    private void Awake() {
        DependencyInjector.Inject(this);

        if (carNameInput != null) {
            // onEndEdit fires when editing finishes, so validation runs on the whole entered name
            // rather than on each keystroke.
            carNameInput.onEndEdit.AddListener(ChangeCurrentCarName);
        }
    }

    public void UpdateInfo() {
        UpdateInfo(settings.Profile.PlayerCars.CurrentCar);
    }

    public void UpdateInfo(PlayerCar car) {
        playerCar = car;

        // When both are assigned, the editable input field is used instead of the plain text, so
        // an owned car can be renamed in place.
        if (carNameInput != null) {
            carNameText.gameObject.SetActive(false);
            carNameInput.gameObject.SetActive(true);
            carNameInput.text = car.VisualName;
        } else if (carNameText != null) {
            carNameText.gameObject.SetActive(true);
            carNameText.text = car.VisualName;
        }

        carBrandImage.sprite = spriteManager.GetBrandSprite(car.BrandName);

        if (carBrandName != null) {
            carBrandName.text = car.BrandName;
        }

        carLikes.text = settings.Profile.GetLikes(car).ToString();

        LeagueLevelRating rating = settings.Profile.GetRating(car);
        carRank.text = rating.RankString;
        carRankIcon.sprite = uiAssetManager.LoadSpriteFromAtlas(rating.IconName, "Main");

        if (carClassIcon != null) {
            carClassIcon.sprite = uiAssetManager.LoadSpriteFromAtlas(car.CarClassTier.GetIconName(), "Main");
        }

        engine.text = car.StockCar.Engine;

        UpdateRecord(record_1_8, car.GetRecord(Distance.DISTANCE_1_8));
        UpdateRecord(record_1_4, car.GetRecord(Distance.DISTANCE_1_4));
        UpdateRecord(record_1_2, car.GetRecord(Distance.DISTANCE_1_2));
        UpdateRecord(record_1, car.GetRecord(Distance.DISTANCE_1));

        // Current values come from the car with its active upgrades applied and are scaled against
        // settings.Cars.AttributesMax.
        var units = car.GetActiveUpgradesResult().Units();
        var maxUnits = settings.Cars.AttributesMax.Units();

        foreach (var param in parameters) {
            UpdateParam(param, units, maxUnits);
        }

        if (cprTxt != null) {
            cprTxt.FormatCpr(car.CarRank);
        }

        if (driveType != null) {
            var type = car.StockCar.Details.GearType;

            // 4WD is treated as AWD, so both use the same sprite and label.
            if (type == GearType.GEAR_4WD) {
                type = GearType.GEAR_AWD;
            }

            driveType.sprite = uiAssetManager.LoadSpriteFromAtlas(type.ToString(), "Main");

            if (driveTypeText != null) {
                var driveTypeString = type.ToString();
                // Keeps the last three characters of the enum name, e.g. GEAR_AWD is shown as
                // "AWD".
                driveTypeText.text = driveTypeString.Substring(driveTypeString.Length - 3);
            }
        }
    }

    public void UpdateInfo(Car car) {
        // Clearing playerCar stops the rename handler from acting on a car that is no longer
        // shown.
        playerCar = null;

        carNameText.gameObject.SetActive(true);
        carNameInput.gameObject.SetActive(false);
        carNameText.text = car.ShortModelName;

        carBrandImage.sprite = spriteManager.GetBrandSprite(car.BrandName);

        if (carBrandName != null) {
            carBrandName.text = car.BrandName;
        }

        if (carClassIcon != null) {
            carClassIcon.sprite = uiAssetManager.LoadSpriteFromAtlas(car.CarClassTier.GetIconName(), "Main");
        }

        engine.text = car.Engine;

        UpdateRecord(record_1_8, null);
        UpdateRecord(record_1_4, null);
        UpdateRecord(record_1_2, null);
        UpdateRecord(record_1, null);

        var units = car.Units();
        var maxUnits = settings.Cars.AttributesMax.Units();

        foreach (var param in parameters) {
            UpdateParam(param, units, maxUnits);
        }

        if (cprTxt != null) {
            cprTxt.FormatCpr(0);
        }

        LeagueLevelRating rating = LeagueLevelRating.Initial();
        carRank.text = rating.RankString;
        carRankIcon.sprite = uiAssetManager.LoadSpriteFromAtlas(rating.IconName, "Main");

        if (driveType != null) {
            var type = car.Details.GearType;

            if (type == GearType.GEAR_4WD) {
                type = GearType.GEAR_AWD;
            }

            driveType.sprite = uiAssetManager.LoadSpriteFromAtlas(type.ToString(), "Main");

            if (driveTypeText != null) {
                var driveTypeString = type.ToString();
                driveTypeText.text = driveTypeString.Substring(driveTypeString.Length - 3);
            }
        }
    }

    private void UpdateParam(Param p, IEnumerable<MeasurementUnit> units, IEnumerable<MeasurementUnit> maxUnits) {
        // First throws if no unit matches, so every attribute configured in parameters must appear
        // in both the car units and the maximum units.
        var unit = units.First(u => u.attribute == p.attribute);
        var maxUnit = maxUnits.First(u => u.attribute == p.attribute);

        p.value.text = unit + unit.Suffix;
        // The slider shows the car's metric as a fraction of the maximum for that attribute.
        p.slider.value = unit.metric / maxUnit.metric;
    }

    private void UpdateRecord(Text l, PlayerCarRecords r) {
        // A null record leaves the label empty; otherwise the server time is converted and shown
        // with three decimals, e.g. 9.5 becomes "9.500" followed by the localized seconds label.
        l.text = r != null ? (MathfUtils.FromServerValue(r.BestTime).ToString("#0.000") + " " + Localization.Get("labelSEC")) : string.Empty;
    }

    private void ChangeCurrentCarName(string input) {
        if (playerCar == null) {
            Debug.LogWarning("Player car input field active but no player car provided");
            return;
        }

        // An empty or unchanged name is not sent; the field is only reset to the current name.
        if (string.IsNullOrEmpty(input) || input.Equals(playerCar.VisualName)) {
            UpdatePlayerCarName();
            return;
        }

        // Names of 3 to 30 characters are accepted; a name of 2 or 31 characters restores the old
        // name and shows an alert.
        if (input.Length < 3 || input.Length > 30) {
            UpdatePlayerCarName();
            uiManager.Alert.Message("labelCarNameInvalidLength", "buttonLabelOk", true);
            return;
        }

        if (Regex.IsMatch(input, network_commonConstants.PATTERN_PLAYER_CAR_NAME, RegexOptions.Singleline)) {
            // The callback runs after the server call, and only then is the field refreshed from
            // the car and listeners notified.
            carPurchaseManager.ChangePlayerCarName(playerCar, input, () => {
                UpdatePlayerCarName();
                OnCarNameChanged.Fire();
            });
        } else {
            UpdatePlayerCarName();
            uiManager.Alert.Message("labelCarNameInvalidCharacters", "buttonLabelOk", true);
        }
    }

    /// <summary>
    /// Resets the input field to the car's stored name, dropping any rejected or pending text.
    /// </summary>
    private void UpdatePlayerCarName() {
        carNameInput.text = playerCar.VisualName;
    }

}
