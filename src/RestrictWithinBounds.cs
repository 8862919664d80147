/*
 * Every LateUpdate, pulls the UIScrollView on the same object back within its bounds.
 */
using UnityEngine;

public class RestrictWithinBounds : MonoBehaviour
{
    private UIScrollView scrollView;
	// Use this for initialization
	void Start ()
	{
	    scrollView = GetComponent<UIScrollView>();
	}
	
	void LateUpdate ()
	{
	    scrollView.RestrictWithinBounds(false);
	}
}
