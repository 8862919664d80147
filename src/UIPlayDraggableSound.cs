/// <summary>
/// Plays the sound on every drag event when its trigger is set to Custom.
/// </summary>
public class UIPlayDraggableSound : UIPlaySound
{
    private void OnDrag(UnityEngine.Vector2 delta)
    {
        if (trigger == Trigger.Custom)
        {
            Play();
        }
    }
}
