// Stand-in for NGUI 3.x tweens (UITweener, TweenColor, TweenScale, TweenPosition): an enabled tween advances by Time.deltaTime / duration each Update and fires onFinished at its end.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;
    public Style style = Style.Once;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float mFactor, mDirection = 1f;

    // Playing only enables the tween; it moves on the next Update (a zero duration ends there at once).
    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        enabled = true;
    }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    public void ResetToBeginning()
    {
        mFactor = mDirection < 0f ? 1f : 0f;
        OnUpdate(mFactor);
    }

    void Update()
    {
        // This always advances by scaled Time.deltaTime with no start delay, while NGUI tweens by
        // default ignore the time scale and wait out their delay first.
        mFactor += duration > 0f ? mDirection * Time.deltaTime / duration : mDirection;
        bool finished = false;
        if (style == Style.Loop) { if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor); }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -mDirection; }
            else if (mFactor < 0f) { mFactor = -mFactor; mDirection = -mDirection; }
        }
        else if ((mFactor >= 1f && mDirection > 0f) || (mFactor <= 0f && mDirection < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            finished = true;
        }
        OnUpdate(Mathf.Clamp01(mFactor));
        if (!finished) return;
        enabled = false;
        UITweener before = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = before; }
    }

    protected abstract void OnUpdate(float factor);
}

public class TweenColor : UITweener
{
    public Color from = Color.white, to = Color.white;

    public Color value
    {
        get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : Color.white; }
        set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
    }

    protected override void OnUpdate(float factor) { value = Color.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    protected override void OnUpdate(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void OnUpdate(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}
