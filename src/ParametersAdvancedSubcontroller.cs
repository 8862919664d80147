/*
 * Fills up to three parameter rows of an upgrade panel. Each row has a name, a value label and
 * three overlapping bars (normal, red, green), sized against the stock car's min/max range for
 * that attribute. Init shows either the current car's values for the category or the per-parameter
 * data from a data model, then spaces the visible rows vertically. InitRemove fills the rows from
 * the affections of removing a unit. Every fill path hides rows past the available data, so the
 * parameters array needs at least three entries. Settings is injected in Awake, which must run
 * before any fill method reads the current car.
 */
using System.Collections.Generic;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using static EVTELIX.Upgrades;

using UnityEngine;

using GlobalUpgradeManager = EVTELIX.Upgrade;


public class ParametersAdvancedSubcontroller : MonoBehaviour
{
    [Inject] Settings settings;

    [SerializeField] ParameterAdvancedConfig[] parameters;
    /// <summary>
    /// Bar widths in pixels. A value at the bottom of the range still draws minimumBarWidth, and
    /// both bounds also limit where AlignValueLabel may put the value label.
    /// </summary>
    [SerializeField] float minimumBarWidth = 178;
    [SerializeField] float maximumBarWidth = 746;


    void Awake()
    {
        DependencyInjector.Inject(this);
    }


    /// <summary>
    /// A null data model shows the current car's own values with no difference. AlignParameters
    /// runs last because it reads which rows the fill step left active.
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
    /// Unlike Init, this does not call AlignParameters, so rows keep the vertical positions they
    /// already had.
    /// </summary>
    public void InitRemove(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit)
    {
        int value;
        var affections = GlobalUpgradeManager.GetAffections(playerCar, category, unit, null, out value, false);
        for (var i = 0; i < 3; i++)
        {
            if (affections.Count > i)
            {
                SetFromDataModel(parameters[i], affections[i]);
            }
            else
            {
                parameters[i].ContainerWidget.gameObject.SetActive(false);
            }
        }
    }


