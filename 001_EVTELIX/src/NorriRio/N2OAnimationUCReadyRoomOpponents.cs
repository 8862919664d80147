using System;
using UnityEngine;

namespace NorriRio
{
	/// <summary>
	/// The four rival slots of the underground ready room. PlayReplace sets up the next play: the
	/// replaced slots fade out (a beaten rival's with its beaten mark when the player won), the
	/// callback puts the new rivals in, and the slots fade in again. A play with nothing to
	/// replace finishes at once.
	/// </summary>
	public class N2OAnimationUCReadyRoomOpponents : N2OAnimationAbstract
	{
		[SerializeField]
		private UIWidget[] opponents;

		[SerializeField]
		private GameObject[] beatenMarks;

		private bool[] replaced;
		private Action onReplaced;
		private TweenAlpha tween;

		public void PlayReplace(bool[] replaced, bool playerWinner, Action onReplaced)
		{
			this.replaced = replaced;
			this.onReplaced = onReplaced;
			for (int i = 0; i < beatenMarks.Length; i++)
			{
				beatenMarks[i].SetActive(playerWinner && i < replaced.Length && replaced[i]);
			}
		}

		/// <summary>
		/// Every slot shown, as before a play.
		/// </summary>
		public void ResetToStart()
		{
			foreach (UIWidget opponent in opponents)
			{
				opponent.alpha = 1;
			}
		}

		protected override void DoPlay(bool forward = true)
		{
			Playing = true;
			if (replaced == null)
			{
				Finish();
				return;
			}
			bool[] slots = replaced;
			replaced = null;
			FadeReplaced(slots, 0, () =>
			{
				foreach (GameObject mark in beatenMarks)
				{
					mark.SetActive(false);
				}
				Action callback = onReplaced;
				onReplaced = null;
				callback.Fire();
				FadeReplaced(slots, 1, Finish);
			});
		}

		private void FadeReplaced(bool[] slots, float alpha, Action onDone)
		{
			tween = null;
			for (int i = 0; i < opponents.Length && i < slots.Length; i++)
			{
				if (slots[i])
				{
					tween = TweenAlpha.Begin(opponents[i].gameObject, 0.33f, alpha);
				}
			}
			if (tween == null)
			{
				onDone();
				return;
			}
			tween.SetOnFinished(() => onDone());
		}

		private void Finish()
		{
			Playing = false;
			InvokeOnFinished();
		}

		protected override void DoStop()
		{
			if (tween != null) tween.enabled = false;
			Playing = false;
		}
	}
}
