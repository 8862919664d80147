using UnityEngine;

/// <summary>
/// Base of the small and big item views (a car, a blueprint, an improver, a wild card, a
/// consumable, funds) that prize, award and shop panels place under a parent of theirs.
/// </summary>
public abstract class AbstractItemSubcontroller : MonoBehaviour
{
	/// <summary>
	/// The view of type T under the parent: the one already there, or a new one from the prefab
	/// named after the type. fitParent stretches its widget over the parent's.
	/// </summary>
	public static T Create<T>(GameObject parent, bool fitParent) where T : AbstractItemSubcontroller
	{
		T item = parent.GetComponentInChildren<T>(true);
		if (item == null)
		{
			GameObject prefab = DependencyInjector.Resolve<UIAssetManager>().GetPrefab(typeof(T).Name);
			item = Object.Instantiate(prefab, parent.transform).GetComponent<T>();
		}
		DependencyInjector.Inject(item);
		item.gameObject.SetActive(true);
		if (fitParent)
		{
			UIWidget widget = item.GetComponent<UIWidget>();
			if (widget != null)
			{
				widget.SetAnchor(parent);
			}
		}
		return item;
	}
}
