using UnityEngine;

/// <summary>
/// Marks a layout list whose elements are navigation items. The list itself links each element
/// with its neighbours (NguiLayoutListAbstract), so moving along the list goes element by element;
/// subclasses add what a particular list needs, such as highlighting its focused element.
/// </summary>
public class N2OUINavigationList : MonoBehaviour
{
}
