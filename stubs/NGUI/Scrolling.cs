// Stand-in for NGUI 3.x scrolling and layout (UIScrollView, UIDragScrollView, SpringPanel, UIGrid): content moves by shifting the transform against the panel's clip offset.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public Movement movement = Movement.Horizontal;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public bool restrictWithinPanel = true;
    public float scrollWheelFactor = 0.25f;
    public UIProgressBar horizontalScrollBar, verticalScrollBar;
    public Vector2 relativePositionOnReset = Vector2.zero;
    public Vector3 currentMomentum = Vector3.zero;
    bool mIgnoreCallbacks;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); } }
    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); } }

    // Bounds of the visible content widgets in the scroll view's own space.
    public virtual Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform); } }

    void Shift(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }

    public virtual void MoveRelative(Vector3 relative)
    {
        Shift(relative);
        UpdateScrollbars(false);
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        MoveRelative(transform.InverseTransformPoint(absolute) - transform.InverseTransformPoint(Vector3.zero));
    }

    public bool RestrictWithinBounds(bool instant)
    {
        UIPanel p = panel;
        if (p == null) return false;
        Bounds b = bounds;
        Vector3 c = p.CalculateConstrainOffset(b.min, b.max);
        if (!canMoveHorizontally) c.x = 0f;
        if (!canMoveVertically) c.y = 0f;
        c.z = 0f;
        if (c.sqrMagnitude <= 0.1f) return false;
        if (instant)
        {
            MoveRelative(c);
            currentMomentum = Vector3.zero;
        }
        else SpringPanel.Begin(p.gameObject, transform.localPosition + c, 13f);
        return true;
    }

    public void DisableSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
    }

    public void UpdateScrollbars() { UpdateScrollbars(true); }

    // Scroll bar values run 0..1 over the hidden part of the content: 0 is left/top, 1 right/bottom.
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        // The recalculateBounds argument is ignored: bounds are measured afresh on every call,
        // whereas NGUI caches them and measures again only when this is true.
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        Vector4 clip = p.finalClipRegion;
        if (horizontalScrollBar != null) SetBar(horizontalScrollBar, b.min.x, b.max.x, clip.x - clip.z * 0.5f, clip.x + clip.z * 0.5f, false);
        if (verticalScrollBar != null) SetBar(verticalScrollBar, b.min.y, b.max.y, clip.y - clip.w * 0.5f, clip.y + clip.w * 0.5f, true);
    }

    void SetBar(UIProgressBar bar, float contentMin, float contentMax, float viewMin, float viewMax, bool fromTop)
    {
        float hidden = (contentMax - contentMin) - (viewMax - viewMin);
        bool wasIgnoring = mIgnoreCallbacks;
        mIgnoreCallbacks = true;
        bar.value = hidden > 0f ? Mathf.Clamp01(fromTop ? (contentMax - viewMax) / hidden : (viewMin - contentMin) / hidden) : 0f;
        mIgnoreCallbacks = wasIgnoring;
        UIScrollBar sb = bar as UIScrollBar;
        if (sb != null) sb.barSize = contentMax > contentMin ? Mathf.Clamp01((viewMax - viewMin) / (contentMax - contentMin)) : 1f;
    }

    // Moves the content so that the view sits at the given fraction of the content (0,0 = top-left).
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y) return;
        Vector4 clip = p.finalClipRegion;
        float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
        float cx = Mathf.Lerp(b.min.x + hx, b.max.x - hx, x);
        float cy = Mathf.Lerp(b.max.y - hy, b.min.y + hy, y);
        Shift(new Vector3(canMoveHorizontally ? clip.x - cx : 0f, canMoveVertically ? clip.y - cy : 0f, 0f));
        if (updateScrollbars) UpdateScrollbars(false);
    }

    public void ResetPosition()
    {
        SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, false);
        SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, true);
    }

    // Moves the content to where the scroll bars point.
    public void UpdatePosition()
    {
        if (mIgnoreCallbacks || (horizontalScrollBar == null && verticalScrollBar == null)) return;
        mIgnoreCallbacks = true;
        SetDragAmount(horizontalScrollBar != null ? horizontalScrollBar.value : 0f, verticalScrollBar != null ? verticalScrollBar.value : 0f, false);
        UpdateScrollbars(true);
        mIgnoreCallbacks = false;
    }

    public void Press(bool pressed)
    {
        if (pressed) DisableSpring();
        else if (restrictWithinPanel) RestrictWithinBounds(false);
    }

    // Moves the content by the current drag delta (UICamera.currentDelta) along the allowed axes.
    public virtual void Drag()
    {
        // The screen delta is used directly as a local offset, with no conversion onto the panel's
        // plane. currentMomentum only records it, and nothing here carries the content on after
        // release, unlike NGUI's drag.
        if (!enabled) return;
        Vector2 d = UICamera.currentDelta;
        Vector3 offset = new Vector3(canMoveHorizontally ? d.x : 0f, canMoveVertically ? d.y : 0f, 0f);
        MoveRelative(offset);
        currentMomentum = offset;
    }

    // A positive wheel delta reveals the content above (or to the left).
    public virtual void Scroll(float delta)
    {
        // The content jumps at once by delta × scrollWheelFactor × 100 and is then clamped
        // instantly, where NGUI builds up scroll momentum and eases the move over later frames;
        // with the default factor of 0.25, a delta of 0.1 moves 2.5 units.
        if (!enabled || delta == 0f) return;
        float step = delta * scrollWheelFactor * 100f;
        MoveRelative(canMoveVertically ? new Vector3(0f, -step, 0f) : new Vector3(step, 0f, 0f));
        if (restrictWithinPanel) RestrictWithinBounds(true);
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    UIScrollView target
    {
        get
        {
            if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            return scrollView;
        }
    }

    void OnPress(bool pressed) { UIScrollView sv = target; if (sv != null && enabled) sv.Press(pressed); }
    void OnDrag(Vector2 delta) { UIScrollView sv = target; if (sv != null && enabled) sv.Drag(); }
    void OnScroll(float delta) { UIScrollView sv = target; if (sv != null && enabled) sv.Scroll(delta); }
}

// Eases a panel's local position towards a target each frame, moving its clip offset the other way.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target;
    public float strength = 10f;
    public OnFinished onFinished;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Vector3 before = transform.localPosition;
        // Each frame closes 1 − exp(−strength·Δt) of the gap and snaps to the target once within
        // 0.1 units. NGUI's spring instead uses NGUIMath.SpringLerp and its own stop threshold.
        Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * Time.deltaTime));
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done) after = target;
        Vector3 d = after - before;
        UIScrollView sv = GetComponent<UIScrollView>();
        if (sv != null) sv.MoveRelative(d);
        else
        {
            transform.localPosition = after;
            UIPanel p = GetComponent<UIPanel>();
            if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - d.x, p.clipOffset.y - d.y);
        }
        if (!done) return;
        enabled = false;
        if (onFinished != null) onFinished();
    }
}

// Lays active children out in cells, row by row (Horizontal) or column by column (Vertical), maxPerLine per line (0 = one line).
public class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f, cellHeight = 200f;
    public bool hideInactive = true;

    public void Reposition()
    {
        int x = 0, y = 0;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (hideInactive && !NGUITools.GetActive(t.gameObject)) continue;
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null) sv.UpdateScrollbars(true);
    }
}
