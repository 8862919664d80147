/*
 * Compares the UILabel's text on each update with the value seen on the previous update and raises
 * OnTextChange when it differs, including on the first update of a label with non-empty text.
 */
using System;

public class UILabelOnTextChange : UILabel
{
    private string prevFrameText = string.Empty;
    public event Action OnTextChange;

    protected override void OnUpdate()
    {
        base.OnUpdate();
        if (!text.Equals(prevFrameText))
        {
            prevFrameText = text;
            if(OnTextChange != null)
                OnTextChange ();
        }
    }
}
