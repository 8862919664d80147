using UnityEngine;

namespace NorriRio
{
	/// <summary>
	/// The underground ready room's tries: one light a try. It starts at the count of the last
	/// visit and, played, puts out the tries lost since.
	/// </summary>
	public class N2OAnimationUCReadyRoomAttempts : N2OAnimationAbstract
	{
		[SerializeField]
		private GameObject[] attemptLights;

		public int attemptsCount;

		public int previousAttemptsCount;

		/// <summary>
		/// Shows the tries as they were at the last visit.
		/// </summary>
		public void ResetAttempts()
		{
			SetLights(previousAttemptsCount);
		}

		protected override void DoPlay(bool forward = true)
		{
			SetLights(forward ? attemptsCount : previousAttemptsCount);
			previousAttemptsCount = attemptsCount;
			InvokeOnFinished();
		}

		protected override void DoStop()
		{
			SetLights(attemptsCount);
		}

		private void SetLights(int count)
		{
			for (int i = 0; i < attemptLights.Length; i++)
			{
				attemptLights[i].SetActive(i < count);
			}
		}
	}
}
