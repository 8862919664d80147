/*
 * Builds one upgrade category panel. Init parents and anchors it, shows or hides the lock, fills
 * its nodes and swings it in by tweening its Y rotation from 90 degrees to zero over 0.33 seconds.
 * When the tween ends, one connector line and the target circle appear. The panel is then either
 * highlighted at once, or highlighted after the unlock animation ends and the categories view is
 * told. FillNodes rebuilds the child nodes and shows the summed new blueprint count on a badge.
 */
using UnityEngine;
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using NGUINavigationItem = N2OUINavigationItem;
using NGUINavigationRoot = N2OUINavigationRoot;

public class UpgradeCategoryView : MonoBehaviour {
	[Inject]
	private UIManager					uiManager;

	[Inject]
	private EVTELIX.Settings			settings;

	[Inject]
	private SuspensionManager	suspensionManager;

	[SerializeField]
	private UpgradeCategory		upgrCategory;

	[SerializeField]
	private bool					suspension;

	[SerializeField]
	private GameObject			lineLeft;

	[SerializeField]
	private GameObject			lineRight;

	[SerializeField]
	private GameObject			targetCircle;

	[SerializeField]
	private GameObject			newBlueprintMark;

	[SerializeField]
	private UILabel					CountLabel;

	[SerializeField]
	private UISprite				lockTintSprite;

	[SerializeField]
	private UISprite				lockSprite;

	[SerializeField]
	private NguiLayouts.NguiLayout layoutNGUI;

	[SerializeField]
	private Transform			nodePrefab;
	private Animator			unlockAnimator;
	private bool					leftLine				= 	false;
	private bool					unlockAnimation			= 	false;
	private bool					locked					= 	false;
	/// <summary>
	/// World position of the car part, which SetCircle projects into the UI.
	/// </summary>
	private Vector3				carPartPos;
	private VMUpgradeCategories		categoriesView;

	public Vector2 Size {
		get { 
			return new Vector2(lockTintSprite.width, lockTintSprite.height); 
		}
	}

	public void Init(VMUpgradeCategories categoriesView, Transform parent, Vector3 carPartPos, bool locked, bool leftLine, bool unlockAnimation) {
		// Injection comes first because FillNodes, called at the end, reads settings and
		// suspensionManager.
		this.Inject();
		unlockAnimator					= GetComponent<Animator>();
		this.carPartPos					= carPartPos;
        transform.parent				= parent;
        transform.localRotation			= Quaternion.Euler(0, 90, 0);
        gameObject.SetActive(true);
        lineLeft.SetActive(false);
        lineRight.SetActive(false);
        targetCircle.SetActive(false);
        lockSprite.gameObject.SetActive(locked);
        lockTintSprite.gameObject.SetActive(locked);
        this.leftLine 						= leftLine;
		this.unlockAnimation				= unlockAnimation;
		this.categoriesView					= categoriesView;
		this.locked							= locked;

		if (unlockAnimator != null) {
			// Kept off so the unlock animation cannot play before the rotation tween has finished.
			unlockAnimator.enabled			= false;
		}

		GetComponent<UIRect>().
		SetAnchors(	parent.gameObject, 
					0, 0,
					1, 0,
					1, 0,
					0, 0);

		// The tween starts from the current rotation, so the panel must be turned 90 degrees on Y
		// before Begin for it to swing into view.
		transform.localRotation				= Quaternion.Euler(0, 90, 0);
		TweenRotation.Begin(gameObject, 0.33f, Quaternion.identity).AddOnFinished(OnRotationFinished);

		FillNodes();
	}

	private void OnRotationFinished() {
        lineLeft.SetActive(leftLine);
        lineRight.SetActive(!leftLine);
        targetCircle.SetActive(true);

		// Without an Animator, or when no unlock animation was requested, the panel is highlighted
		// at once.
		if (unlockAnimator != null && unlockAnimation) {
			StartCoroutine(WaitForAnimation());
			unlockAnimator.enabled		= true;
		}
		else {
			Highlight();
		}

		SetCircle();
	}

