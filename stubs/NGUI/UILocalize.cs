// Stand-in for the NGUI plug-in: UILocalize, which puts the localized text of its key on the widget.
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class UILocalize : MonoBehaviour
{
    public string key;

    bool mStarted;

    /// <summary>The text shown: set on a label's text, or a sprite's name.</summary>
    public string value
    {
        set
        {
            if (string.IsNullOrEmpty(value)) return;
            UIWidget w = GetComponent<UIWidget>();
            UILabel lbl = w as UILabel;
            UISprite sp = w as UISprite;
            if (lbl != null) lbl.text = value;
            else if (sp != null) sp.spriteName = value;
        }
    }

    void OnEnable() { if (mStarted) OnLocalize(); }

    void Start()
    {
        mStarted = true;
        OnLocalize();
    }

    /// <summary>Looks the key up again (the label's own text, when no key is set).</summary>
    public void OnLocalize()
    {
        if (string.IsNullOrEmpty(key))
        {
            UILabel lbl = GetComponent<UILabel>();
            if (lbl != null) key = lbl.text;
        }
        if (!string.IsNullOrEmpty(key)) value = Localization.Get(key);
    }
}
