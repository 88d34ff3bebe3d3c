// Stand-in for NGUI 3.x interaction (EventDelegate, UIEventListener, UICamera, buttons, toggles, progress bars, inputs): events arrive as Unity messages (OnPress/OnClick/OnDrag...) and fire the delegates.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only a plain callback is held; NGUI's EventDelegate can also name a target and method set in the
/// inspector, with parameters.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();

    readonly Callback mCallback;
    public bool oneShot;

    public EventDelegate(Callback call) { mCallback = call; }
    public void Execute() { if (mCallback != null) mCallback(); }

    public override bool Equals(object obj)
    {
        if (obj is Callback c) return mCallback != null && mCallback.Equals(c);
        if (obj is EventDelegate d) return Equals(d.mCallback);
        return obj == null && mCallback == null;
    }
    public override int GetHashCode() { return mCallback != null ? mCallback.GetHashCode() : 0; }

    // Runs a snapshot of the list, so callbacks may add or remove entries while it runs; one-shot entries are dropped after running.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null) continue;
            del.Execute();
            if (del.oneShot) list.Remove(del);
        }
    }

    public static void Set(List<EventDelegate> list, Callback callback) { if (list != null) { list.Clear(); Add(list, callback); } }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    // A callback already in the list is not added twice.
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (EventDelegate existing in list) if (existing != null && existing.Equals(callback)) return existing;
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        int i = list.FindIndex(d => d != null && d.Equals(callback));
        if (i < 0) return false;
        list.RemoveAt(i);
        return true;
    }
}

/// <summary>
/// NGUI's listener also offers hover, scroll, key, drop, submit and other delegates; this stub
/// forwards only click, double click, press, select and drag.
/// </summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick, onDoubleClick;
    public BoolDelegate onPress, onSelect;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class UICamera : MonoBehaviour
{
    public static Camera currentCamera;
    public static Vector2 lastEventPosition;
    public static Vector2 currentDelta;

    public static Camera mainCamera
    {
        get
        {
            UICamera uc = (UICamera)Object.FindObjectOfType(typeof(UICamera));
            return uc != null ? uc.GetComponent<Camera>() : null;
        }
    }

    // The helpers below stand in for UICamera's touch dispatch: they send the touched object the
    // messages NGUI sends (OnPress true/false, OnClick, OnSelect).
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        if (obj == null) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
        else go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    static void Touch(Vector2 screenPos)
    {
        lastEventPosition = screenPos;
        Camera cam = mainCamera;
        currentCamera = cam != null ? cam : Camera.main;
    }

    public static void Click(GameObject go) { Click(go, lastEventPosition); }

    static GameObject lastClicked;
    static long lastClickTime;

    // A second click on the same object within a quarter second is also a double click.
    public static void Click(GameObject go, Vector2 screenPos)
    {
        Touch(screenPos);
        Notify(go, "OnPress", true);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
        long now = System.Environment.TickCount64;
        if (go == lastClicked && now - lastClickTime < 250) Notify(go, "OnDoubleClick", null);
        lastClicked = go;
        lastClickTime = now;
    }

    // Selects the object, types text into its UIInput (through onValidate and characterLimit) and, if asked, submits it as Return would.
    public static void Type(GameObject go, string text, bool submit)
    {
        Notify(go, "OnSelect", true);
        UIInput input = go != null ? go.GetComponent<UIInput>() : null;
        if (input == null) return;
        input.Insert(text);
        if (submit) input.Submit();
    }
}

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer
{
    public GameObject tweenTarget;
    public Color hover = new Color(0.88f, 0.78f, 0.59f, 1f);
    public Color pressed = new Color(0.72f, 0.64f, 0.48f, 1f);
    public Color disabledColor = Color.grey;
    bool mInit;
    Color mDefault;

    UIWidget targetWidget { get { return (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>(); } }

    // Until set, the default colour is the target widget's colour when first asked.
    public Color defaultColor
    {
        get
        {
            if (!mInit) { UIWidget w = targetWidget; mDefault = w != null ? w.color : Color.white; mInit = true; }
            return mDefault;
        }
        set { mDefault = value; mInit = true; }
    }

    public virtual bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider c = GetComponent<Collider>();
            return c == null || c.enabled;
        }
    }

    protected virtual void OnPress(bool isPressed)
    {
        Color normal = defaultColor;
        UIWidget w = targetWidget;
        // The colour changes at once and hover is never shown; NGUI's UIButtonColor tweens to its
        // hover, pressed and disabled colours over a duration.
        if (w != null) w.color = !isEnabled ? disabledColor : isPressed ? pressed : normal;
    }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();
    /// <summary>
    /// normalSprite is only stored; NGUI's UIButton swaps the target sprite to it and to its hover,
    /// pressed and disabled sprites.
    /// </summary>
    public string normalSprite;

    protected virtual void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}

