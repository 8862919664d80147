// Stand-in for the NGUI plug-in: Localization, NGUI's table of texts by key and language.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class Localization
{
    static Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]>();
    static string[] mLanguages;
    static int mLanguageIndex = -1;
    static string mLanguage;
    static bool mLoaded;

    /// <summary>Key to its texts, one per known language.</summary>
    public static Dictionary<string, string[]> dictionary
    {
        get { Load(); return mDictionary; }
        set { mLoaded = true; mDictionary = value; mLanguageIndex = -1; SelectLanguage(mLanguage); }
    }

    public static string[] knownLanguages { get { Load(); return mLanguages; } }

    public static List<string> KnownLanguages { get { Load(); return mLanguages != null ? new List<string>(mLanguages) : new List<string>(); } }

    /// <summary>
    /// Before any table is set, the first use reads the game's "Localization" text asset (a CSV
    /// table under Resources), as NGUI does.
    /// </summary>
    static void Load()
    {
        if (mLoaded) return;
        mLoaded = true;
        var asset = Resources.Load<TextAsset>("Localization");
        if (asset != null) LoadCSV(asset.bytes);
    }

    /// <summary>The language texts are taken in; saved in the player preferences under "Language".</summary>
    public static string language
    {
        get
        {
            if (string.IsNullOrEmpty(mLanguage))
            {
                mLanguage = PlayerPrefs.GetString("Language", "English");
                SelectLanguage(mLanguage);
            }
            return mLanguage;
        }
        set
        {
            if (mLanguage == value) return;
            mLanguage = value;
            PlayerPrefs.SetString("Language", value);
            SelectLanguage(value);
            UIRoot.Broadcast("OnLocalize");
        }
    }

    /// <summary>The language as the game's enum (the same setting as language).</summary>
    public static EVTELIX.Network.Thrift.Model.Language Language
    {
        get { return (EVTELIX.Network.Thrift.Model.Language)Enum.Parse(typeof(EVTELIX.Network.Thrift.Model.Language), language); }
        set { language = value.ToString(); }
    }

    static void SelectLanguage(string lang)
    {
        mLanguageIndex = -1;
        if (mLanguages == null || string.IsNullOrEmpty(lang)) return;
        mLanguageIndex = Array.IndexOf(mLanguages, lang);
    }

    /// <summary>
    /// Reads a CSV table: the first row is "KEY" followed by the language names, each further row a key
    /// and its texts. Texts in quotes may hold commas, doubled quotes and line breaks; "\n" becomes a line break.
    /// </summary>
    public static bool LoadCSV(byte[] bytes)
    {
        if (bytes == null) return false;
        mLoaded = true;
        List<List<string>> rows = ReadCSV(Encoding.UTF8.GetString(bytes));
        if (rows.Count == 0 || rows[0].Count < 2) return false;
        mLanguages = rows[0].GetRange(1, rows[0].Count - 1).ToArray();
        mDictionary = new Dictionary<string, string[]>();
        for (int r = 1; r < rows.Count; ++r)
        {
            List<string> row = rows[r];
            if (row.Count < 2 || string.IsNullOrEmpty(row[0])) continue;
            var texts = new string[mLanguages.Length];
            for (int i = 0; i < texts.Length; ++i)
                texts[i] = i + 1 < row.Count ? row[i + 1].Replace("\\n", "\n") : "";
            mDictionary[row[0]] = texts;
        }
        SelectLanguage(language);
        return true;
    }

    static List<List<string>> ReadCSV(string text)
    {
        var rows = new List<List<string>>();
        var row = new List<string>();
        var cell = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; ++i)
        {
            char c = text[i];
            if (quoted)
            {
                if (c == '"')
                {
                    if (i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); ++i; }
                    else quoted = false;
                }
                else cell.Append(c);
            }
            else if (c == '"') quoted = true;
            else if (c == ',') { row.Add(cell.ToString()); cell.Length = 0; }
            else if (c == '\n' || c == '\r')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') ++i;
                row.Add(cell.ToString()); cell.Length = 0;
                rows.Add(row); row = new List<string>();
            }
            else cell.Append(c);
        }
        if (cell.Length > 0 || row.Count > 0) { row.Add(cell.ToString()); rows.Add(row); }
        return rows;
    }

    /// <summary>The text of the key in the current language; the key itself when there is none.</summary>
    public static string Get(string key)
    {
        if (string.IsNullOrEmpty(key)) return key;
        Load();
        if (mLanguageIndex < 0) SelectLanguage(language);
        string[] vals;
        if (mDictionary.TryGetValue(key, out vals) && mLanguageIndex >= 0 && mLanguageIndex < vals.Length && !string.IsNullOrEmpty(vals[mLanguageIndex]))
            return vals[mLanguageIndex];
        return key;
    }

    public static bool Exists(string key) { Load(); return key != null && mDictionary.ContainsKey(key); }
}
