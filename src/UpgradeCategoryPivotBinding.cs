/*
 * Shows the upgrade category named by a bound string. The matching child of categoriesParent is
 * moved under this object, swung in from a 90° Y rotation, and then shows one of its side lines.
 */
using UnityEngine;


public class UpgradeCategoryPivotBinding : NguiBindingExtended
{
    [SerializeField]
    private Transform categoriesParent;
    [SerializeField]
    private bool leftLine = true;

    private EZData.Property<string> propertyCategoryName;

    protected override void Bind()
    {
        propertyCategoryName = FindProperty<string>(Path, OnChange);
    }

    protected override void Unbind()
    {
        if (propertyCategoryName != null)
        {
            propertyCategoryName.OnChange -= OnChange;
        }

        propertyCategoryName = null;
    }

    protected override void OnChange()
    {
        if (propertyCategoryName == null || string.IsNullOrEmpty(propertyCategoryName.GetValue()))
        {
            // An empty value sends every shown category back to categoriesParent, hidden. Child 0
            // is taken each time because reparenting shrinks childCount.
            while (CachedTransform.childCount > 0)
            {
                Transform child = CachedTransform.GetChild(0);
                child.parent = categoriesParent;
                child.gameObject.SetActive(false);
            }

            return;
        }

        // If no child has that name, nothing changes, and any category already shown stays.
        Transform category = categoriesParent.FindChild(propertyCategoryName.GetValue());
        if (category != null)
        {
            category.parent = CachedTransform;
            // Deactivating and then activating makes its enable handlers run again, even if the
            // category was already active.
            category.gameObject.SetActive(false);
            category.gameObject.SetActive(true);

            category.FindChild("LineLeft").gameObject.SetActive(false);
            category.FindChild("LineRight").gameObject.SetActive(false);
            // Starts rotated 90° around Y and tweens back to identity over 0.33 seconds. Both
            // lines stay hidden until the tween ends, and then leftLine picks which one shows.
            CachedTransform.localRotation = Quaternion.Euler(0f, 90f, 0f);
            TweenRotation.Begin(gameObject, 0.33f, Quaternion.identity).AddOnFinished(
                delegate
                {
                    category.FindChild("LineLeft").gameObject.SetActive(leftLine);
                    category.FindChild("LineRight").gameObject.SetActive(!leftLine);
                });
        }
    }
}
