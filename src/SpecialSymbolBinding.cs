using System;
using UnityEngine;
using EZData;


/// <summary>
/// Swaps a marker substring in a label for blank space and lays a sprite over that gap.
/// </summary>
public class SpecialSymbolBinding : NguiBinding
{
	[SerializeField]
	string symbol;

	[SerializeField]
	UISprite sprite;

	[SerializeField]
	Vector2 offset = Vector2.zero;

	Property<string> text;
	UILabel label;

    	public override void Awake()
    	{
        	base.Awake();
        	label = GetComponent<UILabel>();
    	}

	protected override void Bind()
	{
		var context = GetContext( Path );

		if ( context == null ) {
			Debug.LogWarning( "SpecialSymbolBinding.Bind - context is null" );
			return;
		}

		text = context.FindProperty<string>( Path, this );

		if ( text == null ) {
			return;
		}

		text.OnChange += OnChange;
		OnChange();
	}

	protected override void Unbind()
	{
		if ( text == null ) {
			return;
		}

		text.OnChange -= OnChange;
		text = null;
	}

	protected override void OnChange()
	{
		// The bound value is written to the label first, so the search in processedText sees the
		// new text.
		label.text = text.GetValue( );
		var symbolPos = label.processedText.IndexOf(symbol);

		if ( symbolPos >= 0 ) {
			var rectPos = label.GetCharacterPositionAtIndex(symbolPos, false );

		    // Takes the glyph width of a space (char code 32) plus horizontal spacing. This must
		    // be read before ResetNGUIText clears the font state.
		    var fontSize = NGUIText.GetGlyphWidth(32, 0)+ NGUIText.finalSpacingX;
			ResetNGUIText();

			sprite.pivot = UIWidget.Pivot.BottomLeft;
			sprite.cachedTransform.localPosition = rectPos + (Vector3) offset;

			// Example: a sprite 40 wide with a 9-wide space gives CeilToInt(4.44)+1 = 6 spaces.
			var spaceSize = Mathf.CeilToInt( sprite.width / fontSize ) + 1 ;

			var sourceString = text.GetValue( );
			// The index is taken again in the raw bound value, since it can differ from the index
			// in the processed text.
			var symbolIndex = sourceString.IndexOf( symbol );
			if ( symbolIndex < 0 ) {
				return;
			}

			label.text =
				sourceString.Substring( 0, symbolIndex ) +
				new String( ' ', spaceSize ) +
				sourceString.Substring( symbolIndex + symbol.Length );

		}

	}

	static void ResetNGUIText()
	{
		NGUIText.bitmapFont = null;
		NGUIText.dynamicFont = null;
	}

}
