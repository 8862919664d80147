/*
 * Holds the data element of one generated list row. N2OBinding reads it when no view model is
 * found on the row.
 */
using UnityEngine;

public class N2OListItem : MonoBehaviour {
    public object it;
}
