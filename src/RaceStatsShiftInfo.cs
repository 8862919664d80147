/*
 * Shows one gear shift's stats on a race graph: an anchor placed along the bar, optional time,
 * speed and RPM labels, a grade text and color, and a nitro-duration bar. Init fills all of this
 * from a SwitchData, or hides it when given null. SetNumberAndXPos separately moves the info block
 * and staggers its connector line by the shift's number.
 */
using UnityEngine;

public class RaceStatsShiftInfo : MonoBehaviour
{
    /// <summary>
    /// Grade colors given as 0-255 RGB, divided into Unity's 0-1 range. Grey is used for N/A.
    /// </summary>
    private static readonly Color COLOR_NA = new Color( 100f / 255, 100f / 255, 100f / 255);
    private static readonly Color COLOR_BAD = new Color( 179f / 255, 19f / 255, 19f / 255);
    private static readonly Color COLOR_GOOD = new Color( 216f / 255, 165f / 255, 1f / 255 );
    private static readonly Color COLOR_PERFECT = new Color( 64f / 255, 201f / 255, 21f / 255 );

    [SerializeField] Transform anchorTransform;
    [SerializeField] UIWidget[] colorWidgets;

    [SerializeField] UILabel timeLabel;
    [SerializeField] UILabel speedLabel;
    [SerializeField] UILabel rpmLabel;
    [SerializeField] UILabel gradeLabel;

    [SerializeField] UIWidget nitroDurationWidget;

    [SerializeField] UIRect infoLineRect;
    [SerializeField] UIRect anchorLineRect;

    public void Init(SwitchData switchData, float maxAnchorXPos = 0)
    { 
        // A null switch hides both the anchor and this object, and returns before any label is
        // touched.
        if(switchData == null)
        {
            anchorTransform.gameObject.SetActive(false);
            gameObject.SetActive(false);
            return;
        }

        anchorTransform.gameObject.SetActive(true);
        gameObject.SetActive(true);

        // RelativePosition scales the bar length. For example, 0.5 with a max of 400 puts the
        // anchor at 200.
        float xPos = maxAnchorXPos * switchData.RelativePosition;
        anchorTransform.SetLocalXPos(xPos);

        if(timeLabel != null)
        {
            timeLabel.text = LocalizationExtensions.ToLocalizedSec(switchData.Time);
        }
     
        if(speedLabel != null)
        {
            speedLabel.text = LocalizationExtensions.ToLocalizedSpeed(switchData.Speed, 1);
        }

        if(rpmLabel != null)
        {
            rpmLabel.text = LocalizationExtensions.ToLocalizedRPM(switchData.Rpm);
        }

        SetGrade(switchData.Grade);

        if(nitroDurationWidget != null)
        {
            // Width is 2 plus the scaled length, so a zero-length nitro still shows 2 units. For
            // example, a max of 400 and 0.1 give 42.
            int width = 2 + (int)(maxAnchorXPos * switchData.LengthPercents);
            nitroDurationWidget.SetDimensions(width, nitroDurationWidget.height);
        }
    
    }

    private void SetGrade(EVTELIX.Network.Thrift.Model.Grade grade)
    {
        // N/A color and text are applied first, so any grade not matched below stays grey with N/A
        // text.
        SetColors(COLOR_NA);
        if(gradeLabel != null)
        {
            gradeLabel.text = "labelNA".Localize();
        }

        switch(grade)
        {
            case EVTELIX.Network.Thrift.Model.Grade.OVERREV:
                SetColors(COLOR_BAD);
                if(gradeLabel != null)
                {
                    gradeLabel.text = "labelOverRevStat".Localize();
                }
                break;
            case EVTELIX.Network.Thrift.Model.Grade.GOOD:
                SetColors(COLOR_GOOD);
                if(gradeLabel != null)
                {
                    gradeLabel.text = "labelGood".Localize();
                }
                break;
            case EVTELIX.Network.Thrift.Model.Grade.PERFECT:
                SetColors(COLOR_PERFECT);
                if(gradeLabel != null)
                {
                    gradeLabel.text = "labelPerfect".Localize(); 
                }
                break;
        }
    }

    private void SetColors(Color color)
    {
        // Each widget in colorWidgets gets the same color.
        foreach(UIWidget widget in colorWidgets)
        {
            widget.color = color;
        }
    }
    
    public void SetNumberAndXPos(int number, int total,float xPos)
    {
        transform.SetLocalXPos(xPos);
        // The step per number shrinks as the total grows: 6 for up to 5 shifts, 5 for 6 or 7, and
        // 4 beyond that. For example, number 3 of 6 gives 15.
        int offset = total <= 5 ? 6 * number : total <= 7 ? 5 * number : 4 * number;

        // A negative number keeps the line's top fixed against the bottom edge (relative 0) and
        // moves its bottom by the offset. Otherwise the bottom is fixed to the top edge (relative
        // 1) and the top moves. ResetAnchors then reapplies both rects.
        if(number < 0)
        {            
            infoLineRect.topAnchor.Set(0f, 2f);
            infoLineRect.bottomAnchor.Set(0f, -4 + offset);
        }
        else
        {
            infoLineRect.topAnchor.Set(1f, 4 + offset);
            infoLineRect.bottomAnchor.Set(1f, -2f);
        }

        infoLineRect.ResetAnchors();
        anchorLineRect.ResetAnchors();
    }


}
