/*
 * Base for ticker screens that close themselves. Init stores the ticker data and then calls the
 * subclass setup. Update counts shown time and closes the screen once it passes three seconds.
 * ForceHide instead starts an alpha tween and closes immediately when the tween finishes.
 */
using UnityEngine;

public abstract class AbstractTickerController : ScreenController
{
    private float shownTime;
    private bool forceStopped;

    protected abstract void DoInitTicker();

    public TickersManager.TickerData TickerData { get; private set; }

    public void Init(TickersManager.TickerData tickerData)
    {
        TickerData = tickerData;
        DoInitTicker();
    }

    public sealed override void OnBackPressed()
    {
        
    }

    protected sealed override void OnStart()
    {
        TickerData.OnTickerHidden.FireUnsafe();
    }

    protected sealed override void OnShow()
    {
        
    }

    protected sealed override void OnHide()
    {
        
    }

    protected sealed override void OnClose()
    {
     
    }

    protected sealed override void Update()
    {
        base.Update();
        if (Shown && !forceStopped)
        {
            if (shownTime > 3)
            {
                CloseScreen();
            }
            shownTime += Time.deltaTime;
        }
    }

    public void ForceHide()
    {
        if (!Shown || forceStopped)
        {
            return;
        }
        // Set before the tween starts, so repeated calls return early and Update stops its
        // three-second close while the fade runs.
        forceStopped = true;
        TweenAlpha.Begin(gameObject, 0.33f, 0f, 1f).SetOneShotOnFinished(CloseScreenImmediate);
    }
}
