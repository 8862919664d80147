// Stand-in for the NGUI plug-in: UIInput, a text field holding a string value (typed text comes from the caller).
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    /// <summary>The input whose onChange or onSubmit is running.</summary>
    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public int characterLimit;
    public string savedAs;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected string mValue;
    protected string mDefaultText = "";

    /// <summary>What the label shows while the value is empty.</summary>
    public string defaultText
    {
        get { return mDefaultText; }
        set { mDefaultText = value; UpdateLabel(); }
    }

    public string value
    {
        get { return mValue ?? ""; }
        set { Set(value); }
    }

    public void Set(string value, bool notify = true)
    {
        value = value ?? "";
        if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
        if (mValue == value) return;
        mValue = value;
        if (!string.IsNullOrEmpty(savedAs)) PlayerPrefs.SetString(savedAs, value);
        UpdateLabel();
        if (notify) ExecuteOnChange();
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (!value) { if (isSelected) UICamera.selectedObject = null; }
            else UICamera.selectedObject = gameObject;
        }
    }

    protected void ExecuteOnChange()
    {
        if (current != null) return;
        current = this;
        EventDelegate.Execute(onChange);
        current = null;
    }

    public void Submit()
    {
        if (current != null) return;
        current = this;
        EventDelegate.Execute(onSubmit);
        current = null;
    }

    protected virtual void Awake()
    {
        if (label == null) label = GetComponentInChildren<UILabel>();
        if (label != null && string.IsNullOrEmpty(mDefaultText)) mDefaultText = label.text;
        if (!string.IsNullOrEmpty(savedAs) && PlayerPrefs.HasKey(savedAs)) mValue = PlayerPrefs.GetString(savedAs);
        UpdateLabel();
    }

    protected virtual void OnSelect(bool isSelected)
    {
        if (isSelected) selection = this;
        else if (selection == this) { selection = null; Submit(); }
    }

    public void UpdateLabel()
    {
        if (label != null) label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
    }
}
