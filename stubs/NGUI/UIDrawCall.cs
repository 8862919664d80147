// Stand-in for the NGUI plug-in: UIDrawCall, the batch a panel would draw (nothing is drawn here).
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping { None = 0, TextureMask = 1, SoftClip = 3, ConstrainButDontClip = 4 }

    public UIPanel manager;
    public int depthStart = int.MaxValue;
    public int depthEnd = int.MinValue;
}
