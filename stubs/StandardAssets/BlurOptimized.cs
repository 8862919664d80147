// Stands in for Unity's Standard Assets image effects (UnityStandardAssets.ImageEffects): imported by the market screen, none used.
namespace UnityStandardAssets.ImageEffects
{
    public class BlurOptimized : UnityEngine.MonoBehaviour
    {
    }
}
