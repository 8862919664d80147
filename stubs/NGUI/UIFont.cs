// Stand-in for the NGUI plug-in: UIFont, a bitmap font asset (its glyphs are engine art, not loaded).
using UnityEngine;

public class UIFont : MonoBehaviour
{
    [SerializeField] int mDefaultSize = 16;
    public int defaultSize { get { return mDefaultSize; } set { mDefaultSize = value; } }
}
