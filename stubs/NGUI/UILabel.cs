// Stand-in for the NGUI plug-in: UILabel, a widget holding text (laid out in fixed-width glyphs, not drawn).
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeHeight, ResizeFreely }
    public enum Crispness { Never, OnDesktop, Always }

    [SerializeField] protected string mText = "";
    [SerializeField] protected int mFontSize = 16;
    [SerializeField] protected int mMaxLineCount;
    [SerializeField] protected Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] protected bool mEncoding = true;
    [SerializeField] protected Effect mEffectStyle = Effect.None;
    [SerializeField] protected Color mEffectColor = Color.black;
    [SerializeField] protected int mSpacingX;
    [SerializeField] protected int mSpacingY;

    public string text
    {
        get { return mText; }
        set
        {
            if (mText == value) return;
            mText = value ?? "";
            MarkAsChanged();
        }
    }

    /// <summary>The text as the label lays it out.</summary>
    public string processedText { get { return mText; } }

    public int fontSize
    {
        get { return mFontSize; }
        set { value = Mathf.Clamp(value, 0, 256); if (mFontSize != value) { mFontSize = value; MarkAsChanged(); } }
    }

    /// <summary>Zero means no limit.</summary>
    public int maxLineCount
    {
        get { return mMaxLineCount; }
        set { if (mMaxLineCount != value) { mMaxLineCount = Mathf.Max(value, 0); MarkAsChanged(); } }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set { if (mOverflow != value) { mOverflow = value; MarkAsChanged(); } }
    }

    public bool supportEncoding { get { return mEncoding; } set { mEncoding = value; MarkAsChanged(); } }
    public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; MarkAsChanged(); } }
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; MarkAsChanged(); } }
    public int spacingX { get { return mSpacingX; } set { mSpacingX = value; MarkAsChanged(); } }
    public int spacingY { get { return mSpacingY; } set { mSpacingY = value; MarkAsChanged(); } }

    /// <summary>Puts this label's font settings into NGUIText, as NGUI does before measuring.</summary>
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.finalSize = mFontSize;
        NGUIText.finalSpacingX = mSpacingX;
        NGUIText.finalLineHeight = mFontSize + mSpacingY;
        NGUIText.encoding = mEncoding;
        NGUIText.rectWidth = mWidth;
        NGUIText.rectHeight = mHeight;
    }

    /// <summary>
    /// Where the character at the index starts (or ends, with bottomRight), relative to the label's
    /// position: lines run down from the top edge, glyphs left to right from the left edge.
    /// </summary>
    public Vector3 GetCharacterPositionAtIndex(int index, bool bottomRight)
    {
        UpdateNGUIText();
        string s = processedText;
        int line = 0, column = 0;
        for (int i = 0; i < index && i < s.Length;)
        {
            if (s[i] == '\n') { ++line; column = 0; ++i; continue; }
            if (mEncoding && NGUIText.ParseSymbol(s, ref i)) continue;
            ++column;
            ++i;
        }
        float glyph = NGUIText.GetGlyphWidth(' ', 0) + NGUIText.finalSpacingX;
        Vector4 d = drawingDimensions;
        float x = d.x + column * glyph + (bottomRight ? glyph : 0f);
        float y = d.w - (line + (bottomRight ? 1 : 0)) * NGUIText.finalLineHeight;
        return new Vector3(x, y, 0f);
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mOverflow == Overflow.ResizeFreely) AssumeNaturalSize();
    }

    /// <summary>Sizes the label to its text: the longest line by the number of lines.</summary>
    public void AssumeNaturalSize()
    {
        UpdateNGUIText();
        string[] lines = processedText.Split('\n');
        int longest = 0;
        foreach (var l in lines) longest = Mathf.Max(longest, l.Length);
        float glyph = NGUIText.GetGlyphWidth(' ', 0) + NGUIText.finalSpacingX;
        SetDimensions(Mathf.CeilToInt(longest * glyph), Mathf.CeilToInt(lines.Length * NGUIText.finalLineHeight));
    }
}
