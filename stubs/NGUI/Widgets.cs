// Stand-in for NGUI 3.x widgets (UIRect, UIWidget, UILabel, UISprite, UITexture, UIPanel, UIRoot, UIAtlas, UIFont): state is kept, nothing is drawn and anchors are stored without a layout pass.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public abstract float alpha { get; set; }
    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }

    // The camera that draws the UI: the one under the UIRoot above this rect, else UICamera's.
    public Camera anchorCamera
    {
        get
        {
            UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
            Camera cam = root != null ? root.GetComponentInChildren<Camera>() : null;
            return cam != null ? cam : UICamera.mainCamera;
        }
    }

    public virtual void Invalidate(bool includeChildren) { }

    // Optional offsets keep SetAnchor(null) resolving to the Transform overload.
    public void SetAnchor(Transform t) { SetAnchor(t != null ? t.gameObject : null); }

    public void SetAnchor(GameObject go, int left = 0, int bottom = 0, int right = 0, int top = 0)
    {
        Transform t = go != null ? go.transform : null;
        Set(leftAnchor, t, 0f, left);
        Set(rightAnchor, t, 1f, right);
        Set(bottomAnchor, t, 0f, bottom);
        Set(topAnchor, t, 1f, top);
        ResetAndUpdateAnchors();
    }

    static void Set(AnchorPoint a, Transform t, float relative, int absolute) { a.target = t; a.relative = relative; a.absolute = absolute; }

    // Anchors are kept as data only, with no layout engine; what is kept is when a layout pass runs: at the end of the
    // frame after the rect is enabled or its anchors are reset, one pass for each (an enable and a reset in one slow
    // frame are two passes, as they are two frames apart in a fast one). A widget then reports each pass through onChange.
    int mLayoutsPending;
    protected void OnEnable() { mLayoutsPending++; }
    public void ResetAnchors() { mLayoutsPending++; }
    public void ResetAndUpdateAnchors() { ResetAnchors(); }
    public void Update() { }
    protected void LateUpdate()
    {
        int passes = mLayoutsPending;
        mLayoutsPending = 0;
        // A reset during these passes is laid out in the next frame.
        for (; passes > 0; passes--) OnLayout();
    }
    protected virtual void OnLayout() { }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }
    public delegate void OnDimensionsChanged();

    public OnDimensionsChanged onChange;
    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public int depth;
    public float aspectRatio = 1f;
    [SerializeField] protected int mWidth = 100, mHeight = 100;
    [SerializeField] bool mSized;
    AspectRatioSource mKeep;
    Material mMat;
    Texture mTex;

    public override float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
    public int width { get { return mWidth; } set { SetDimensions(value, mKeep == AspectRatioSource.BasedOnWidth ? Mathf.RoundToInt(value / aspectRatio) : mHeight); } }
    public int height { get { return mHeight; } set { SetDimensions(mKeep == AspectRatioSource.BasedOnHeight ? Mathf.RoundToInt(value * aspectRatio) : mWidth, value); } }
    public AspectRatioSource keepAspectRatio { get { return mKeep; } set { mKeep = value; if (value == AspectRatioSource.BasedOnHeight) height = mHeight; else width = mWidth; } }
    public virtual Material material { get { return mMat; } set { mMat = value; } }
    public virtual Texture mainTexture { get { return mTex != null ? mTex : mMat != null ? mMat.mainTexture : null; } set { mTex = value; } }

    protected override void OnLayout() { if (onChange != null) onChange(); }

    // The blank-placeholder rule: a widget of a blank placeholder has no laid-out size from its prefab; it has the size
    // that the code (or the player's prefab set-up) gives it, else none.
    protected void Awake()
    {
        if (PlayerLoop.IsBlank(gameObject) && !mSized) mWidth = mHeight = 0;
    }

    protected void SetDimensions(int w, int h)
    {
        w = Mathf.Max(w, 2);
        h = Mathf.Max(h, 2);
        mSized = true;
        if (w == mWidth && h == mHeight) return;
        mWidth = w;
        mHeight = h;
        if (onChange != null) onChange();
    }

    // Corners in the widget's own space (bottom-left, top-left, top-right, bottom-right), placed by the pivot.
    public Vector3[] localCorners
    {
        get
        {
            Vector2 po = NGUIMath.GetPivotOffset(pivot);
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    public void ResizeCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box == null) return;
        Vector2 po = NGUIMath.GetPivotOffset(pivot);
        box.size = new Vector3(mWidth, mHeight, box.size.z);
        box.center = new Vector3((0.5f - po.x) * mWidth, (0.5f - po.y) * mHeight, box.center.z);
    }

    public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    public Object ambigiousFont;
    public Color gradientTop = Color.white;
    public int maxLineCount;
    string mText = "";
    int mFontSize = 16;
    Overflow mOverflow;

    public string text { get { return mText; } set { mText = value ?? ""; Fit(); } }
    public int fontSize { get { return mFontSize; } set { mFontSize = value; Fit(); } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; Fit(); } }
    public bool multiLine { get { return maxLineCount != 1; } set { if (multiLine != value) maxLineCount = value ? 0 : 1; } }

    // No font is rasterised: a glyph is taken as half the font size wide and a line as the font size high.
    public Vector2 printedSize
    {
        get
        {
            if (mText.Length == 0) return Vector2.zero;
            float glyph = mFontSize * 0.5f;
            int perLine = mOverflow == Overflow.ResizeFreely || glyph <= 0f ? 0 : Mathf.Max(1, (int)(mWidth / glyph));
            int lines = 0, longest = 0;
            foreach (string line in mText.Split('\n'))
            {
                lines += perLine > 0 ? Mathf.Max(1, (line.Length + perLine - 1) / perLine) : 1;
                longest = Mathf.Max(longest, perLine > 0 ? Mathf.Min(line.Length, perLine) : line.Length);
            }
            if (maxLineCount > 0) lines = Mathf.Min(lines, maxLineCount);
            return new Vector2(longest * glyph, lines * mFontSize);
        }
    }

    void Fit()
    {
        Vector2 size = printedSize;
        if (mOverflow == Overflow.ResizeFreely) SetDimensions(Mathf.CeilToInt(size.x), Mathf.CeilToInt(size.y));
        else if (mOverflow == Overflow.ResizeHeight) SetDimensions(mWidth, Mathf.CeilToInt(size.y));
    }
}

