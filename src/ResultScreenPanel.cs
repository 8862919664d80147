/*
 * Coroutine that animates one side's rank on the result screen, either the player's or the
 * opponent's, chosen by isOpponent. Driver battles hide the rank entirely. Otherwise it waits,
 * shows the old rating, counts up or down to the new one and, if the rank icon changed, swaps the
 * icon with its own animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EVTELIX;
using UnityEngine;

public class ResultScreenPanel : MonoBehaviour
{
    [SerializeField] private bool isOpponent = false;

    //Rank
    [SerializeField] private UILabel rankLabel;
    [SerializeField] private UISprite rankIcon;
    [SerializeField] private UIAnimation rankShowAnim;
    [SerializeField] private UIAnimation rankUpAnim;
    [SerializeField] private UIAnimation rankDownAnim;
    [SerializeField] private UIAnimation rankIconHideAnim;
    [SerializeField] private UIAnimation rankIconUpAnim;
    [SerializeField] private UIAnimation rankIconDownAnim;
    [SerializeField] private float rankCountDelay = 2.0f;
    [SerializeField] private float rankCountDuration = 2.0f;

    private IEnumerator Start()
    {
        rankShowAnim.SampleStart();

        var rs = FindObjectOfType<VMResultScreen>();
        // In a driver battle the rank widgets are hidden and the coroutine ends with no waits.
        if (rs.gameEvent.Type == EVTELIX.Network.Thrift.Model.EventType.DRIVERS_BATTLE)
        {
            rankLabel.gameObject.SetActive(false);
            rankIcon.gameObject.SetActive(false);
        }
        else
        {
            yield return new WaitForSeconds(1.0f);

            rankShowAnim.Play();

            var stats = isOpponent ? rs.opponentStatistics : rs.playerStatistics;

            // Animates only when a previous rating exists and differs. For example, 120 to 135
            // shows 120, waits rankCountDelay, plays rankUpAnim and counts the label up to 135.
            if (stats.PreviousRating != null && stats.PreviousRating.Rating != stats.Rating.Rating)
            {
                rankLabel.text = stats.PreviousRating.Rating.ToString();
                rankIcon.spriteName = stats.PreviousRating.IconName;

                yield return new WaitForSeconds(rankCountDelay);

                (stats.PreviousRating.Rating < stats.Rating.Rating ? rankUpAnim : rankDownAnim).Play();

                TweenLabelScaleAndDigits.Begin(
                    rankLabel, rankCountDuration,
                    0.1f, 1.0f, 1.0f, stats.PreviousRating.Rating, stats.Rating.Rating);

                if (stats.PreviousRating.IconName != stats.Rating.IconName)
                {
                    // Waiting the full count duration lets the digit tween finish before the icon
                    // hides and swaps. With the defaults, the swap starts about 5 seconds after
                    // Start.
                    yield return new WaitForSeconds(rankCountDuration);

                    yield return StartCoroutine(rankIconHideAnim.PlayWait());

                    rankIcon.spriteName = stats.Rating.IconName;
                    (stats.PreviousRating.Rating < stats.Rating.Rating ? rankIconUpAnim : rankIconDownAnim).Play();
                }
            }
            else
            {
                rankLabel.text = stats.Rating.Rating.ToString();
                rankIcon.spriteName = stats.Rating.IconName;
            }
        }
    }
}
