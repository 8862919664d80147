using System;
using UnityEngine;

namespace NorriRio
{
	/// <summary>
	/// The attempt marks of the underground ready room: ResetAttempts shows the count of the last
	/// visit, and playing fades the marks to the current count (spent attempts out, regained ones
	/// in). Played backward, it fades them back to the last visit's count.
	/// </summary>
	public class N2OAnimationUCReadyRoomAttempts : N2OAnimationAbstract
	{
		/// <summary>
		/// One mark per attempt, in order.
		/// </summary>
		[SerializeField]
		private UIWidget[] attempts;

		[NonSerialized]
		public int attemptsCount;

		[NonSerialized]
		public int previousAttemptsCount;

		private TweenAlpha tween;

		public void ResetAttempts()
		{
			for (int i = 0; i < attempts.Length; i++)
			{
				attempts[i].alpha = i < previousAttemptsCount ? 1 : 0;
			}
		}

		protected override void DoPlay(bool forward = true)
		{
			Playing = true;
			int count = forward ? attemptsCount : previousAttemptsCount;
			tween = null;
			for (int i = 0; i < attempts.Length; i++)
			{
				float alpha = i < count ? 1 : 0;
				if (attempts[i].alpha != alpha)
				{
					tween = TweenAlpha.Begin(attempts[i].gameObject, 0.33f, alpha);
				}
			}
			if (tween == null)
			{
				Playing = false;
				InvokeOnFinished();
				return;
			}
			tween.SetOnFinished(() =>
			{
				Playing = false;
				InvokeOnFinished();
			});
		}

		protected override void DoStop()
		{
			if (tween != null) tween.enabled = false;
			Playing = false;
		}
	}
}
