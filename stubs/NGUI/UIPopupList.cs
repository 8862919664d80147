// Stand-in for the NGUI plug-in: UIPopupList, a drop-down choice among string items (no menu is drawn).
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : UIWidgetContainer
{
    /// <summary>The list whose onChange is running.</summary>
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mSelectedItem;

    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value) return;
            mSelectedItem = value;
            if (mSelectedItem == null) return;
            TriggerCallbacks();
        }
    }

    public object data
    {
        get
        {
            int index = items.IndexOf(mSelectedItem);
            return index > -1 && index < itemData.Count ? itemData[index] : null;
        }
    }

    public void Clear() { items.Clear(); itemData.Clear(); }

    public void AddItem(string text) { items.Add(text); itemData.Add(null); }
    public void AddItem(string text, object data) { items.Add(text); itemData.Add(data); }

    protected void TriggerCallbacks()
    {
        if (current == this) return;
        UIPopupList old = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = old;
    }
}
