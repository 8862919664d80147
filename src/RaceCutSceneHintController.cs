/*
 * Closes this hint screen on any input, once the UI manager accepts input.
 */
using UnityEngine;

public class RaceCutSceneHintController : NguiScreenController {    
    void Update()
    {
        if (InputWrapper.anyInput && uiManager.IsInputEnabled)
        {
            CloseScreen();
        }
    }
}