	public void SetCircle() {
		if (categoriesView == null) {
        	return;
		}

		// Maps through viewport space: a part at the center of the main camera's view gives (0.5,
		// 0.5) and lands at the center of the UI camera's view. The local Z is then reset so the
		// circle stays on the UI plane.
		Vector3	screenPos	= categoriesView.env.mainCamera.WorldToViewportPoint(carPartPos);
		Vector3	worldPos	= uiManager.Camera.ViewportToWorldPoint(screenPos);

		targetCircle.transform.position = worldPos;
		targetCircle.transform.SetLocalZPos(0);
	}

    private void Highlight() {
        // Locked panels are never passed to the navigation root for highlighting.
        if (locked)
            return;

        NGUINavigationRoot.Instance.HighlightIfGamepad(GetComponent<NGUINavigationItem>());
    }

	public void FillNodes() {
		if (layoutNGUI == null) {
			return;
		}

		// Old nodes are destroyed first, so calling FillNodes again does not duplicate them.
		layoutNGUI.DestroyChildren();
		int		newBlueprints	= 0;

		var		currentCar		= settings.Profile.PlayerCars.CurrentCar;
		int		stockCarId		= currentCar.StockCar.Id;

		if (suspension) {
			// For suspension the badge count comes from suspensionManager, and every tuning type
			// gets a node whether it is installed or not.
			newBlueprints		+= suspensionManager.UpgradeCountForCurrentCar;

			foreach (SuspensionTuningType type in System.Enum.GetValues(typeof(SuspensionTuningType)))
				AddSuspensionNode(currentCar, type);
		}
		else {
			foreach (UpgradeUnit unit in System.Enum.GetValues(typeof(UpgradeUnit))) {
				// Only units that the stock car supports get a node and add their new blueprint
				// count.
				bool haveUpgrade = currentCar.StockCar.HasUpgrade(upgrCategory, unit);
				if (haveUpgrade) {
					newBlueprints 	+= 	settings.Profile.NewUpgrades.NewBlueprintsCount(stockCarId, upgrCategory, unit);
					AddNode(currentCar, unit);
				}
			}
		}

		layoutNGUI.Execute();

		// A locked panel hides the badge whatever the count.
		if (newBlueprints == 0 || locked) {
			newBlueprintMark.SetActive(false);
		}
		else{
			newBlueprintMark.SetActive(true);
			CountLabel.text = newBlueprints.ToString();
		}
	}

	private void AddNode(PlayerCar currentCar, UpgradeUnit unit) {
		Transform		node 		= Instantiate(nodePrefab) as Transform;
		node.name					= nodePrefab.name + "-" + upgrCategory + "-" + unit;
		node.SetParent(layoutNGUI.transform, false);

		CategoryNodeElement	element	= node.GetComponent<CategoryNodeElement>();
		element.Init(currentCar, upgrCategory, unit);
	}

	private void AddSuspensionNode(PlayerCar currentCar, SuspensionTuningType type) {
		Transform		node 		= Instantiate(nodePrefab) as Transform;
		// The bool field is joined into the name, so names read: prefab name, True, then the type.
		node.name					= nodePrefab.name + "-" + suspension + "-" + type;
		node.SetParent(layoutNGUI.transform, false);

		CategoryNodeElement	element	= node.GetComponent<CategoryNodeElement>();
		element.InitSuspension(currentCar, type);
	}

	private IEnumerator WaitForAnimation() {
		// Polls once per frame until the current state on layer 0 is 99 percent through its
		// normalized time.
		while(unlockAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.99f) {
			yield return null;
		}

		// Reports this panel with an offset of half the lock tint height on Y.
		categoriesView.UnlockAnimationFinished(transform, new Vector2(0, lockTintSprite.height / 2f));
		Highlight();
	}
}
