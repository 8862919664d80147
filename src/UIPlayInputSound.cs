/*
 * Adds a handler to the input's onChange in Start, and the handler plays the sound on every change
 * while the trigger is set to Custom.
 */
using UnityEngine;

[RequireComponent(typeof(UIInput))]
public class UIPlayInputSound : UIPlaySound
{
    void Start()
    {
        var input = GetComponent<UIInput>();
        if (input == null)
        {
            return;
        }
        input.onChange.Add(new EventDelegate(SoundOnInput));
    }

    private void SoundOnInput()
    {
        if (trigger == Trigger.Custom)
        {
            Play();
        }
    }
}
