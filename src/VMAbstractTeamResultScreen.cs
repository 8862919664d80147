/*
 * Base view model for team result screens. Its event and both sides' statistics are set from
 * outside, and Init stores the win flag and close action. Next closes the screen and passes that
 * action on.
 */
using System;
using EVTELIX;
using N2O.Util;

public abstract class VMAbstractTeamResultScreen : ViewModelWithContextAbstract {
    [NonSerialized]
    public GameEvent gameEvent;

    [NonSerialized]
    public FullStatistics opponentStatistics;

    [NonSerialized]
    public FullPlayerStatistics playerStatistics;

    protected bool isWin;
    protected Action onCloseAction;

    public void Init(bool isWin, Action onCloseAction) {
        this.isWin = isWin;
        this.onCloseAction = onCloseAction;
    }

    public virtual void Next() {
        CloseScreen(onCloseAction);
    }
}
