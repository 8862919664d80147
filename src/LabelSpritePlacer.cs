using UnityEngine;

/// <summary>
/// Lays a sprite over a symbol in its label's text. While TypewriterEffect reveals the text, the
/// sprite shows only once the symbol stands before the effect's invisible marker.
/// </summary>
[RequireComponent(typeof(UILabel))]
public class LabelSpritePlacer : MonoBehaviour
{
	public string symbol;

	[SerializeField]
	private UISprite sprite;

	[SerializeField]
	private Vector2 offset = Vector2.zero;

	private UILabel label;

	/// <summary>
	/// Called after each change of the label's text.
	/// </summary>
	public void OnChange()
	{
		if (label == null)
		{
			label = GetComponent<UILabel>();
		}
		string text = label.text;
		int rawIndex = text.IndexOf(symbol);
		int marker = text.IndexOf(TypewriterEffect.INVISIBLE_TEXT_MARKER);
		bool revealed = rawIndex >= 0 && (marker < 0 || rawIndex < marker);
		sprite.gameObject.SetActive(revealed);
		if (revealed)
		{
			// The position is taken in the text as the label shows it, without its colour codes.
			int shownIndex = label.processedText.IndexOf(symbol);
			sprite.cachedTransform.localPosition = label.GetCharacterPositionAtIndex(Mathf.Max(shownIndex, 0), false) + (Vector3)offset;
		}
	}
}
