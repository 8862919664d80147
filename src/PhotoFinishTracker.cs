using UnityEngine;

/// <summary>
/// Tells a photo finish: the second car crossed the line within PHOTO_FINISH_TIME of the first.
/// The result then waits for the photo.
/// </summary>
public class PhotoFinishTracker : MonoBehaviour
{
	public const float PHOTO_FINISH_TIME = 0.1f;

	private float? firstFinishTime;

	public bool IsTriggered { get; private set; }

	public void CarFinished(float time)
	{
		if (firstFinishTime.HasValue)
			IsTriggered = Mathf.Abs(time - firstFinishTime.Value) <= PHOTO_FINISH_TIME;
		else
			firstFinishTime = time;
	}
}
