/*
 * Shows drift scoring on the HUD: the running score with its combo multiplier, a proximity
 * multiplier, an extra bonus and the total. Callers push values through the Set methods. The combo
 * multiplier is only stored, and it is displayed on the next SetScore. Each score update sets a
 * hide deadline four seconds ahead, and Update hides the score, combo and bonus once that deadline
 * passes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class DriftHudScore : MonoBehaviour
{
    [SerializeField] private Text totalScoreText;
    [SerializeField] private Text scoreText;
    [SerializeField] private Text comboMultiplierText;
    [SerializeField] private Text proximityMultiplierText;

    [SerializeField] private Text extraBonusNameText;
    [SerializeField] private Text extraBonusText;

    private double lastScore;
    private float hideTime;

    private double comboMultiplier;
    

    void Start()
    {
        scoreText.gameObject.SetActive(false);
        comboMultiplierText.transform.parent.gameObject.SetActive(false);
        proximityMultiplierText.transform.parent.gameObject.SetActive(false);
        extraBonusText.gameObject.SetActive(false);
        totalScoreText.text = "0";
    }

    public void SetScore(double score)
    {
        // Rejects scores of 20 or less. NaN is also rejected, because every comparison with NaN is
        // false.
        if (!(score > 20))
            return;

        // If the score is lower than the previous one, the display is reset first.
        if (lastScore > score)
            ResetScore();

        lastScore = score;
        hideTime = Time.time + 4;
        scoreText.gameObject.SetActive(true);
        // The cast to int happens first, then the value is rounded down to tens, so 1234.7 shows
        // as 1230.
        scoreText.text = ((int)score / 10 * 10).ToString("0");
        // The combo multiplier is shown as at least 1.0, with one decimal place.
        string cs = Math.Max(comboMultiplier, 1).ToString("0.0");
        if (comboMultiplierText.text != cs)
            comboMultiplierText.text = cs;
        // The combo panel follows the score text, which is always active at this point.
        comboMultiplierText.transform.parent.gameObject.SetActive(scoreText.gameObject.activeSelf);
    }

    public void ResetScore()
    {
        // Nothing is hidden immediately except the bonus; Update hides the score four seconds
        // later.
        hideTime = Time.time + 4;
        scoreText.text = "0";
        extraBonusText.gameObject.SetActive(false);
    }

    public void SetComboMultiplier(double value)
    {
        comboMultiplier = value;
    }

    public void SetProximityMultiplier(float value)
    {
        // A multiplier of 1 or less hides the proximity panel.
        if (value > 1f)
        {
            string ps = value.ToString("0.0");
            if (proximityMultiplierText.text != ps)
                proximityMultiplierText.text = ps;
            proximityMultiplierText.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            proximityMultiplierText.transform.parent.gameObject.SetActive(false);
        }
    }

    public void SetBonusScore(float bonusScore)
    {
        // The bonus name is cleared, and only the amount is shown, rounded to whole points.
        extraBonusNameText.text = string.Empty;
        extraBonusText.text = bonusScore.ToString("0");
        extraBonusText.gameObject.SetActive(true);
    }

    public void SetTotalScore(double totalScore)
    {
        totalScoreText.text = totalScore.ToString("0");
    }

    void Update()
    {
        // The proximity panel is not hidden here; only SetProximityMultiplier changes it.
        if (Time.time > hideTime)
        {
            scoreText.gameObject.SetActive(false);
            comboMultiplierText.transform.parent.gameObject.SetActive(false);
            extraBonusText.gameObject.SetActive(false);
        }
    }
}
