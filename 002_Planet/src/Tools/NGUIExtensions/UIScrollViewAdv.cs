/*
 * Scroll view that reports the direction of movement and reaching an edge through events. Drag and
 * Scroll each schedule ProcessDrag about 0.04 seconds later. ProcessDrag compares the transform's
 * position with a stored baseline to raise the Moved events, and uses the panel's constrain offset
 * to raise the Reached events. After an edge event it ignores further checks for half a second.
 * Reset returns the view to its start and briefly ignores drags, and SetDragAmount raises
 * DragAmountSet.
 */
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    public class UIScrollViewAdv : UIScrollView
    {
        /// <summary>
        /// Time of the last edge event.
        /// </summary>
        private float _lastTime;
        private Vector3 _oldPosition;
        /// <summary>
        /// Cleared by Reset for 0.3 s; only Drag checks it, Scroll does not.
        /// </summary>
        private bool _allowToProcessDrag = true;

        /// <summary>
        /// Baseline for the movement checks; set here, after each detected move and after Reset.
        /// </summary>
        private void Start()
        {
            _oldPosition = transform.position;
        }

        public bool ScrollBarIsVisible
        {
            get
            {
                // Any foreground colour other than pure white counts as visible; needs
                // verticalScrollBar to be set.
                return verticalScrollBar.foregroundWidget.color != Color.white;
            }
        }

        /// <summary>
        /// WaitForSeconds counts scaled time, so multiplying by Time.timeScale keeps the real delay
        /// near delay: at timeScale 0.5 the wait is 0.02 scaled seconds, about 0.04 real ones.
        /// </summary>
        private static System.Collections.IEnumerator DelayedStartCoroutine(System.Action action, float delay)
        {
            yield return new WaitForSeconds(delay * Time.timeScale);

            action.Invoke();
        }

        public override void Drag()
        {
            base.Drag();

            if (_allowToProcessDrag)
            {
                StartCoroutine(DelayedStartCoroutine(ProcessDrag, 0.04f));
            }
        }

        private void ProcessDrag()
        {
            // Within 0.5 s of the last edge event, neither movement nor an edge is reported.
            if (Time.time - _lastTime < 0.5f)
            {
                return;
            }

            // Axes are checked separately against the baseline with a 0.05 world-unit threshold; x
            // growing raises MovedLeft and x shrinking raises MovedRight. The baseline is updated
            // only when a move is reported, so small moves add up until they pass the threshold.
            if (Mathf.Abs(transform.position.x - _oldPosition.x) > 0.05f)
            {
                if (transform.position.x > _oldPosition.x)
                {
                    OnMovedLeft();
                } else
                {
                    OnMovedRight();
                }

                _oldPosition = transform.position;
            }

            if (Mathf.Abs(transform.position.y - _oldPosition.y) > 0.05f)
            {
                // y growing raises MovedTop, shrinking raises MovedBottom.
                if (transform.position.y > _oldPosition.y)
                {
                    OnMovedTop();
                } else
                {
                    OnMovedBottom();
                }

                _oldPosition = transform.position;
            }

            // A non-zero offset means the content lies past the panel's clipping edge. At most one
            // edge event is raised per call, with y checked before x: negative y gives
            // BottomReached, positive y TopReached, then negative x LeftReached and positive x
            // RightReached.
            Vector3 limitDelta = panel.CalculateConstrainOffset(bounds.min, bounds.max);

            if (limitDelta.magnitude > 0.001f)
            {
                _lastTime = Time.time;

                if (limitDelta.y < 0f)
                {
                    OnBottomReached();
                } else if (limitDelta.y > 0f)
                {
                    OnTopReached();
                } else if (limitDelta.x < 0f)
                {
                    OnLeftReached();
                } else if (limitDelta.x > 0f)
                {
                    OnRightReached();
                }
            }
        }

        public override void Scroll(float delta)
        {
            base.Scroll(delta);

            // Wheel scrolling always schedules a check, whatever _allowToProcessDrag holds.
            StartCoroutine(DelayedStartCoroutine(ProcessDrag, 0.04f));
        }

        public void Reset()
        {
            // Coroutines run only on an active object, so an inactive view is left untouched.
            if (NGUITools.GetActive(this))
            {
                _allowToProcessDrag = false;

                StartCoroutine(DelayedStartCoroutine(() =>
                {
                    _allowToProcessDrag = true;
                }, 0.3f));

                ResetPosition();

                // Rebased after ResetPosition so the jump is not taken as a move.
                _oldPosition = transform.position;
            }
        }

        protected virtual void OnDragAmountSet()
        {
            if (DragAmountSet != null)
            {
                DragAmountSet();
            }
        }

        private void OnBottomReached()
        {
            if (BottomReached != null)
            {
                BottomReached();
            }
        }

        private void OnLeftReached()
        {
            if (LeftReached != null)
            {
                LeftReached();
            }
        }

        private void OnMovedBottom()
        {
            if (MovedBottom != null)
            {
                MovedBottom();
            }
        }

        private void OnMovedLeft()
        {
            if (MovedLeft != null)
            {
                MovedLeft();
            }
        }

        private void OnMovedRight()
        {
            if (MovedRight != null)
            {
                MovedRight();
            }
        }

        private void OnMovedTop()
        {
            if (MovedTop != null)
            {
                MovedTop();
            }
        }

        private void OnRightReached()
        {
            if (RightReached != null)
            {
                RightReached();
            }
        }

        private void OnTopReached()
        {
            if (TopReached != null)
            {
                TopReached();
            }
        }

        public override void SetDragAmount(float x, float y, bool updateScrollbars)
        {
            base.SetDragAmount(x, y, updateScrollbars);

            // Raised after the base call, so listeners see the new position.
            OnDragAmountSet();
        }

        public event System.Action BottomReached;

        public event System.Action LeftReached;

        public event System.Action MovedBottom;

        public event System.Action MovedLeft;

        public event System.Action MovedRight;

        public event System.Action MovedTop;

        public event System.Action RightReached;

        public event System.Action TopReached;

        public event System.Action DragAmountSet;
    }
}
