// Stands in for TextMeshPro (TMPro): imported by the game's rumble views, no member called.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
    }
}
