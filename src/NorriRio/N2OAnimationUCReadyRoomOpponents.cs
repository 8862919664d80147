using System;
using UnityEngine;

namespace NorriRio
{
	/// <summary>
	/// The underground ready room's four rival slots. On a return visit the slots first show the
	/// rivals of the last visit; played, the slots whose rival changed are swapped for the new ones
	/// (onReplaced fills them).
	/// </summary>
	public class N2OAnimationUCReadyRoomOpponents : N2OAnimationAbstract
	{
		[SerializeField]
		private GameObject[] opponentSlots;

		[SerializeField]
		private GameObject playerWinnerGO;

		private bool[] replaced;
		private Action onReplaced;

		/// <summary>
		/// The next play swaps these slots; playerWinner marks that the player beat the rival that
		/// went.
		/// </summary>
		public void PlayReplace(bool[] replacedOpponents, bool playerWinner, Action onReplaced)
		{
			replaced = replacedOpponents;
			this.onReplaced = onReplaced;
			playerWinnerGO.SetActive(playerWinner);
		}

		/// <summary>
		/// Every slot shown, as before any swap.
		/// </summary>
		public void ResetToStart()
		{
			foreach (GameObject slot in opponentSlots)
			{
				slot.SetActive(true);
			}
		}

		protected override void DoPlay(bool forward = true)
		{
			Action fill = onReplaced;
			onReplaced = null;
			if (fill != null)
			{
				fill();
			}
			for (int i = 0; i < opponentSlots.Length; i++)
			{
				opponentSlots[i].SetActive(true);
			}
			replaced = null;
			playerWinnerGO.SetActive(false);
			InvokeOnFinished();
		}

		protected override void DoStop()
		{
			onReplaced = null;
			replaced = null;
		}
	}
}
