/*
 * Shows the ticker's message with the "Teams" icon for team messages and the "Info" icon for every
 * other type.
 */
using UnityEngine;


public class MessageTickerController : AbstractTickerController {
    [SerializeField]
    private Transform iconsContainerTransform;
    [SerializeField]
    private UILabel messageLabel;


    protected override void DoInitTicker() {
        if (TickerData.Type == TickersManager.TickerDataType.TeamsMessage)
            SetIcon("Teams");
        else
            SetIcon("Info");

        messageLabel.text = TickerData.Message;
    }


    /// <summary>
    /// Activates each child of the icons container whose name equals iconName and deactivates the
    /// rest. A name matching no child hides every icon.
    /// </summary>
    private void SetIcon(string iconName) {
        int childrenCount = iconsContainerTransform.childCount;

        for (int childIndex = 0; childIndex < childrenCount; childIndex++) {
            Transform child = iconsContainerTransform.GetChild(childIndex);
            child.gameObject.SetActive(child.name.Equals(iconName));
        }
    }
}