public class UIToggle : UIWidgetContainer
{
    public bool value;

    /// <summary>
    /// A click only flips the value; NGUI's UIToggle also runs its onChange delegates and keeps a
    /// group to one checked toggle.
    /// </summary>
    void OnClick() { if (enabled) value = !value; }
}

/// <summary>
/// Only the enum is kept; NGUI's popup list holds items, a selected value and change delegates.
/// </summary>
public class UIPopupList : UIWidgetContainer
{
    public enum Position { Automatic, Above, Below }
}

public class UIProgressBar : UIWidgetContainer
{
    public delegate void FinishCallback();

    public static UIProgressBar current;
    public UIWidget foregroundWidget, backgroundWidget;
    public Transform thumb;
    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public FinishCallback onDragFinished;
    float mValue = 1f;

    public Transform cachedTransform { get { return transform; } }

    public float value
    {
        get { return numberOfSteps > 1 ? Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1) : mValue; }
        set
        {
            float before = this.value;
            mValue = Mathf.Clamp01(value);
            if (before == this.value || current != null) return;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }

    // Nothing is drawn, so there is no fill or thumb to refresh.
    public void ForceUpdate() { }

    /// <summary>
    /// Pressing never moves the value; NGUI's slider sets it from where the bar is touched or
    /// dragged.
    /// </summary>
    protected virtual void OnPress(bool isPressed) { if (!isPressed && onDragFinished != null) onDragFinished(); }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider
{
    public float barSize = 1f;
}

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public static UIInput current;
    public UILabel label;
    public Color activeTextColor = Color.white;
    public int characterLimit;
    public OnValidate onValidate;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    string mValue = "", mDefaultText = "";
    bool mSelected, mHasDefaultColor, mSelectAll;
    Color mDefaultColor;

    public string defaultText { get { return mDefaultText; } set { mDefaultText = value ?? ""; UpdateLabel(); } }
    public bool isSelected { get { return mSelected; } set { mSelected = value; UpdateLabel(); } }

    public string value
    {
        get { return mValue; }
        set
        {
            value = value ?? "";
            if (mValue == value) return;
            mValue = value;
            UpdateLabel();
            Fire(onChange);
        }
    }

    // The label shows the default text in its own colour while empty and unselected, else the value in activeTextColor.
    public void UpdateLabel()
    {
        if (label == null) return;
        if (!mHasDefaultColor) { mDefaultColor = label.color; mHasDefaultColor = true; }
        bool showDefault = mValue.Length == 0 && !mSelected;
        label.text = showDefault ? mDefaultText : mValue;
        label.color = showDefault ? mDefaultColor : activeTextColor;
    }

    // Typed characters are appended one by one; onValidate may replace a character or reject it by returning 0.
    // Selecting the input selects all of its text, so the first characters typed after it replace the text.
    public void Insert(string text)
    {
        string s = mSelectAll ? "" : mValue;
        mSelectAll = false;
        foreach (char typed in text ?? "")
        {
            if (characterLimit > 0 && s.Length >= characterLimit) break;
            char c = onValidate != null ? onValidate(s, s.Length, typed) : typed;
            if (c != 0) s += c;
        }
        value = s;
    }

    public void Submit() { Fire(onSubmit); }

    void Fire(List<EventDelegate> list)
    {
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(list); }
        finally { current = null; }
    }

    void OnSelect(bool selected) { isSelected = selected; mSelectAll = selected; }
}

/// <summary>
/// Empty here; NGUI's UIAnchor moves its object to a side or corner of the screen or of a widget.
/// </summary>
public class UIAnchor : MonoBehaviour { }

public class UIDraggableCamera : MonoBehaviour { }

public class UIDragCamera : MonoBehaviour
{
    public UIDraggableCamera draggableCamera;
}
