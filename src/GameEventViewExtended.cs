using UnityEngine;

/// <summary>
/// A briefing panel that can show why the current car can't race the event: with an error the
/// message shows in place of the race button.
/// </summary>
public abstract class GameEventViewExtended : BaseGameEventView
{
    [SerializeField]
    private GameObject errorObject;

    [SerializeField]
    private UILabel errorLabel;

    protected bool HasError { get; private set; }

    public override void Init(GameEventModel gameEvent)
    {
        HasError = !string.IsNullOrEmpty(gameEvent.ErrorMessage);
        errorObject.SetActive(HasError);
        errorLabel.text = HasError ? gameEvent.ErrorMessage : string.Empty;
        raceButton.gameObject.SetActive(!HasError);
        base.Init(gameEvent);
    }
}