public abstract class UIBasicSprite : UIWidget
{
    public enum Flip { Nothing, Horizontally, Vertically, Both }
    public Flip flip;
}

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;
    public string spriteName;

    public override void MakePixelPerfect()
    {
        UISpriteData sp = atlas != null ? atlas.GetSprite(spriteName) : null;
        if (sp == null) return;
        width = sp.width + sp.paddingLeft + sp.paddingRight;
        height = sp.height + sp.paddingTop + sp.paddingBottom;
    }
}

public class UITexture : UIBasicSprite
{
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

    // The blank-placeholder rule: the texture asset a prefab's UITexture would reference is, when nothing set one,
    // a blank texture of the widget's size.
    public override Texture mainTexture
    {
        get { Texture t = base.mainTexture; if (t == null) base.mainTexture = t = new Texture2D(width, height); return t; }
        set { base.mainTexture = value; }
    }
}

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    public OnClippingMoved onClipMove;
    public Vector4 baseClipRegion;
    Vector2 mClipOffset;
    float mAlpha = 1f;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public bool hasClipping { get { return baseClipRegion.z > 0f && baseClipRegion.w > 0f; } }
    public float width { get { return finalClipRegion.z; } }
    public float height { get { return finalClipRegion.w; } }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (mClipOffset == value) return;
            mClipOffset = value;
            if (onClipMove != null) onClipMove(this);
        }
    }

    // Centre (x, y) and size (z, w) of the visible area in the panel's space; unclipped panels see the whole UIRoot screen.
    public Vector4 finalClipRegion
    {
        get
        {
            if (hasClipping) return new Vector4(baseClipRegion.x + mClipOffset.x, baseClipRegion.y + mClipOffset.y, baseClipRegion.z, baseClipRegion.w);
            UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
            float h = root != null ? root.manualHeight : Screen.height;
            return new Vector4(0f, 0f, h * Screen.width / Mathf.Max(1, Screen.height), h);
        }
    }

    public virtual Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        Vector2 half = new Vector2(cr.z * 0.5f, cr.w * 0.5f);
        return NGUIMath.ConstrainRect(min, max, new Vector2(cr.x - half.x, cr.y - half.y), new Vector2(cr.x + half.x, cr.y + half.y));
    }

    public bool ConstrainTargetToBounds(Transform target, bool immediate)
    {
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, target);
        Vector3 offset = CalculateConstrainOffset(b.min, b.max);
        if (offset.sqrMagnitude <= 0f) return false;
        target.localPosition += offset;
        return true;
    }

    // Unclipped panels show everything; clipped ones show what overlaps their clip region.
    public bool IsVisible(Vector3 worldPos) { return IsVisible(worldPos, worldPos); }

    public bool IsVisible(UIWidget w)
    {
        Vector3[] c = w.localCorners;
        return IsVisible(w.transform.TransformPoint(c[0]), w.transform.TransformPoint(c[2]));
    }

    bool IsVisible(Vector3 worldMin, Vector3 worldMax)
    {
        if (!hasClipping) return true;
        Vector3 a = transform.InverseTransformPoint(worldMin), b = transform.InverseTransformPoint(worldMax);
        Vector4 cr = finalClipRegion;
        float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
        return Mathf.Max(a.x, b.x) >= cr.x - hx && Mathf.Min(a.x, b.x) <= cr.x + hx && Mathf.Max(a.y, b.y) >= cr.y - hy && Mathf.Min(a.y, b.y) <= cr.y + hy;
    }
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}

public class UISpriteData
{
    public string name = "Sprite";
    public int x, y, width, height;
    public int paddingLeft, paddingRight, paddingTop, paddingBottom;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData sp in spriteList) if (sp != null && sp.name == name) return sp;
        return null;
    }
}

public class UIFont : MonoBehaviour { }
