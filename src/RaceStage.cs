/*
 * Switches a race progress marker between three states: done, current or numbered. Each Set method
 * enables exactly its own icon and disables the others, and the selection highlight appears only
 * in the current state.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceStage : MonoBehaviour {

	[SerializeField] private GameObject iconDone;
	[SerializeField] private GameObject iconCurrent;
	[SerializeField] private GameObject selection;
	[SerializeField] private GameObject iconNumber;

	public void SetDone() {
		iconDone.SetActive(true);
		iconCurrent.SetActive(false);
		selection.SetActive(false);
		iconNumber.SetActive(false);
	}

	public void SetCurrent() {
		iconDone.SetActive(false);
		iconCurrent.SetActive(true);
		selection.SetActive(true);
		iconNumber.SetActive(false);
	}

	public void SetNumber() {
		iconDone.SetActive(false);
		iconCurrent.SetActive(false);
		selection.SetActive(false);
		iconNumber.SetActive(true);
	}

}
