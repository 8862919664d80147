// Stand-in for the NGUI plug-in: TweenPanel, which springs a scroll view's panel to a position, moving its clip region back.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class TweenPanel : MonoBehaviour
{
    public delegate void OnFinishedDelegate();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    /// <summary>Distance under which the panel snaps to the target and the tween ends.</summary>
    public float threshold = 0.5f;
    /// <summary>Called once the panel has reached the target.</summary>
    public OnFinishedDelegate OnFinished;

    UIPanel mPanel;
    UIScrollView mDrag;

    void Start()
    {
        mPanel = GetComponent<UIPanel>();
        mDrag = GetComponent<UIScrollView>();
    }

    void Update()
    {
        float delta = Time.unscaledDeltaTime;
        Vector3 before = transform.localPosition;
        // Covers the share 1 - e^(-strength*dt) of the remaining way each frame.
        Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * delta));
        bool done = (after - target).magnitude <= threshold;
        if (done) after = target;
        Vector3 offset = after - before;
        transform.localPosition = after;
        if (mPanel == null) mPanel = GetComponent<UIPanel>();
        Vector2 co = mPanel.clipOffset;
        co.x -= offset.x;
        co.y -= offset.y;
        mPanel.clipOffset = co;
        if (mDrag != null) mDrag.UpdateScrollbars();
        if (done)
        {
            enabled = false;
            OnFinished?.Invoke();
        }
    }

    /// <summary>Starts (or restarts) the panel moving to the position with the given spring strength.</summary>
    public static TweenPanel Begin(GameObject go, Vector3 pos, float strength, float threshold)
    {
        TweenPanel sp = go.GetComponent<TweenPanel>();
        if (sp == null) sp = go.AddComponent<TweenPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.threshold = threshold;
        sp.OnFinished = null;
        sp.enabled = true;
        UIScrollView sv = go.GetComponent<UIScrollView>();
        if (sv != null) sv.currentMomentum = Vector3.zero;
        return sp;
    }
}
