/*
 * A list row for one shop car. Init injects dependencies and finds the enclosing UniversalList.
 * For non-null data it then feeds a lazily created small-car subcontroller with the car, an
 * optional matching custom build and the car's marks, and starts tracking the list's selection.
 */
using System.Linq;
using UnityEngine;
using NGUINavigationItem = N2OUINavigationItem;
using NGUINavigationRoot = N2OUINavigationRoot;

public class ShopCarsListElement : MonoBehaviour
{
    [Inject]
    private EVTELIX.Settings settings;

    private ItemSmallCarSubcontroller carSubcontroller;

    /// <summary>
    /// Created on first access on this GameObject and cached afterwards.
    /// </summary>
    private ItemSmallCarSubcontroller CarSubcontroller
    {
        get
        {
            if (this.carSubcontroller == null)
            {
                this.carSubcontroller = AbstractItemSubcontroller.Create<ItemSmallCarSubcontroller>(gameObject, false);
            }

            return this.carSubcontroller;
        }
    }

    private UniversalList parentUList;

	public void Init(CarCustomData carCustomData = null)
	{
		DependencyInjector.Inject(this);

	    this.parentUList = GetComponentInParent<UniversalList>();

        // Without data the row stays uninitialised and never subscribes to selection changes.
        if (carCustomData == null)
        {
            return;
        }

        var car = carCustomData.CarData;
	    // Picks the first custom build whose Id equals the stored id. It is null when the id is
	    // empty, when the car has no custom builds, or when none matches.
	    var carCustomBuild = !string.IsNullOrEmpty(carCustomData.CustomBuiltCarId) && carCustomData.CarData.CustomBuiltCars != null
            ? carCustomData.CarData.CustomBuiltCars.FirstOrDefault((item) => { return item.Id.Equals(carCustomData.CustomBuiltCarId); })
            : null;

		this.CarSubcontroller.Init(car, carCustomBuild);
		this.CarSubcontroller.SetMarks(this.settings.Config.IsExclusiveIos(car), this.settings.Config.IsNew(car),
										this.settings.Config.IsOutOfStock(car), this.settings.Config.IsInStockMarked(car),
										carCustomBuild != null);

        // Selection
        this.parentUList.OnSelectionChange += this.UpdateSelection;
		UpdateSelection();
	}

    private void UpdateSelection()
    {
        // Selection events can still arrive while this row is destroyed or inactive; they are
        // ignored then.
        if (this.IsNullOrInactive())
        {
            return;
        }

        bool isSelected = parentUList.SelectedItemGO == gameObject;

        this.carSubcontroller.SetSelection(isSelected);
        // Only the selected row asks the navigation root to highlight it for gamepad use.
        if (isSelected)
        {
            var navigationItem = GetComponent<NGUINavigationItem>();
            NGUINavigationRoot.Instance.HighlightIfGamepad(navigationItem);
        }
    }

	public void RefreshThumnail(Texture thumbnail)
	{
		CarSubcontroller.SetCarThumnailTexture(thumbnail);
	}
}
