/*
 * Extension that calls Bind on every N2OBinding that GetAllChildrenByType returns for the given
 * GameObject. A null list means nothing is bound.
 */
using UnityEngine;
using System.Collections.Generic;

public static class N2OBindingTools {

    public static void UpdateN2OBindings(this GameObject parent) {
        List<N2OBinding> objBindingList = parent.GetAllChildrenByType<N2OBinding>();
        if (objBindingList == null) return;
        foreach (N2OBinding objBinding in objBindingList)  {
            objBinding.Bind();
        }
    }
}
