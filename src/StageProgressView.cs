using UnityEngine;

/// <summary>
/// The stage line of a map briefing: its text ("Stage 3/10") and one mark per race of the set,
/// filled for the races done.
/// </summary>
public class StageProgressView : MonoBehaviour
{
	[SerializeField]
	private UILabel stageLabel;

	[SerializeField]
	private UISprite[] raceMarks;

	[SerializeField]
	private UISprite[] doneMarks;

	public void Init(string stageText, int totalStages, int currentRace)
	{
		stageLabel.text = stageText;
		for (int i = 0; i < raceMarks.Length; i++)
			raceMarks[i].gameObject.SetActive(i < totalStages);
		for (int i = 0; i < doneMarks.Length; i++)
			doneMarks[i].gameObject.SetActive(i < totalStages && i < currentRace);
	}
}
