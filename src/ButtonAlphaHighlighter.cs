/*
 * Pulses the widget's alpha between 0.2 and 0.8, one second per fade, starting from Start.
 */
using UnityEngine;

public class ButtonAlphaHighlighter : MonoBehaviour 
{
	UIWidget background;
	
	// Use this for initialization
	void Start () 
	{
		background = GetComponent<UIWidget>();
		
		Tween(true);
	}
	
	void Tween (bool full)
	{
		TweenAlpha tween = TweenAlpha.Begin(background.gameObject, 1f, (full) ? .2f : .8f);
		// A one-shot callback starts the opposite fade.
		EventDelegate.Add(tween.onFinished, ()=>Tween(!full), true);
	}
}
