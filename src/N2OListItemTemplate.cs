/*
 * At Start, evaluates SourceExpression against viewModel as an IEnumerable and creates one active
 * Prefab copy per element, passing this object's transform. It stores each element in the copy's
 * N2OListItem. AdditionalPrefab, if set, is added after the rows.
 */
using System.Collections;
using UnityEngine;

public class N2OListItemTemplate : MonoBehaviour {
    public DeprecatedViewModelAbstract viewModel;

    public string SourceExpression;
    public GameObject Prefab;
    public GameObject AdditionalPrefab;

    void Start() {
        IEnumerable list = ExpressionEvaluator.GetValue(viewModel, SourceExpression) as IEnumerable;
        int i = 0;
        foreach (var t in list) {
            GameObject go = Prefab.Instantiate(transform);
            // Rows are named by their index. With three elements they are "0", "1" and "2", and
            // the additional prefab becomes "3".
            go.name = "" + i++;
            go.SetActive(true);
            go.GetComponent<N2OListItem>().it = t;
        }

        if (AdditionalPrefab != null) {
            GameObject go = AdditionalPrefab.Instantiate(transform);
            go.name = "" + i;
            go.SetActive(true);
        }
    }
}
