using UnityEngine;

/// <summary>
/// A running line: its content (brand logos, rules text) laid out in one row under ContentRoot
/// and scrolled to the left, starting again from the right once the whole row has passed.
/// </summary>
[RequireComponent( typeof( RectTransform ) )]
public class RunningLine : MonoBehaviour
{
	[SerializeField]
	private RectTransform contentRoot;

	[SerializeField]
	private float speed = 40f;

	[SerializeField]
	private float spacing = 10f;

	private float rowWidth;

	public RectTransform ContentRoot
	{
		get { return contentRoot; }
	}

	/// <summary>
	/// Destroys the content and puts the row back at the start.
	/// </summary>
	public void RemoveContent()
	{
		for ( int i = contentRoot.childCount - 1; i >= 0; i-- )
		{
			// Taken out at once, as Destroy only takes effect at the end of the frame.
			Transform element = contentRoot.GetChild( i );
			element.SetParent( null, false );
			Destroy( element.gameObject );
		}
		contentRoot.anchoredPosition = Vector2.zero;
		rowWidth = 0f;
	}

	/// <summary>
	/// Lays the content out left to right, each element spacing after the one before.
	/// </summary>
	public void Align()
	{
		float x = 0f;
		foreach ( Transform child in contentRoot )
		{
			RectTransform element = child as RectTransform;
			if ( element == null ) continue;
			element.anchoredPosition = new Vector2( x + element.rect.width * element.pivot.x, element.anchoredPosition.y );
			x += element.rect.width + spacing;
		}
		rowWidth = x;
	}

	private void Update()
	{
		if ( rowWidth <= 0f ) return;

		float width = ( (RectTransform)transform ).rect.width;
		Vector2 position = contentRoot.anchoredPosition;
		position.x -= speed * Time.deltaTime;
		// Once the row has left on the left, it enters again on the right.
		if ( position.x < -rowWidth )
		{
			position.x = width;
		}
		contentRoot.anchoredPosition = position;
	}
}
