using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the serialized panel and pivot widgets for the category transition.
/// </summary>
public class CategoriesAnimation : MonoBehaviour
{
	[SerializeField]
	private UIPanel panel;

	[SerializeField]
	private List<UIWidget> pivots;

	[SerializeField]
	private UIWidget pivotUpgrades;
}
