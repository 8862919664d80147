// Stand-in for the NGUI plug-in: NGUIText, the shared text settings and symbol parsing (glyphs are of fixed width).
using UnityEngine;

public static class NGUIText
{
    public static UIFont bitmapFont;
    public static Font dynamicFont;
    public static int fontSize = 16;
    public static float finalSize = 16;
    public static float finalSpacingX;
    public static float finalLineHeight = 16;
    public static bool encoding;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;

    /// <summary>Width of a glyph: half the font size for every printable character (no font is loaded).</summary>
    public static float GetGlyphWidth(int ch, int prev)
    {
        if (ch == '\n' || ch == '\r') return 0f;
        return finalSize * 0.5f;
    }

    /// <summary>
    /// Skips a BBCode symbol at the index ([b], [/b], [i], [/i], [u], [/u], [s], [/s], [sub], [/sub],
    /// [sup], [/sup], [-], [c], [/c], [url=..], [/url], [RRGGBB], [RRGGBBAA], [AA]); true when one was there.
    /// </summary>
    public static bool ParseSymbol(string text, ref int index)
    {
        int length = text.Length;
        if (index + 2 >= length || text[index] != '[') return false;
        int close = text.IndexOf(']', index + 1);
        if (close < 0) return false;
        string tag = text.Substring(index + 1, close - index - 1);
        if (IsSymbol(tag))
        {
            index = close + 1;
            return true;
        }
        return false;
    }

    static bool IsSymbol(string tag)
    {
        switch (tag)
        {
            case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
            case "sub": case "/sub": case "sup": case "/sup": case "c": case "/c": case "/url":
                return true;
        }
        if (tag.StartsWith("url=")) return true;
        if (tag.Length == 2 || tag.Length == 6 || tag.Length == 8)
        {
            foreach (char c in tag)
                if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'))) return false;
            return true;
        }
        return false;
    }

    /// <summary>The text without its BBCode symbols.</summary>
    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        var sb = new System.Text.StringBuilder(text.Length);
        for (int i = 0; i < text.Length;)
        {
            if (text[i] == '[' && ParseSymbol(text, ref i)) continue;
            sb.Append(text[i++]);
        }
        return sb.ToString();
    }
}
