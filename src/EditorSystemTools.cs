/*
 * Answers each SystemTools query here with a fixed value: no Facebook, Twitter, Youtube or NNS app
 * installed, a null test fixture name, and a touchscreen always present.
 */
using UnityEngine;

public class EditorSystemTools : SystemTools
{
    public EditorSystemTools() {}

    public override bool IsFacebookAppInstalled()
    {
        return false;
    }

    public override bool IsTwitterAppInstalled()
    {
        return false;
    }

    public override bool IsYoutubeAppInstalled()
    {
        return false;
    }

    public override bool IsNNSAppInstalled()
    {
        return false;
    }

    public override string GetTestFixtureName()
    {
        return null;
    }

    public override bool HasTouchscreen()
    {
        return true;
    }
}
