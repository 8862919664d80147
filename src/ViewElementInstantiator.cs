/*
 * Instantiates one UI prefab as a child of this object at the lifecycle moment chosen by
 * instantiateOn, then disables and destroys itself. The prefab is loaded from UIAssetManager by
 * name when viewElementPrefabName is set, otherwise the serialized elementPrefab is used.
 */
using UnityEngine;

public class ViewElementInstantiator : MonoBehaviour
{
    [Inject]
    private UIAssetManager uiAssetManager;

#pragma warning disable 169
    [SerializeField]
    private GameObject elementPrefab;
#pragma warning restore 169
    [SerializeField]
    private InstantiateOn instantiateOn = InstantiateOn.Start;
    [SerializeField]
    private int widgetsDepthAdjust = 0;
    [SerializeField]
    private bool setAnchors = false;
    [SerializeField]
    private string viewElementPrefabName = string.Empty;
    [SerializeField]
    private bool checkExisting = true;

    public bool InstantiateByExternalCall { get { return instantiateOn == InstantiateOn.ByExternalCall; } }

    /// <summary>
    /// Awake, Start, Update and Enable map to the Unity callbacks of the same names. ByExternalCall
    /// waits for DoInstantiate.
    /// </summary>
    public enum InstantiateOn
    {
        Awake,Start,Update,Enable,ByExternalCall
    }

    private void Awake()
    {
        if (instantiateOn == InstantiateOn.Awake)
            InstantiateViewElement();
    }

    private void OnEnable()
    {
        if (instantiateOn == InstantiateOn.Enable)
            InstantiateViewElement();
    }

    private void Start()
    {
        if (instantiateOn == InstantiateOn.Start)
            InstantiateViewElement();
    }

    private void Update()
    {
        if (instantiateOn == InstantiateOn.Update)
            InstantiateViewElement();
    }

    public void DoInstantiate()
    {
        if (enabled && instantiateOn == InstantiateOn.ByExternalCall)
            InstantiateViewElement();
    }

    private void InstantiateViewElement()
    {
        if (!enabled)
        {
            return;
        }

        GameObject viewElementPrefab = null;
        if (!string.IsNullOrEmpty(viewElementPrefabName))
        {
            // Injection runs only when a name is given, just before uiAssetManager is used.
            DependencyInjector.Inject(this);
            viewElementPrefab = uiAssetManager.LoadPrefab(viewElementPrefabName);
        }
        else if (elementPrefab != null)
        {
            viewElementPrefab = elementPrefab;
        }

        bool instantiateElement = true;
        if (checkExisting)
        {
            // Transform.Find with a plain name looks only at direct children, so checkExisting
            // skips creation when a direct child already has the prefab's name.
            var element = transform.Find(viewElementPrefab.name);
            if (element != null)
                instantiateElement = false;
        }

        if (instantiateElement)
        {
            GameObject element = viewElementPrefab.Instantiate(transform);
            if (widgetsDepthAdjust != 0)
            {
                // Shifts every widget in the new element, so an adjust of 10 turns depth 3 into
                // 13.
                UIWidget[] widgets = element.SlowlyGetRecoursivelyAllObjectsByType<UIWidget>();
                foreach (UIWidget widget in widgets)
                {
                    widget.depth += widgetsDepthAdjust;
                }
            }
            if (setAnchors)
            {
                UIRect rter = element.GetComponent<UIRect>();
                if (rter != null)
                {
                    // Anchors every side to this object with zero offsets.
                    rter.SetAnchor(gameObject, 0, 0, 0, 0);
                }
            }
        }
        // This runs even when creation was skipped, so the Update mode acts only once.
        enabled = false;//чтобы не повторился, выключаем, то есть один раз надо будет выключить
        Destroy(this);//не нужен он вобще
    }


}
