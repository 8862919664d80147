/*
 * Builds a widget's content from a list of entries. Each key is localized or used as written,
 * case-formatted, then joined with the others. The result goes to the label, the owning UIInput's
 * default text, or the sprite name. Optional steps then refresh this object's layout, a parent
 * layout and a case-change component. This runs on Start and on every later enable, in edit mode
 * as well.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalizationEntry
{
    public enum StringFormat
    {
        None,
        ToLower,
        ToUpper,
        ToTitleCase
    }

    [SerializeField]
    private StringFormat format;
    [SerializeField]
    private bool localize = true;
    [SerializeField]
    private string key = String.Empty;

    public bool Localize {
        get
        {
            return localize;
        }
    }

    public string Key
    {
        get
        {
            return key;
        }
    }

    public void MakeKeyOneLine() {
        // Changes the stored key itself, so the removed line breaks stay gone for later calls and,
        // in edit mode, in the serialized data.
        key = key.Replace ("\n", string.Empty);
    }

    public StringFormat Format
    {
        get
        {
            return format;
        }
    }
}

[ExecuteInEditMode]
[RequireComponent(typeof (UIWidget))]
public class UILocalizeExtended : QuickGettersMonoBehaviour
{
    [SerializeField]
    protected bool UpdateSelfLayout;
    [SerializeField]
    protected bool IsSelfLayoutUpdateForce = true;
    [SerializeField]
    protected bool UpdateParentLayout;
    [SerializeField]
    protected bool IsParentLayoutUpdateForce = true;
    [SerializeField]
    protected bool UpdateN2OLabelChangeCase;

    private bool started;

    [SerializeField]
    private LocalizationEntry[] entries = new LocalizationEntry[0];

    public string Value
    {
        set
        {
            // Empty results are ignored, leaving the previous text or sprite in place.
            if (!string.IsNullOrEmpty(value))
            {
                if (Label != null)
                {
                    var input = NGUITools.FindInParents<UIInput>(Label.gameObject);
                    // When the label is the text display of a UIInput, the value goes into the
                    // input's default text, so the text held by the input is not replaced.
                    if (input != null && input.label == Label)
                    {
                        input.defaultText = value;
                    }
                    else
                    {
                        Label.text = value;
                    }
                }
                else if (Sprite != null)
                {
                    Sprite.spriteName = value;
                    Sprite.MakePixelPerfect();
                }
            }
        }
    }

    private bool IsOneLine()
    {
        if (Label != null) {
            return Label.maxLineCount == 1;
        } else if (Sprite != null) {
            // A sprite counts as one line, so keys used as sprite names lose their line breaks.
            return true;
        }
        return false;
    }

    void OnEnable()
    {
        // Enables before Start are skipped, because Start does the first run.
        if (started)
        {
            Localize();
        }
    }

    void Start()
    {
        started = true;
        Localize();
    }

    [ContextMenu("Localize")]
    protected virtual void Localize()
    {
        string value = string.Empty;
        foreach (var entry in entries)
        {
            if (IsOneLine()) {
                entry.MakeKeyOneLine ();
            }
            string text = entry.Localize ? entry.Key.Localize () : entry.Key;
            
            if (entry.Format == LocalizationEntry.StringFormat.ToLower)
            {
                text = text.ToLower();
            }
            else if (entry.Format == LocalizationEntry.StringFormat.ToUpper)
            {
                text = text.ToUpper();
            }
            else if (entry.Format == LocalizationEntry.StringFormat.ToTitleCase)
            {
                text = text.ToTitleCase();
            }
            // Entries "Hello" with ToUpper and " world" with None give "HELLO world".
            value += text;
        }
        Value = value;

        if (UpdateSelfLayout)
        {
            var nguiLayout = GetComponent<NguiLayouts.NguiLayout>();

            if (nguiLayout != null)
            {
                if (IsSelfLayoutUpdateForce)
                {
                    nguiLayout.ForceExecute();
                }
                else
                {
                    nguiLayout.Execute();
                }
            }
        }
        if (UpdateParentLayout)
        {
            // The search starts at the parent, so this needs a parent transform whenever
            // UpdateParentLayout is set.
            var nguiLayout = transform.parent.gameObject.SlowlyGetFirstParentByType<NguiLayouts.NguiLayout>(false);

            if (nguiLayout != null)
            {
                if (IsParentLayoutUpdateForce)
                {
                    nguiLayout.ForceExecute();
                } 
                else
                {
                    nguiLayout.Execute();
                }
            }
        }
        if (UpdateN2OLabelChangeCase)
        {
            var n2OLabelChangeCase = GetComponent<N2OLabelChangeCase>();
            if (n2OLabelChangeCase != null)
            {
                // Runs last, after the text and layouts have been updated.
                n2OLabelChangeCase.Apply();
            }
        }
    }

    [ContextMenu("Refresh")]
    void Refresh()
    {
        Localize();
    }
}
