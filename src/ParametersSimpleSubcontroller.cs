/*
 * Fills a three-row stat panel from one of two sources, chosen by Init. A null data model uses the
 * current car's active upgrade values for the category's attributes. Otherwise it uses the model's
 * Parameters, each with a result value and a direction arrow. Each present row is shown, named,
 * and given a bar width by mapping its value linearly within the stock car's min-max range for
 * that attribute. Missing rows are hidden, and AlignParameters then stacks whichever leading rows
 * remain visible around y 0.
 */
using System.Collections.Generic;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using static EVTELIX.Upgrades;

using UnityEngine;


/// <summary>
/// Same three-row layout as the advanced panel, but with a single bar and a direction arrow per
/// row, wired through separate fields.
/// </summary>
public class ParametersSimpleSubcontroller : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. Every fill method reads the current car and its stock car through it, so
    /// Init relies on Awake having run first.
    /// </summary>
    [Inject] Settings settings;

    /// <summary>
    /// Row fields are matched by number: index 0 of the attributes or Parameters goes to the
    /// parameter1 fields, index 1 to parameter2 and index 2 to parameter3.
    /// </summary>
    [SerializeField] UIWidget parameter1Widget;
    [SerializeField] UILabel parameter1NameLabel;
    [SerializeField] UIWidget parameter1BarWidget;
    [SerializeField] UISprite parameter1ArrowSprite;
    [SerializeField] UIWidget parameter2Widget;
    [SerializeField] UILabel parameter2NameLabel;
    [SerializeField] UIWidget parameter2BarWidget;
    [SerializeField] UISprite parameter2ArrowSprite;
    [SerializeField] UIWidget parameter3Widget;
    [SerializeField] UILabel parameter3NameLabel;
    [SerializeField] UIWidget parameter3BarWidget;
    [SerializeField] UISprite parameter3ArrowSprite;

    /// <summary>
    /// With these defaults, a value at or below mm[0] gives width 215, and one at or above mm[1]
    /// gives 696, a span of 481.
    /// </summary>
    [SerializeField] float minimumBarWidth = 215f;
    [SerializeField] float maximumBarWidth = 696f;


    void Awake()
    {
        DependencyInjector.Inject(this);
    }


    /// <summary>
    /// Every call sets the visibility of all three rows, so the component can be refilled with a
    /// shorter list without stale rows staying on screen.
    /// </summary>
    public void Init(UpgradeCategory category, UpgradeItemDataModel dataModel)
    {
        if (dataModel == null)
        {
            SetDefault(category);
        }
        else
        {
            SetFromDataModel(dataModel);
        }

        AlignParameters();
    }


    /// <summary>
    /// In default rows the bar shows the current car's active value and the arrow is hidden.
    /// </summary>
    void SetDefault(UpgradeCategory category)
    {
        // The category may have fewer than three attributes. Only indexes below Length are read,
        // and the rows past that are hidden.
        UpgradeAttribute[] attributes = Upgrade.GetAttributes(category);
        PlayerCar currentCar = settings.Profile.PlayerCars.CurrentCar;
        // The active result is fetched once and then queried per attribute.
        UpgradeResult upgradeResult = currentCar.GetActiveUpgradesResult();

        if (attributes.Length > 0)
        {
            parameter1Widget.SetVisibility(true);
            parameter1NameLabel.text = attributes[0].Localize();

            var mm = Upgrade.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, attributes[0]);
            // Example: mm {100, 300} and value 250 give 0.75, so the width is 215 + 481 * 0.75 =
            // 575.75, cast to 575.
            float value1 = Mathf.Clamp01((upgradeResult.GetValue(attributes[0]) - mm[0]) / (mm[1] - mm[0]));
            float barWidth1 = minimumBarWidth + ((maximumBarWidth - minimumBarWidth) * value1);
            // value1 is already within 0..1, so this clamp only guards the final width against the
            // configured limits.
            barWidth1 = Mathf.Clamp(barWidth1, minimumBarWidth, maximumBarWidth);
            // The int cast truncates rather than rounds. The bar's height is passed back
            // unchanged, so only the width moves.
            parameter1BarWidget.SetDimensions((int)barWidth1, parameter1BarWidget.height);

            // A default row has no change to show, so its arrow is hidden. This also clears an
            // arrow left visible by an earlier data-model fill.
            parameter1ArrowSprite.SetVisibility(false);
        }
        else
        {
            parameter1Widget.SetVisibility(false);
        }

        if (attributes.Length > 1)
        {
            parameter2Widget.SetVisibility(true);
            parameter2NameLabel.text = attributes[1].Localize();

            var mm = Upgrade.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, attributes[1]);
            float value2 = Mathf.Clamp01((upgradeResult.GetValue(attributes[1]) - mm[0]) / (mm[1] - mm[0]));
            float barWidth2 = minimumBarWidth + ((maximumBarWidth - minimumBarWidth) * value2);
            barWidth2 = Mathf.Clamp(barWidth2, minimumBarWidth, maximumBarWidth);
            parameter2BarWidget.SetDimensions((int)barWidth2, parameter2BarWidget.height);

            parameter2ArrowSprite.SetVisibility(false);
        }
        else
        {
            parameter2Widget.SetVisibility(false);
        }

        if (attributes.Length > 2)
        {
            parameter3Widget.SetVisibility(true);
            parameter3NameLabel.text = attributes[2].Localize();

            var mm = Upgrade.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, attributes[2]);
            float value3 = Mathf.Clamp01((upgradeResult.GetValue(attributes[2]) - mm[0]) / (mm[1] - mm[0]));
            float barWidth3 = minimumBarWidth + ((maximumBarWidth - minimumBarWidth) * value3);
            barWidth3 = Mathf.Clamp(barWidth3, minimumBarWidth, maximumBarWidth);
            parameter3BarWidget.SetDimensions((int)barWidth3, parameter3BarWidget.height);

            parameter3ArrowSprite.SetVisibility(false);
        }
        else
        {
            parameter3Widget.SetVisibility(false);
        }
    }


    /// <summary>
    /// The bar shows ResultValue. The arrow's direction comes from GetSign and its colour from
    /// GetPositiveness, independently, so a downward arrow can be green.
    /// </summary>
    void SetFromDataModel(UpgradeItemDataModel dataModel)
    {
        // Entries beyond the third are ignored. An empty list hides all three rows.
        List<EVTELIX.Upgrade.Parameter> parameters = dataModel.Parameters;

        if (parameters.Count > 0)
        {
            parameter1Widget.SetVisibility(true);

            var parameterData1 = parameters[0];
            parameter1NameLabel.text = parameterData1.Attribute.Localize();

            var mm = Upgrade.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, parameterData1.Attribute);
            // Only ResultValue drives the bar, and ActiveValue is not read here. Example: mm {0,
            // 100} and ResultValue 120 clamp to 1.0, giving the full 696 width.
            float value1 = Mathf.Clamp01((parameterData1.ResultValue - mm[0]) / (mm[1] - mm[0]));
            float barWidth1 = minimumBarWidth + ((maximumBarWidth - minimumBarWidth) * value1);
            barWidth1 = Mathf.Clamp(barWidth1, minimumBarWidth, maximumBarWidth);
            parameter1BarWidget.SetDimensions((int)barWidth1, parameter1BarWidget.height);

            parameter1ArrowSprite.SetVisibility(true);
            // The arrow is unflipped when GetSign is true and flipped vertically otherwise.
            parameter1ArrowSprite.flip = parameterData1.GetSign(true, false) ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Vertically;
            // Green means GetPositiveness returned true, and red otherwise, regardless of the flip
            // chosen above.
            parameter1ArrowSprite.color = parameterData1.GetPositiveness(true, false) ? Color.green : Color.red;
        }
        else
        {
            parameter1Widget.SetVisibility(false);
        }

        if (parameters.Count > 1)
        {
            parameter2Widget.SetVisibility(true);

            var parameterData2 = parameters[1];
            parameter2NameLabel.text = parameterData2.Attribute.Localize();

            var mm = Upgrade.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, parameterData2.Attribute);
            float value2 = Mathf.Clamp01((parameterData2.ResultValue - mm[0]) / (mm[1] - mm[0]));
            float barWidth2 = minimumBarWidth + ((maximumBarWidth - minimumBarWidth) * value2);
            barWidth2 = Mathf.Clamp(barWidth2, minimumBarWidth, maximumBarWidth);
            parameter2BarWidget.SetDimensions((int)barWidth2, parameter2BarWidget.height);

            parameter2ArrowSprite.SetVisibility(true);
            parameter2ArrowSprite.flip = parameterData2.GetSign(true, false) ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Vertically;
            parameter2ArrowSprite.color = parameterData2.GetPositiveness(true, false) ? Color.green : Color.red;
        }
        else
        {
            parameter2Widget.SetVisibility(false);
        }

        if (parameters.Count > 2)
        {
            parameter3Widget.SetVisibility(true);

            var parameterData3 = parameters[2];
            parameter3NameLabel.text = parameterData3.Attribute.Localize();

            var mm = Upgrade.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, parameterData3.Attribute);
            float value3 = Mathf.Clamp01((parameterData3.ResultValue - mm[0]) / (mm[1] - mm[0]));
            float barWidth3 = minimumBarWidth + ((maximumBarWidth - minimumBarWidth) * value3);
            barWidth3 = Mathf.Clamp(barWidth3, minimumBarWidth, maximumBarWidth);
            parameter3BarWidget.SetDimensions((int)barWidth3, parameter3BarWidget.height);

            parameter3ArrowSprite.SetVisibility(true);
            parameter3ArrowSprite.flip = parameterData3.GetSign(true, false) ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Vertically;
            parameter3ArrowSprite.color = parameterData3.GetPositiveness(true, false) ? Color.green : Color.red;
        }
        else
        {
            parameter3Widget.SetVisibility(false);
        }
    }


    /// <summary>
    /// Reads the visibility set in Init, so it must run after the rows are shown or hidden.
    /// Assigning whole vectors also resets x and z to 0.
    /// </summary>
    void AlignParameters()
    {
        // Rows are only hidden from the end, so a visible third row means all three are visible,
        // and a visible second row means exactly two.
        if (parameter3Widget.GetVisibility())
        {
            // Three rows sit 50 apart, centred on y 0.
            parameter1Widget.transform.localPosition = new Vector3(0, 50, 0);
            parameter2Widget.transform.localPosition = new Vector3(0, 0, 0);
            parameter3Widget.transform.localPosition = new Vector3(0, -50, 0);
        }
        else if (parameter2Widget.GetVisibility())
        {
            // Two rows straddle y 0 at ±25, and the third row's position is left as it was.
            parameter1Widget.transform.localPosition = new Vector3(0, 25, 0);
            parameter2Widget.transform.localPosition = new Vector3(0, -25, 0);
        }
        else
        {
            // Row 1 is centred even when it is hidden because the list was empty.
            parameter1Widget.transform.localPosition = Vector3.zero;
        }
    }
}
