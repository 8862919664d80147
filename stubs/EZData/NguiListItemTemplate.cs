// Stand-in for the EZData plug-in (NData): the template a list binding copies for each item.
using EZData;
using UnityEngine;

public class NguiListItemTemplate : MonoBehaviour
{
    public GameObject Template;

    /// <summary>A copy of the template holding the item's context at the index.</summary>
    public GameObject Instantiate(Context itemContext, int index)
    {
        var item = (GameObject)Object.Instantiate(Template);
        var dataContext = item.GetComponent<NguiItemDataContext>() ?? item.AddComponent<NguiItemDataContext>();
        dataContext.SetIndex(index);
        dataContext.SetContext(itemContext, false);
        item.SetActive(true);
        return item;
    }
}
