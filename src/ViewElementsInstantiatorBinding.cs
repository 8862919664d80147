/// <summary>
/// Binds to a string property found at Path and, on each change and on enable, asks the injected
/// UIAssetManager for the prefab with that name. The prefab is instantiated under this transform
/// unless a child with its name already exists. Awake performs the injection, and Unbind detaches
/// the change handler.
/// </summary>
public class ViewElementsInstantiatorBinding : NguiBindingExtended
{
    [Inject]
    private UIAssetManager uiAssetManager;

    private EZData.Property<string> property;

    public override void Awake()
    {
        DependencyInjector.Inject(this);
    }

    private void OnEnable()
    {
        OnChange();
    }

    protected override void Bind()
    {
        property = NDataExtensions.StaticBinding.StaticPropertyBinding.FindPropertyAndSetOnChange<string>(gameObject, Path, OnChange);
        OnChange();
    }

    protected override void Unbind()
    {
        if (property!= null)
        {
            property.OnChange -= OnChange;
        }
        property = null;
    }

    protected override void OnChange()
    {
        if (property != null)
        {
            var prefabName = property.GetValue();
            SpawnViewElement(prefabName);
        }
    }

    private void SpawnViewElement(string prefabName)
    {
        var prefab = uiAssetManager.GetPrefab(prefabName);
        if (prefab != null && transform.FindChild(prefab.name) == null)
            prefab.Instantiate(transform);
    }
}
