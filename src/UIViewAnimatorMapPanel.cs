/*
 * Keeps mapColors hidden except between the end of the alpha show animation and the start of the
 * next hide.
 */
using UnityEngine;

public class UIViewAnimatorMapPanel : UIViewAnimatorAlpha
{
	[SerializeField]
	private GameObject mapColors;

	protected override void Awake()
	{
		base.Awake();
		// Hidden from the start, so it never appears during the first fade-in.
		mapColors.SetActive(false);
	}

	public override void Show(System.Action callback)
	{
		base.Show(()=>{
			mapColors.SetActive(true);
			callback();
		});
	}

	public override void Hide(System.Action callback)
	{
		mapColors.SetActive(false);
		base.Hide(callback);
	}
}
