// Stand-in for the NGUI plug-in: UIAtlas, a named set of sprites (the texture itself is engine art).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    /// <summary>The older sprite record, kept by NGUI for atlases saved before UISpriteData.</summary>
    [Serializable]
    public class Sprite
    {
        public string name = "Unity Bug";
        public bool hasPadding { get { return paddingLeft != 0f || paddingRight != 0f || paddingTop != 0f || paddingBottom != 0f; } }
        public float paddingLeft, paddingRight, paddingTop, paddingBottom;
    }

    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
    [SerializeField] UIAtlas mReplacement;

    public List<UISpriteData> spriteList
    {
        get { return mReplacement != null ? mReplacement.spriteList : mSprites; }
        set { if (mReplacement != null) mReplacement.spriteList = value; else mSprites = value; }
    }

    public UIAtlas replacement { get { return mReplacement; } set { mReplacement = value != this ? value : null; } }

    public UISpriteData GetSprite(string name)
    {
        if (mReplacement != null) return mReplacement.GetSprite(name);
        if (string.IsNullOrEmpty(name)) return null;
        foreach (var s in mSprites) if (s.name == name) return s;
        return null;
    }

    public BetterList<string> GetListOfSprites()
    {
        var list = new BetterList<string>();
        foreach (var s in spriteList) if (s != null && !string.IsNullOrEmpty(s.name)) list.Add(s.name);
        return list;
    }
}