    void SetDefault(UpgradeCategory category)
    {
        // GetValue on the car's combined active upgrade result gives the value the current car has
        // now for each attribute.
        UpgradeAttribute[] attributes = GlobalUpgradeManager.GetAttributes(category);
        PlayerCar currentCar = settings.Profile.PlayerCars.CurrentCar;
        UpgradeResult upgradeResult = currentCar.GetActiveUpgradesResult();

        for (var i = 0; i < 3; i++)
        {
            if (attributes.Length > i)
            {
                SetDefault(parameters[i], attributes[i], upgradeResult.GetValue(attributes[i]));
            }
            else
            {
                parameters[i].ContainerWidget.gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Passing 0 shrinks the red and green bars toward minimumBarWidth, to exactly that width when
    /// the range minimum is 0 or more. The label is the converted value passed through the
    /// attribute's formatter, followed by its suffix.
    /// </summary>
    void SetDefault(ParameterAdvancedConfig parameterView, UpgradeAttribute attribute, float value)
    {
        parameterView.ContainerWidget.gameObject.SetActive(true);
        parameterView.NameLabel.text = attribute.Localize();

        var mm = GlobalUpgradeManager.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, attribute);
        SetBarWidth(parameterView.BarNormalWidget, value, mm);
        SetBarWidth(parameterView.BarRedWidget, 0f, mm);
        SetBarWidth(parameterView.BarGreenWidget, 0f, mm);

        parameterView.DiffBackgroundWidget.SetVisibility(false);


        var format = GlobalUpgradeManager.GetAttributeFormatter(attribute);
        parameterView.CurrentValueLabel.text = format(GlobalUpgradeManager.Convert(attribute, value)) + GlobalUpgradeManager.GetAttributeSuffix(attribute);
        AlignValueLabel(parameterView.CurrentValueLabel, parameterView.BarNormalWidget);
    }


    void SetFromDataModel(UpgradeItemDataModel dataModel)
    {
        List<GlobalUpgradeManager.Parameter> parameters = dataModel.Parameters;
        for (var i = 0; i < 3; i++)
        {
            if (parameters.Count > i)
            {
                SetFromDataModel(this.parameters[i], parameters[i]);
            }
            else
            {
                this.parameters[i].ContainerWidget.gameObject.SetActive(false);
            }
        }
    }


    void SetFromDataModel(ParameterAdvancedConfig parameterView, GlobalUpgradeManager.Parameter parameterData)
    {
        parameterView.ContainerWidget.gameObject.SetActive(true);
        parameterView.NameLabel.text = parameterData.Attribute.Localize();

        var mm = GlobalUpgradeManager.GetMaxMinAttributeValues(settings.Profile.PlayerCars.CurrentCar.StockCar, parameterData.Attribute);
        // With no difference the row looks like a default row: the diff background is hidden and
        // reset to white, and only the normal bar carries a value.
        if (parameterData.IsZero(true, false))
        {
            parameterView.DiffBackgroundWidget.color = Color.white;
            parameterView.DiffBackgroundWidget.SetVisibility(false);

            SetBarWidth(parameterView.BarNormalWidget, parameterData.ActiveValue, mm);
            SetBarWidth(parameterView.BarRedWidget, 0f, mm);
            SetBarWidth(parameterView.BarGreenWidget, 0f, mm);

            parameterView.CurrentValueLabel.text = parameterData.ResultValueText;
            AlignValueLabel(parameterView.CurrentValueLabel, parameterView.BarNormalWidget);
        }
        else
        {
            // For a positive difference, the normal bar shows the active value and the coloured
            // bar is sized to the result value. The bar is green when GetPositiveness reports an
            // improvement and red otherwise, and the value label follows the coloured bar.
            if (parameterData.ActiveDifference > 0f)
            {
                parameterView.DiffBackgroundWidget.SetVisibility(true);

                SetBarWidth(parameterView.BarNormalWidget, parameterData.ActiveValue, mm);
                parameterView.DiffValueLabel.text = parameterData.ActiveDifferenceText;
                parameterView.CurrentValueLabel.text = parameterData.ResultValueText;

                if (parameterData.GetPositiveness(true, false))
                {
                    SetBarWidth(parameterView.BarRedWidget, 0f, mm);
                    SetBarWidth(parameterView.BarGreenWidget, parameterData.ResultValue, mm);

                    // Dark green for improvements; the red branches use the matching dark red.
                    parameterView.DiffBackgroundWidget.color = new Color(21 / 255.0f, 128 / 255.0f, 0 / 255.0f);
                    AlignValueLabel(parameterView.CurrentValueLabel, parameterView.BarGreenWidget);
                }
                else
                {
                    SetBarWidth(parameterView.BarRedWidget, parameterData.ResultValue, mm);
                    SetBarWidth(parameterView.BarGreenWidget, 0f, mm);

                    parameterView.DiffBackgroundWidget.color = new Color(128 / 255.0f, 21 / 255.0f, 21 / 255.0f);
                    AlignValueLabel(parameterView.CurrentValueLabel, parameterView.BarRedWidget);
                }
            }
            else
            {
                // For a zero or negative difference the roles swap: the normal bar takes the
                // result value and the coloured bar the active value. The label stays aligned to
                // the normal bar.
                parameterView.DiffBackgroundWidget.SetVisibility(true);

                SetBarWidth(parameterView.BarNormalWidget, parameterData.ResultValue, mm);
                parameterView.DiffValueLabel.text = parameterData.ActiveDifferenceText;
                parameterView.CurrentValueLabel.text = parameterData.ResultValueText;
                AlignValueLabel(parameterView.CurrentValueLabel, parameterView.BarNormalWidget);

                if (parameterData.GetPositiveness(true, false))
                {
                    SetBarWidth(parameterView.BarRedWidget, 0f, mm);
                    SetBarWidth(parameterView.BarGreenWidget, parameterData.ActiveValue, mm);
                    parameterView.DiffBackgroundWidget.color = new Color(21 / 255.0f, 128 / 255.0f, 0 / 255.0f);
                }
                else
                {
                    SetBarWidth(parameterView.BarRedWidget, parameterData.ActiveValue, mm);
                    SetBarWidth(parameterView.BarGreenWidget, 0f, mm);
                    parameterView.DiffBackgroundWidget.color = new Color(128 / 255.0f, 21 / 255.0f, 21 / 255.0f);
                }
            }
        }
    }


    /// <summary>
    /// mm holds the range as [min, max]. The value is clamped into the range, normalised to 0..1,
    /// then mapped from minimumBarWidth upward by MathfUtils.Delta of the two widths. For example,
    /// 250 in [100, 300] normalises to 0.75. The final clamp keeps the width within the bounds, and
    /// the int cast truncates it.
    /// </summary>
    void SetBarWidth(UIWidget barWidget, float value, float[] mm)
    {
        float barWidthNormalized = Mathf.Clamp01(
                (Mathf.Clamp(value, mm[0], mm[1]) - mm[0]) /
                (mm[1] - mm[0])
        );
        float barWidth = minimumBarWidth + (barWidthNormalized * MathfUtils.Delta(maximumBarWidth, minimumBarWidth));
        barWidth = Mathf.Clamp(barWidth, minimumBarWidth, maximumBarWidth);
        barWidget.SetDimensions((int)barWidth, barWidget.height);
    }


    /// <summary>
    /// Treats the label's x as its centre and puts it at the bar's right end. It is clamped so the
    /// label stays 10 units inside the minimum and maximum bar extents. Example: bar at x 0, width
    /// 178, label width 100 gives end 178, bounds 238 and 686, so the label sits at 238.
    /// </summary>
    void AlignValueLabel(UILabel valueLabel, UIWidget barWidget)
    {
        float min = barWidget.transform.localPosition.x;
        float max = min + barWidget.width;
        float min2 = min + minimumBarWidth + valueLabel.width / 2f + 10f;
        float max2 = min + maximumBarWidth - valueLabel.width / 2f - 10f;
        max = Mathf.Clamp(max, min2, max2);
        valueLabel.transform.SetLocalXPos(max);
    }


    /// <summary>
    /// The fill loops deactivate rows from the end, so the active rows always form a prefix.
    /// Checking the last row first therefore tells the count: rows 50 apart, centred on 0.
    /// </summary>
    void AlignParameters()
    {
        if (this.parameters[2].ContainerWidget.gameObject.activeSelf)
        {
            this.parameters[0].ContainerWidget.transform.SetLocalYPos(50f);
            this.parameters[1].ContainerWidget.transform.SetLocalYPos(0f);
            this.parameters[2].ContainerWidget.transform.SetLocalYPos(-50f);
        }
        else if (this.parameters[1].ContainerWidget.gameObject.activeSelf)
        {
            this.parameters[0].ContainerWidget.transform.SetLocalYPos(25f);
            this.parameters[1].ContainerWidget.transform.SetLocalYPos(-25f);
        }
        else
        {
            this.parameters[0].ContainerWidget.transform.SetLocalYPos(0f);
        }
    }
}


/// <summary>
/// Widgets of one row, assigned in the inspector; the three bars are resized independently within
/// the row.
/// </summary>
[System.Serializable]
public class ParameterAdvancedConfig
{
    public UIWidget ContainerWidget;
    public UILabel NameLabel;
    public UIWidget BarNormalWidget;
    public UIWidget BarRedWidget;
    public UIWidget BarGreenWidget;
    public UIWidget DiffBackgroundWidget;
    public UILabel DiffValueLabel;
    public UILabel CurrentValueLabel;
}
