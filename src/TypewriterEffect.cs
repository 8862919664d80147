/*
 * Reveals a UILabel's text one step at a time, timed on unscaled time. Each step writes the full
 * text back with a marker inserted at the reveal point. When the label's text no longer matches
 * the stored text with the marker removed, the reveal restarts from the beginning. Any input jumps
 * ahead to the last character. LabelSpritePlacer components on the same object are told after
 * every step, and their symbols are revealed as one unit.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
[AddComponentMenu("NGUI/Examples/Typewriter Effect")]
public class TypewriterEffect : MonoBehaviour
{
    /// <summary>
    /// The marker is removed before comparing with mText, so the component's own writes are not
    /// taken for new text.
    /// </summary>
    public static readonly string INVISIBLE_TEXT_MARKER = "[00]";

    [SerializeField]
    private int charsPerSecond = 80;
    [SerializeField]
    AudioClip typeSound;

    private UILabel mLabel;
    private LabelSpritePlacer[] spritePlacers;
    private string mText;
    private int mOffset = 0;
    private float mNextChar = 0f;

    void Update()
    {
        if (mLabel == null)
        {
            mLabel = GetComponent<UILabel>();
            mText = mLabel.text;
            spritePlacers = GetComponents<LabelSpritePlacer>();
        }

        if (InputWrapper.anyInput)
        {
            // Any input jumps to the last character, and the next tick reveals it.
            mOffset = Mathf.Max(0, mText.Length - 1);
        }

        if (mNextChar <= Time.unscaledTime)
        {
            string currentText = mLabel.text.Replace(INVISIBLE_TEXT_MARKER, string.Empty);
            if (mText != currentText)
            {
                mText = mLabel.text;
                // A new text restarts at offset 0, and this tick ends without revealing anything.
                mOffset = 0;
                return;
            }
            if (mOffset >= mText.Length)
            {
                return;
            }
            charsPerSecond = Mathf.Max(1, charsPerSecond);
            float delay = 1f / charsPerSecond;
            char ch = mText[mOffset];
            // Sentence-ending characters and line breaks wait four times longer: at 80 characters
            // per second, 12.5 ms becomes 50 ms.
            if (ch == '.' || ch == '\n' || ch == '!' || ch == '?')
            {
                delay *= 4f;
            }
            mNextChar = Time.unscaledTime + delay;
            mOffset += GetOffsetInc();
            // ParseSymbol may move the offset past an NGUI markup symbol, so a tag is not cut in
            // half.
            NGUIText.ParseSymbol(mText, ref mOffset);
            mLabel.text = mText.Substring(0, mOffset) + INVISIBLE_TEXT_MARKER + mText.Substring(mOffset);
            FireOnChange();
            NGUITools.PlaySound(typeSound, 0.5f);
        }
    }

    /// <summary>
    /// Returns the length of the first placer symbol that starts at the current offset, otherwise
    /// 1.
    /// </summary>
    private int GetOffsetInc()
    {
        foreach (LabelSpritePlacer placer in spritePlacers)
        {
            if (mText.Substring(mOffset).StartsWith(placer.symbol))
            {
                return placer.symbol.Length;
            }

        }
        return 1;
    }

    private void FireOnChange()
    {
        foreach (LabelSpritePlacer placer in spritePlacers)
        {
            placer.OnChange();
        }
    }
}
