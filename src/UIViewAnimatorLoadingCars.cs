/*
 * Animates a cars loading screen behind a fade panel. On show, the panel becomes opaque over 0.33
 * s, the loading screen shows itself, and the panel fades out again before the view's callback
 * runs. Hide mirrors this, hiding the loading screen while the panel covers it.
 */
using UnityEngine;

public class UIViewAnimatorLoadingCars : UIViewAnimatorAbstract
{
	private const float duration = 0.33f;
	[SerializeField]
	private UIPanel fadePanel;
	
	private VMLoadingScreenCars loadingScreen;
	private System.Action showCallback;
	private System.Action hideCallback;

	public override void Show (System.Action callback)
	{
		showCallback = callback;
		loadingScreen = GetComponent<VMLoadingScreenCars>();
		
		TweenAlpha.Begin(fadePanel.gameObject, duration, 1f).SetOnFinished(OnShowFinished);
	}

	void OnShowFinished ()
	{
		ClearTweenersOnFinished();

		loadingScreen.Show(()=>{
			TweenAlpha.Begin(fadePanel.gameObject, duration, 0f).SetOnFinished(()=>{
				ClearTweenersOnFinished();
				
				showCallback();
			});
		});
	}

	public override void Hide (System.Action callback)
	{
		hideCallback = callback;
		TweenAlpha.Begin(fadePanel.gameObject, duration, 1f).SetOnFinished(OnHideFinished);
	}

	void OnHideFinished ()
	{
		ClearTweenersOnFinished();

		// loadingScreen is assigned only in Show, so a Hide without an earlier Show skips this
		// step.
		if (loadingScreen != null) {
			loadingScreen.Hide();
		}
		
		TweenAlpha.Begin(fadePanel.gameObject, duration, 0f).SetOnFinished(()=>{
			ClearTweenersOnFinished();
			
			hideCallback();
		});
	}

	/// <summary>
	/// After each fade step, clears the finished tween's handlers and removes it from the panel, so
	/// no handler from that step stays for the next Begin.
	/// </summary>
	void ClearTweenersOnFinished()
	{
		var tweener = fadePanel.GetComponent<TweenAlpha>();

		if (tweener != null) {
			tweener.onFinished.Clear();
			DestroyImmediate(tweener);
		}
	}
}
