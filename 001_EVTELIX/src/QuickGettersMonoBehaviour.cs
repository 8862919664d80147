using UnityEngine;

/// <summary>
/// A MonoBehaviour that keeps the components it is often asked for, so repeated reads do not
/// search the object again.
/// </summary>
public class QuickGettersMonoBehaviour : MonoBehaviour
{
	private Transform cachedTransform;
	private UIViewAnimatorAbstract viewAnimator;
	private bool viewAnimatorLooked;

	public Transform CachedTransform
	{
		get
		{
			if (cachedTransform == null)
				cachedTransform = transform;
			return cachedTransform;
		}
	}

	public UIViewAnimatorAbstract ViewAnimator
	{
		get
		{
			if (!viewAnimatorLooked)
			{
				viewAnimator = GetComponent<UIViewAnimatorAbstract>();
				viewAnimatorLooked = true;
			}
			return viewAnimator;
		}
	}
}
