/*
 * Turns the global FingerGestures finger and gesture callbacks into typed static events that carry
 * finger indices, screen positions and deltas. The static constructor subscribes both handlers the
 * first time any member of the class is touched, and adding a handler to one of its events counts,
 * so no setup call is needed. Finger events are routed by detector type and event name, and
 * gesture events by gesture type and phase. Each private On method raises its event only when a
 * handler is attached.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Planet.Tools
{
    public static class FingerGesturesWrapper
    {

        /// <summary>
        /// Both handlers are attached here and never detached, so from then on they receive every
        /// FingerGestures callback.
        /// </summary>
        static FingerGesturesWrapper()
        {
            FingerGestures.OnGestureEvent += FingerGesturesOnGestureEvent;
            FingerGestures.OnFingerEvent += FingerGesturesOnFingerEvent;
        }

        /// <summary>
        /// A motion detector feeds two kinds of event. The name OnFingerMove raises FingerMove, and
        /// an OnFingerStationary motion event is split by phase into begin, update and end. Other
        /// names from a motion detector are ignored, as are events from any detector other than
        /// motion, down and up.
        /// </summary>
        static void FingerGesturesOnFingerEvent(FingerEvent eventData)
        {
            if (eventData.Detector is FingerMotionDetector)
            {
                if (eventData.Name == "OnFingerMove")
                {
                    OnFingerMove(eventData.Finger.Index, eventData.Position);
                }
                else
                {
                    var fingerMotionEvent = eventData as FingerMotionEvent;
                    if (fingerMotionEvent != null && fingerMotionEvent.Name == "OnFingerStationary")
                    {
                        switch (fingerMotionEvent.Phase)
                        {
                            case FingerMotionPhase.Started:
                                OnFingerStationaryBegin(eventData, fingerMotionEvent);
                                break;
                            case FingerMotionPhase.Updated:
                                OnFingerStationary(eventData, fingerMotionEvent);
                                break;
                            case FingerMotionPhase.Ended:
                                OnFingerStationaryEnd(eventData, fingerMotionEvent);
                                break;
                        }
                    }
                }
            }
            else if (eventData.Detector is FingerDownDetector)
            {
                OnFingerDown(eventData.Finger.Index, eventData.Position);
            }
            else if (eventData.Detector is FingerUpDetector)
            {
                OnFingerUp(eventData.Finger.Index, eventData.Position);
            }
        }

        /// <summary>
        /// Drag events carry the finger index, the gesture's position and its DeltaMove since the
        /// last update.
        /// </summary>
        public static event Action<int, Vector2, Vector2> DragBegin;

        public static event Action<int, Vector2, Vector2> DragEnd;

        public static event Action<int, Vector2, Vector2> DragMove;

        public static event Action<int, Vector2> FingerDown;

        public static event Action<int, Vector2> FingerMove;

        /// <summary>
        /// The float is the time the finger has stayed still, taken from the motion event's
        /// ElapsedTime.
        /// </summary>
        public static event Action<int, Vector2, float> FingerStationary;

        public static event Action<int, Vector2> FingerStationaryBegin;

        public static event Action<int, Vector2> FingerStationaryEnd;

        public static event Action<int, Vector2> FingerUp;

        /// <summary>
        /// Pinch events carry the positions of the gesture's first two fingers, and PinchMove also
        /// passes the gesture's Delta.
        /// </summary>
        public static event Action<Vector2, Vector2> PinchBegin;

        public static event Action<Vector2, Vector2> PinchEnd;

        public static event Action<Vector2, Vector2, float> PinchMove;

        /// <summary>
        /// Tap reports only the tap position and no finger index.
        /// </summary>
        public static event Action<Vector2> Tap;

        /// <summary>
        /// A drag raises one event per finger and walks the finger list from last to first. With
        /// two fingers, a started drag calls DragBegin for Fingers[1] and then for Fingers[0], both
        /// times with the same shared position and delta. A pinch in phase None is ignored, and a
        /// phase outside the four listed throws ArgumentOutOfRangeException.
        /// </summary>
        static void FingerGesturesOnGestureEvent(Gesture gesture)
        {
            if (gesture is DragGesture)
            {
                var drGesture = gesture as DragGesture;
                for (int i = drGesture.Fingers.Count - 1; i >= 0; i--)
                {
                    switch (drGesture.Phase)
                    {
                        case ContinuousGesturePhase.Started:
                            OnDragBegin(drGesture, i);
                            break;
                        case ContinuousGesturePhase.Updated:
                            OnDragMove(drGesture, i);
                            break;
                        case ContinuousGesturePhase.Ended:
                            OnDragEnd(drGesture, i);
                            break;
                    }
                }
            }
            else if (gesture is TapGesture)
            {
                OnTap(gesture as TapGesture);
            }
            else if (gesture as PinchGesture)
            {
                var pinchGesture = gesture as PinchGesture;
                switch (pinchGesture.Phase)
                {
                    case ContinuousGesturePhase.None:
                        break;
                    case ContinuousGesturePhase.Started:
                        OnPinchBegin(pinchGesture);
                        break;
                    case ContinuousGesturePhase.Updated:
                        OnPinchMove(pinchGesture);
                        break;
                    case ContinuousGesturePhase.Ended:
                        OnPinchEnd(pinchGesture);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The null check skips the call when no handler is attached, and the same pattern guards
        /// every raise below.
        /// </summary>
        private static void OnDragBegin(DragGesture gesture, int i)
        {
            if (DragBegin != null)
            {
                DragBegin(gesture.Fingers[i].Index, gesture.Position, gesture.DeltaMove);
            }
        }

        private static void OnDragEnd(DragGesture gesture, int i)
        {
            if (DragEnd != null)
            {
                DragEnd(gesture.Fingers[i].Index, gesture.Position, gesture.DeltaMove);
            }
        }

        private static void OnDragMove(DragGesture gesture, int i)
        {
            if (DragMove != null)
            {
                DragMove(gesture.Fingers[i].Index, gesture.Position, gesture.DeltaMove);
            }
        }

        private static void OnFingerDown(int fingerIndex, Vector2 fingerPosition)
        {
            if (FingerDown != null)
            {
                FingerDown(fingerIndex, fingerPosition);
            }
        }

        private static void OnFingerMove(int fingerIndex, Vector2 fingerPosition)
        {
            if (FingerMove != null)
            {
                FingerMove(fingerIndex, fingerPosition);
            }
        }

        private static void OnFingerStationary(FingerEvent eventData, FingerMotionEvent fingerMotionEvent)
        {
            if (FingerStationary != null)
            {
                // The finger index comes from the generic event and the position and elapsed time
                // from the motion event, which is the same object cast to its subtype.
                FingerStationary(eventData.Finger.Index, fingerMotionEvent.Position, fingerMotionEvent.ElapsedTime);
            }
        }

        private static void OnFingerStationaryBegin(FingerEvent eventData, FingerMotionEvent fingerMotionEvent)
        {
            if (FingerStationaryBegin != null)
            {
                FingerStationaryBegin(eventData.Finger.Index, fingerMotionEvent.Position);
            }
        }

        private static void OnFingerStationaryEnd(FingerEvent eventData, FingerMotionEvent fingerMotionEvent)
        {
            if (FingerStationaryEnd != null)
            {
                FingerStationaryEnd(eventData.Finger.Index, fingerMotionEvent.Position);
            }
        }

        private static void OnFingerUp(int fingerIndex, Vector2 fingerPosition)
        {
            if (FingerUp != null)
            {
                FingerUp(fingerIndex, fingerPosition);
            }
        }

        private static void OnPinchBegin(PinchGesture gesture)
        {
            if (PinchBegin != null)
            {
                // Assumes the gesture holds at least two fingers, since Fingers[0] and Fingers[1]
                // are read directly.
                PinchBegin(gesture.Fingers[0].Position, gesture.Fingers[1].Position);
            }
        }

        private static void OnPinchEnd(PinchGesture gesture)
        {
            if (PinchEnd != null)
            {
                PinchEnd(gesture.Fingers[0].Position, gesture.Fingers[1].Position);
            }
        }

        private static void OnPinchMove(PinchGesture gesture)
        {
            if (PinchMove != null)
            {
                PinchMove(gesture.Fingers[0].Position, gesture.Fingers[1].Position, gesture.Delta);
            }
        }

        private static void OnTap(TapGesture gesture)
        {
            if (Tap != null)
            {
                Tap(gesture.Position);
            }
        }
    }
}
