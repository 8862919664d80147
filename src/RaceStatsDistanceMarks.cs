/*
 * Places distance marks along a horizontal race-stats bar. Each mark's local X is its share of the
 * race length times maxXPos, so the full race distance maps to maxXPos. SetDistanceMarks first
 * hides every mark. It then re-enables the 60 ft mark if the race is long enough, plus the mark
 * set that the race distance selects. A distance with no case of its own shows at most the 60 ft
 * mark.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class RaceStatsDistanceMarks : MonoBehaviour
{
    /// <summary>
    /// One transform per mark. Each one is only toggled active and moved along local X.
    /// </summary>
    [SerializeField] Transform distance1MarkTransform;
    [SerializeField] Transform distance12MarkTransform;
    [SerializeField] Transform distance14MarkTransform;
    [SerializeField] Transform distance18MarkTransform;
    [SerializeField] Transform distance60FTMarkTransform;
    [SerializeField] Transform distance165FTMarkTransform;
    [SerializeField] Transform distance330FTMarkTransform;
    [SerializeField] Transform distance1000FTMarkTransform;

    /// <summary>
    /// Local X of the race finish. Every mark is placed at maxXPos * markMeters / raceMeters.
    /// </summary>
    [SerializeField] float maxXPos;

    public void SetDistanceMarks(Distance distance)
    {
        // Hiding all marks first stops marks from an earlier call from lingering when this
        // distance uses a different set.
        distance1MarkTransform.gameObject.SetActive(false);
        distance12MarkTransform.gameObject.SetActive(false);
        distance14MarkTransform.gameObject.SetActive(false);
        distance18MarkTransform.gameObject.SetActive(false);
        distance60FTMarkTransform.gameObject.SetActive(false);
        distance165FTMarkTransform.gameObject.SetActive(false);
        distance330FTMarkTransform.gameObject.SetActive(false);
        distance1000FTMarkTransform.gameObject.SetActive(false);

        // The 60 ft mark is handled outside the switch, so it applies to every distance, including
        // the default case.
        Show60FT(distance.Meters());

        // Distances without a case here get no further marks beyond the 60 ft one.
        switch (distance)
        {
            case Distance.DISTANCE_1:
                Set1MileDistances(distance.Meters());
                break;
            case Distance.DISTANCE_1_2:
                Set12MileDistances(distance.Meters());
                break;
            case Distance.DISTANCE_1_4:
                Set14MileDistances(distance.Meters());
                break;
            case Distance.DISTANCE_1_8:
                Set18MileDistances(distance.Meters());
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// One-mile race: marks at 1/8, 1/4 and 1/2 mile and at the finish. The 1 mile mark lands
    /// exactly at maxXPos because its ratio is 1.
    /// </summary>
    void Set1MileDistances(float dist)
    {
        float xPos = maxXPos * (Distance.DISTANCE_1_8.Meters() / dist);
        distance18MarkTransform.gameObject.SetActive(true);
        distance18MarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_4.Meters() / dist);
        distance14MarkTransform.gameObject.SetActive(true);
        distance14MarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_2.Meters() / dist);
        distance12MarkTransform.gameObject.SetActive(true);
        distance12MarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1.Meters() / dist);
        distance1MarkTransform.gameObject.SetActive(true);
        distance1MarkTransform.SetLocalXPos(xPos);
    }

    /// <summary>
    /// Half-mile race: marks at 330 ft, 1/8 mile, 1000 ft and 1/4 mile. The 1/2 mark equals the
    /// race length, so it sits at maxXPos.
    /// </summary>
    void Set12MileDistances(float dist)
    {
        float xPos = maxXPos * (Distance.DISTANCE_330FT.Meters() / dist);
        distance330FTMarkTransform.gameObject.SetActive(true);
        distance330FTMarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_8.Meters() / dist);
        distance18MarkTransform.gameObject.SetActive(true);
        distance18MarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1000FT.Meters() / dist);
        distance1000FTMarkTransform.gameObject.SetActive(true);
        distance1000FTMarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_4.Meters() / dist);
        distance14MarkTransform.gameObject.SetActive(true);
        distance14MarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_2.Meters() / dist);
        distance12MarkTransform.gameObject.SetActive(true);
        distance12MarkTransform.SetLocalXPos(xPos);
    }

    /// <summary>
    /// Quarter-mile race: marks at 165 ft, 330 ft, 1/8 mile and 1000 ft, with the 1/4 mark at
    /// maxXPos.
    /// </summary>
    void Set14MileDistances(float dist)
    {
        float xPos = maxXPos * (Distance.DISTANCE_165FT.Meters() / dist);
        distance165FTMarkTransform.gameObject.SetActive(true);
        distance165FTMarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_330FT.Meters() / dist);
        distance330FTMarkTransform.gameObject.SetActive(true);
        distance330FTMarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_8.Meters() / dist);
        distance18MarkTransform.gameObject.SetActive(true);
        distance18MarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1000FT.Meters() / dist);
        distance1000FTMarkTransform.gameObject.SetActive(true);
        distance1000FTMarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_4.Meters() / dist);
        distance14MarkTransform.gameObject.SetActive(true);
        distance14MarkTransform.SetLocalXPos(xPos);
    }

    /// <summary>
    /// Eighth-mile race: marks at 165 ft and 330 ft, with the 1/8 mark at maxXPos.
    /// </summary>
    void Set18MileDistances(float dist)
    {
        float xPos = maxXPos * (Distance.DISTANCE_165FT.Meters() / dist);
        distance165FTMarkTransform.gameObject.SetActive(true);
        distance165FTMarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_330FT.Meters() / dist);
        distance330FTMarkTransform.gameObject.SetActive(true);
        distance330FTMarkTransform.SetLocalXPos(xPos);

        xPos = maxXPos * (Distance.DISTANCE_1_8.Meters() / dist);
        distance18MarkTransform.gameObject.SetActive(true);
        distance18MarkTransform.SetLocalXPos(xPos);
    }

    /// <summary>
    /// Skips the mark for races shorter than 60 ft, where the ratio would exceed 1 and place it
    /// past maxXPos. A race four times 60 ft long puts the mark at maxXPos * 0.25.
    /// </summary>
    void Show60FT(float dist)
    {
        var val60 = Distance.DISTANCE_60FT.Meters();

        if (dist < val60)
        {
            return;
        }

        float xPos = maxXPos * (val60 / dist);
        distance60FTMarkTransform.gameObject.SetActive(true);
        distance60FTMarkTransform.SetLocalXPos(xPos);
    }

}
