using System;
using UnityEngine;

/// <summary>
/// One row of the upgrades screen's list: a stock part, an upgrade the car has bought or a
/// blueprint, with its part icon, level, new mark and selection. A tap (the release after a press)
/// asks the list to select it.
/// </summary>
public class UpgradeItemSubcontroller : MonoBehaviour
{
    [SerializeField] private UIWidget widget;
    [SerializeField] private UISprite iconSprite;
    [SerializeField] private UILabel levelLabel;
    [SerializeField] private UIWidget newMark;
    [SerializeField] private UIWidget selectedMark;
    [SerializeField] private UIWidget installMark;

    public event Action<UpgradeItemSubcontroller> OnPressed;

    public UpgradeItemDataModel DataModel { get; private set; }

    public float Height
    {
        get { return widget.height; }
    }

    public void Init(UpgradeItemDataModel dataModel)
    {
        DataModel = dataModel;

        // Icon names come from the numeric enum values, as in NDataUpgradeContext: "c2p5".
        iconSprite.spriteName = "c" + (int)dataModel.Category + "p" + (int)dataModel.Unit;
        levelLabel.text = dataModel.PlusPoints > 0 ? "+" + dataModel.PlusPoints : string.Empty;
        newMark.SetVisibility(dataModel.IsNew);
    }

    public void SetSelected(bool selected)
    {
        selectedMark.SetVisibility(selected);
    }

    /// <summary>
    /// Marks the row as being installed while the request runs; false clears the mark.
    /// </summary>
    public void AnimateInstall(bool start)
    {
        installMark.SetVisibility(start);
    }

    private void OnPress(bool isPressed)
    {
        if (!isPressed)
        {
            OnPressed.Fire(this);
        }
    }
}
