/*
 * Show waits 0.5 s, fades the cover panel out over 0.33 s, then deactivates it and calls back,
 * about 0.83 s in all. Hide fades the cover in, turns off splash and cover, then fades this whole
 * object out before calling back.
 */
using UnityEngine;
using System.Collections;

public class UIViewAnimatorLoadingStart : UIViewAnimatorAbstract
{
	private const float duration = 0.33f;
	[SerializeField]
	private GameObject coverPanel;
	
	[SerializeField]
	private GameObject splashPanel;
	
	private System.Action hideCallback;

	public override void Show(System.Action callback)
	{
		StartCoroutine(ShowInternal(callback));
	}

	public IEnumerator ShowInternal(System.Action callback) {
		yield return new WaitForSeconds(0.5f);

		TweenAlpha.Begin(coverPanel, duration, 0f).SetOnFinished(()=>{
			coverPanel.SetActive(false);
			callback();
		});
	}

	public override void Hide (System.Action callback)
	{
		hideCallback = callback;
        coverPanel.SetActive(true);
		TweenAlpha.Begin(coverPanel.gameObject, duration, 1f).SetOnFinished(OnHideFinished);
	}

	void OnHideFinished ()
	{
		splashPanel.SetActive(false);
		coverPanel.SetActive(false);
		// The final fade lasts 3 s in the tutorial scene and 1 s elsewhere.
		var hideDuration = RaceTutorial.IsTutorialScene() ? 3f : 1f;

		TweenAlpha.Begin(this.gameObject, hideDuration, 0f).SetOnFinished(()=>{
			hideCallback();
		});
	}
}
