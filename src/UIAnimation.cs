using System.Collections;
using UnityEngine;

/// <summary>
/// One clip of the Animation on this object, played on request by a view: posed at its start,
/// played, or played while a coroutine waits for it.
/// </summary>
[RequireComponent(typeof(Animation))]
public class UIAnimation : MonoBehaviour
{
	[SerializeField]
	private FramedAnimationPlayer player = new FramedAnimationPlayer();

	private FramedAnimationPlayer Player
	{
		get
		{
			if (player.animation == null)
			{
				player.animation = GetComponent<Animation>();
			}
			return player;
		}
	}

	public void SampleStart()
	{
		Player.SampleStart();
	}

	public void Play()
	{
		StartCoroutine(PlayWait());
	}

	public IEnumerator PlayWait()
	{
		Player.Stop();
		yield return StartCoroutine(Player.PlayWait());
		Player.SampleEnd();
	}
}
