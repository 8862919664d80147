// Stands in for Master Audio (DarkTonic.MasterAudio): imported by the credits and legal pages, no member called.
namespace DarkTonic.MasterAudio
{
    public class MasterAudio : UnityEngine.MonoBehaviour
    {
    }
}
