// Stand-in for the NGUI plug-in: UIPopupList, a drop-down choice among string items: a tap opens
// the list (its items, nothing drawn), a tap on an item chooses it.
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
    GameObject mChild;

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

    /// <summary>
    /// A tap opens the list: each item a label with a collider, named by its text, one below the
    /// other; a second tap closes it.
    /// </summary>
    void OnClick()
    {
        if (mChild != null) { Close(); return; }
        if (!enabled || items.Count == 0) return;
        mChild = NGUITools.AddChild(gameObject);
        mChild.name = "Drop-down List";
        for (int i = 0; i < items.Count; ++i)
        {
            UILabel label = NGUITools.AddChild<UILabel>(mChild);
            label.name = label.text = items[i];
            label.transform.localPosition = new Vector3(0f, -20f * (i + 1), 0f);
            label.gameObject.AddComponent<BoxCollider>();
            UIEventListener.Get(label.gameObject).onClick = OnItemClick;
        }
    }

    /// <summary>A tap on an item chooses it and closes the list.</summary>
    void OnItemClick(GameObject item)
    {
        Close();
        value = item.name;
    }

    void Close()
    {
        Destroy(mChild);
        mChild = null;
    }

    protected void TriggerCallbacks()
    {
        if (current == this) return;
        UIPopupList old = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = old;
    }
}
