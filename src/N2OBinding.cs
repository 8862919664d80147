/*
 * Base for components that read a value from a view model. GetValue evaluates Expression with
 * ExpressionEvaluator against the DeprecatedViewModelAbstract on obj, or else against the
 * N2OListItem on obj, and Bind pushes the result into a UI element.
 */
using UnityEngine;

public abstract class N2OBinding : MonoBehaviour {
	protected object src;
	public GameObject obj;
	public string Expression;

	protected object GetValue() {
        src=null;
        if(obj != null){
            src = obj.GetComponent<DeprecatedViewModelAbstract>();
            // Casting to Component makes the comparison use Unity's null check, so a missing
            // component counts as null here.
            if((src as Component) == null){
                src = obj.GetComponent<N2OListItem>();
            }
        }
        return ExpressionEvaluator.GetValue(src, Expression);
	}

	public abstract void Bind();

}
