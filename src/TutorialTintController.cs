/*
 * Activates the tint overlay and places its untinted cutout at a world XY position, with the size
 * truncated to integer dimensions.
 */
using UnityEngine;

public class TutorialTintController : MonoBehaviour {
    [SerializeField]
    private UIWidget	notTintArea;

	public void SetNoTintedArea(Vector3 worldPosition, Vector2 size) {
        gameObject.SetActive(true);
        notTintArea.transform.SetWorldXYPos(worldPosition.x, worldPosition.y);
        notTintArea.SetDimensions((int)size.x, (int)size.y);
	}
}
