// Stand-in for FingerGestures: the event, gesture and detector types and the static events the game subscribes to. The Unity player stand-in's touch commands (tap, hold, drag) raise them through FireEvent.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public class Finger
    {
        public int Index { get; set; }
        public Vector2 Position { get; set; }
    }

    public static event Action<FingerEvent> OnFingerEvent;
    public static event Action<Gesture> OnGestureEvent;

    // Raised from FingerGestures' frame update: a handler's exception is logged as Unity logs one out of an Update.
    public static void FireEvent(FingerEvent eventData)
    {
        try { if (OnFingerEvent != null) OnFingerEvent(eventData); }
        catch (Exception e) { Debug.LogException(e); }
    }

    public static void FireEvent(Gesture gesture)
    {
        try { if (OnGestureEvent != null) OnGestureEvent(gesture); }
        catch (Exception e) { Debug.LogException(e); }
    }
}

/// <summary>Base of the finger event detector components.</summary>
public class FingerEventDetector : MonoBehaviour { }
public class FingerDownDetector : FingerEventDetector { }
public class FingerUpDetector : FingerEventDetector { }
public class FingerMotionDetector : FingerEventDetector { }

public class FingerEvent
{
    public FingerEventDetector Detector { get; set; }
    public FingerGestures.Finger Finger { get; set; }
    public string Name { get; set; }
    public Vector2 Position { get; set; }
}

public enum FingerMotionPhase { None, Started, Updated, Ended }

public class FingerMotionEvent : FingerEvent
{
    public FingerMotionPhase Phase { get; set; }
    public float ElapsedTime { get; set; }
}

public class Gesture
{
    public List<FingerGestures.Finger> Fingers { get; } = new List<FingerGestures.Finger>();
    public Vector2 Position { get; set; }

    public static implicit operator bool(Gesture gesture) { return gesture is not null; }
}

public class TapGesture : Gesture { }

public enum ContinuousGesturePhase { None, Started, Updated, Ended }

public class ContinuousGesture : Gesture
{
    public ContinuousGesturePhase Phase { get; set; }
}

public class DragGesture : ContinuousGesture
{
    public Vector2 DeltaMove { get; set; }
}

public class PinchGesture : ContinuousGesture
{
    public float Delta { get; set; }
}
