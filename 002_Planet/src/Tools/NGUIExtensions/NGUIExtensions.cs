/*
 * Extension methods on NGUI widgets, scroll views and box colliders. They convert widget sizes
 * between local units and screen pixels, build screen-space rectangles from a widget's position,
 * and read or rewrite a widget's four edge anchors. The arrays passed to the anchor setters are
 * indexed left, right, bottom, top. Relative values come from AnchorRelative, where 0 is the
 * target's left or bottom side and 1 its right or top. Setters that go through SetRelativeAnchor
 * or the int[] overload of SetUnifiedAnchor end with ResetAndUpdateAnchors, while the simpler
 * setters only assign fields. SetVerticalOffset builds on SetAnchorAdvanced to shift a widget
 * vertically.
 */
using System;
using Assets.Scripts.Tools.NGUIExtensions;
using Planet.Ads;
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    public static class NGUIExtensions
    {
        /// <summary>
        /// Uses the widget's screen position as the rect origin with a caller-supplied size; no
        /// pivot adjustment is made, so the origin is wherever the transform sits.
        /// </summary>
        public static Rect GetRect(this UIWidget widget, Vector2 widgetSize)
        {
            var cameraPos = widget.anchorCamera.WorldToScreenPoint(widget.transform.position);

            return new Rect(cameraPos.x, cameraPos.y, widgetSize.x, widgetSize.y);
        }

        /// <summary>
        /// Same as the overload above, but the size is the widget's scaled size converted to screen
        /// pixels through GetVector2Scale(true).
        /// </summary>
        public static Rect GetRect(this UIWidget widget)
        {
            var widgetSize = widget.GetVector2Scale(true);
            var cameraPos = widget.anchorCamera.WorldToScreenPoint(widget.transform.position);

            return new Rect(cameraPos.x, cameraPos.y, widgetSize.x, widgetSize.y);
        }

        /// <summary>
        /// Subtracts a pivot-dependent fraction of the size from the transform's screen point, and
        /// scale multiplies the pixel size; screen y grows upward, so a top pivot subtracts the
        /// full height. Example with screen point (100, 500) and size (80, 40): TopLeft uses
        /// offsets (0, 1) giving Rect(100, 460, 80, 40), Top uses (0.5, 1) giving Rect(60, 460, 80,
        /// 40), and Center gives Rect(60, 480, 80, 40).
        /// </summary>
        public static Rect GetWidgetRect(this UIWidget widget, float scale = 1)
        {
            var worldPos = widget.anchorCamera.WorldToScreenPoint(widget.transform.position);
            var size = widget.GetVector2Scale(true) * scale;

            float offsetX = 0.5f;
            float offsetY = 0.5f;

            switch (widget.pivot)
            {
                case UIWidget.Pivot.TopLeft:
                    offsetY = 1;
                    offsetX = 0;
                    break;
                case UIWidget.Pivot.Top:
                    offsetY = 1;
                    break;
                case UIWidget.Pivot.TopRight:
                    Logger.LogWarning("Add code for such pivot");
                    break;
                case UIWidget.Pivot.Left:
                    Logger.LogWarning("Add code for such pivot");
                    break;
                case UIWidget.Pivot.Center:
                    break;
                case UIWidget.Pivot.Right:
                    Logger.LogWarning("Add code for such pivot");
                    break;
                case UIWidget.Pivot.BottomLeft:
                    Logger.LogWarning("Add code for such pivot");
                    break;
                case UIWidget.Pivot.Bottom:
                    Logger.LogWarning("Add code for such pivot");
                    break;
                case UIWidget.Pivot.BottomRight:
                    Logger.LogWarning("Add code for such pivot");
                    break;
                default:
                    // Values outside the Pivot enum end here.
                    throw new System.ArgumentOutOfRangeException();
            }

            return new Rect(worldPos.x - size.x * offsetX, worldPos.y - size.y * offsetY, size.x, size.y);

        }

        /// <summary>
        /// Width and height are multiplied by the transform's local scale, so width 200 at
        /// localScale.x 0.5 gives 100. With inScreenPixels the result is divided by
        /// Tools.NGUIScreenRatio, the reverse of ToNGUIDimensions apart from its rounding.
        /// </summary>
        public static Vector2 GetVector2Scale(this UIWidget widget, bool inScreenPixels = false)
        {
            var size = new Vector2(widget.width*widget.transform.localScale.x, widget.height*widget.transform.localScale.y);

            return inScreenPixels ? size / Tools.NGUIScreenRatio : size;
        }

        /// <summary>
        /// Adds the absolute offsets of all four anchors to the local size. Where an edge is
        /// anchored to the far side of its target (left edge to the target's right, right to left,
        /// top to bottom, bottom to top), the widget's own size is also subtracted for that edge.
        /// Example: width 100 with left anchor (relative 0, absolute 10) and right anchor (relative
        /// 1, absolute -10) gives x = 100 + 10 + 10 = 120.
        /// </summary>
        public static Vector2 GetVector2WithAnchorsScale(this UIWidget widget)
        {
            var temp = GetVector2Scale(widget);
            var result = temp;

            // Float-to-int comparison within float.Epsilon, which amounts to an exact match with 0
            // or 1.
            if (Math.Abs(widget.leftAnchor.relative - AnchorRelative.Horizontal.Right) < float.Epsilon)
            {
                result.x += Mathf.Abs(widget.leftAnchor.absolute) - temp.x;
            } else
            {
                result.x += Mathf.Abs(widget.leftAnchor.absolute);
            }

            if (Math.Abs(widget.rightAnchor.relative - AnchorRelative.Horizontal.Left) < float.Epsilon)
            {
                result.x += Mathf.Abs(widget.rightAnchor.absolute) - temp.x;
            } else
            {
                result.x += Mathf.Abs(widget.rightAnchor.absolute);
            }


            if (Math.Abs(widget.topAnchor.relative - AnchorRelative.Vertical.Bottom) < float.Epsilon)
            {
                result.y += Mathf.Abs(widget.topAnchor.absolute) - temp.y;
            } else
            {
                result.y += Mathf.Abs(widget.topAnchor.absolute);    
            }                                                        

            if (Math.Abs(widget.bottomAnchor.relative - AnchorRelative.Vertical.Top) < float.Epsilon)
            {
                result.y += Mathf.Abs(widget.bottomAnchor.absolute) - temp.y;
            } else
            {
                result.y += Mathf.Abs(widget.bottomAnchor.absolute);
            }


            return result;
        }

        /// <summary>
        /// Only retargets all four anchor points; offsets are untouched and no anchor update is
        /// triggered. Passing null sets every target to null.
        /// </summary>
        public static void SetUnifiedAnchor(this UIWidget widget, Transform target = null)
        {
            widget.leftAnchor.target =
                widget.rightAnchor.target = widget.bottomAnchor.target = widget.topAnchor.target = target;
        }

        /// <summary>
        /// Sets one absolute offset for all four edges, again without calling
        /// ResetAndUpdateAnchors.
        /// </summary>
        public static void SetUnifiedAnchor(this UIWidget widget, Transform target, int value)
        {
            SetUnifiedAnchor(widget, target);
            widget.leftAnchor.absolute =
                widget.rightAnchor.absolute =
                    widget.bottomAnchor.absolute = widget.topAnchor.absolute = value;
        }

        /// <summary>
        /// Relative values are applied first, then targets and offsets. Both steps end in
        /// ResetAndUpdateAnchors, so the layout is refreshed twice and the second pass sees the
        /// final values.
        /// </summary>
        public static void SetUnifiedAnchor(this UIWidget widget, Transform target, int[] absolute, float[] relative)
        {
            SetRelativeAnchor(widget, relative);
            SetUnifiedAnchor(widget, target, absolute);
        }

        /// <summary>
        /// Needs at least four entries in left, right, bottom, top order and refreshes anchors
        /// immediately.
        /// </summary>
        private static void SetRelativeAnchor(UIWidget widget, float[] relative)
        {
            widget.leftAnchor.relative = relative[0];
            widget.rightAnchor.relative = relative[1];
            widget.bottomAnchor.relative = relative[2];
            widget.topAnchor.relative = relative[3];
            widget.ResetAndUpdateAnchors();
        }

        /// <summary>
        /// Widens integer relatives, such as the AnchorRelative.TopLeft preset, to floats.
        /// </summary>
        public static void SetUnifiedAnchor(this UIWidget widget, Transform target, int[] absolute, int[] relative)
        {
            SetUnifiedAnchor(widget, target, absolute, new float[] { relative[0], relative[1], relative[2], relative[3] });
        }

        public static void SetUnifiedAnchor(this UIWidget widget, Transform target, int left, int right, int bottom, int top)
        {
            SetUnifiedAnchor(widget, target, new[] { left, right, bottom, top });
        }

        public static void SetUnifiedAnchor(this UIWidget widget, Transform target, int[] absolute)
        {
            widget.leftAnchor.target = target;
            widget.rightAnchor.target = target;
            widget.topAnchor.target = target;
            widget.bottomAnchor.target = target;

            SetAbsoluteValues(widget, absolute);
            widget.ResetAndUpdateAnchors();
        }

        /// <summary>
        /// Needs at least four entries and does not refresh anchors itself.
        /// </summary>
        private static void SetAbsoluteValues(UIWidget widget, int[] absolute)
        {
            widget.leftAnchor.absolute = absolute[0];
            widget.rightAnchor.absolute = absolute[1];
            widget.bottomAnchor.absolute = absolute[2];
            widget.topAnchor.absolute = absolute[3];
        }

        /// <summary>
        /// True as soon as any one edge has a target.
        /// </summary>
        public static bool HasAnchors(this UIWidget widget)
        {
            return widget.leftAnchor.target != null || widget.rightAnchor.target != null ||
                   widget.bottomAnchor.target != null || widget.topAnchor.target != null;
        }

        public static void SetUnifiedAnchor(this UIWidget widget, AnchorAbsolute anchor)
        {
            SetUnifiedAnchor(widget, anchor.Target, anchor.Absolute, anchor.Relative);
        }

        /// <summary>
        /// Presets for relative anchor values. The int arrays put both horizontal edges and both
        /// vertical edges on the same side of the target, e.g. TopRight {1,1,1,1} pins every edge
        /// to the target's top-right corner. The float arrays stretch across the target, e.g.
        /// LeftRightBottomTop {0,1,0,1} spans it fully.
        /// </summary>
        public static class AnchorRelative
        {
            public static readonly int[] BottomLeft = new int[4] { 0, 0, 0, 0 }; 
            public static readonly int[] BottomRight = new int[4] { 1, 1, 0, 0 };
            public static readonly int[] TopLeft = new int[4] { 0, 0, 1, 1 }; 
            public static readonly int[] TopRight = new int[4] { 1, 1, 1, 1 };

            public static readonly float[] LeftRightTop = new float[4] {0, 1, 1, 1};
            public static readonly float[] LeftRightBottomTop = new float[4] {0, 1, 0, 1};
            public static readonly float[] LeftRightBottom = new float[4] { 0, 1, 0, 0 };

            /// <summary>
            /// Filled from Horizontal and Vertical when the class is first initialised; later
            /// changes to those static fields do not alter this array.
            /// </summary>
            public static readonly float[] RightLeftTopBottom = new float[4] { Horizontal.Right, Horizontal.Left, Vertical.Top, Vertical.Bottom };

            public static readonly float[] LeftTopBottom = new float[4]
            {
                Horizontal.Left, Horizontal.Left, Vertical.Top, Vertical.Bottom
            };

            public static class Horizontal
            {
                public static int Left = 0;
                public static int Right = 1;
            }
            public static class Vertical
            {
                public static int Bottom = 0;
                public static int Top = 1;
            }
        }

        public static AnchorAbsolute GetAnchorsAbsolute(this UIRect rect)
        {
            return new AnchorAbsolute(rect);
        }

        public static AnchorAdvanced GetAnchorsAdvanced(this UIRect rect)
        {
            return new AnchorAdvanced(rect);
        }

        /// <summary>
        /// Targets and offsets are set before the relatives because SetRelativeAnchor ends with
        /// ResetAndUpdateAnchors, and it must run last so the refresh uses every new value.
        /// </summary>
        public static void SetAnchorAdvanced(this UIWidget widget, AnchorAdvanced anchorAdvanced)
        {
            widget.leftAnchor.target = anchorAdvanced.Left;
            widget.rightAnchor.target = anchorAdvanced.Right;
            widget.bottomAnchor.target = anchorAdvanced.Bottom;
            widget.topAnchor.target = anchorAdvanced.Top;
            
            SetAbsoluteValues(widget, anchorAdvanced.Absolute);
            SetRelativeAnchor(widget, anchorAdvanced.Relative);
        }

        /// <summary>
        /// The cast truncates, so 10.9 becomes 10 and -0.5 becomes 0.
        /// </summary>
        public static void SetVector2Scale(this UIWidget widget, Vector2 scale)
        {
            widget.width = (int)scale.x;
            widget.height = (int)scale.y;
        }

        public static void SetVector2Scale(this UIWidget widget, float x, float y)
        {
            widget.width = (int)x;
            widget.height = (int)y;
        }

        public static void SetVector2Scale(this UIWidget widget, float size)
        {
            widget.height = widget.width = (int)size;
        }

        /// <summary>
        /// Zeroes the remaining momentum and stops any spring animation, so the view halts in
        /// place.
        /// </summary>
        public static void StopScroll(this UIScrollView uiScrollView)
        {
            uiScrollView.currentMomentum = Vector3.zero;
            uiScrollView.DisableSpring();
        }

        public static void SetSize(this BoxCollider boxCollider, float width, int height)
        {
            SetSize(boxCollider, new Vector2(width, height));
        }

        /// <summary>
        /// Centres the collider at half width and minus half height, so it extends right and down
        /// from the object's origin; size (200, 100) gives centre (100, -50), with z 0.
        /// </summary>
        public static void SetSize(this BoxCollider boxCollider, Vector2 size)
        {
            boxCollider.size = size;
            boxCollider.center = new Vector2(size.x * 0.5f, size.y * -0.5f);
        }

        /// <summary>
        /// Multiplies screen pixels by Tools.NGUIScreenRatio and rounds each component to the
        /// nearest whole number with halves going up: 33.5 becomes 34 and 33.4 becomes 33.
        /// </summary>
        public static Vector2 ToNGUIDimensions(this Vector2 value)
        {
            value *= Tools.NGUIScreenRatio;
            value = new Vector2(Mathf.FloorToInt(value.x + 0.5f), Mathf.FloorToInt(value.y + 0.5f));
            
            return value;
        }

        /// <summary>
        /// Computes new anchors from originalAnchors rather than the widget's current ones. With
        /// onlyDirectionAnchor false, both vertical edges move and the height is kept. With it
        /// true, only the top edge (Top) or the bottom edge (Bottom) moves, so the height changes
        /// by offset.
        /// </summary>
        public static void SetVerticalOffset(this UIWidget widget, AnchorAdvanced originalAnchors, int offset, bool onlyDirectionAnchor, AdsManager.OffsetDirection offsetDirection)
        {
            AnchorAdvanced tempAnchor = new AnchorAdvanced(originalAnchors);

            if (!onlyDirectionAnchor)
            {
                switch (offsetDirection)
                {
                    case AdsManager.OffsetDirection.Top:
                        // If the bottom edge sits on the target's bottom and its offset is smaller
                        // than offset, offset is clamped to one less than it. For example,
                        // BottomAbsolute 20 and offset 50 give offset 19 and bottom 1. The clamped
                        // value is also applied to the top edge below.
                        int originAbsoluteValue = tempAnchor.BottomAbsolute;
                        if (Math.Abs(tempAnchor.BottomRelative - AnchorRelative.Vertical.Bottom) < float.Epsilon &&
                            originAbsoluteValue < offset)
                        {
                            offset = originAbsoluteValue - 1;
                        }
                        tempAnchor.BottomAbsolute -= offset;
                        break;

                    case AdsManager.OffsetDirection.Bottom:
                        // Same clamp using the magnitude of the top offset: TopAbsolute -30 and
                        // offset 50 give offset 29 and top -1.
                        int originAboluteValue2 = Mathf.Abs(tempAnchor.TopAbsolute);
                        if (Math.Abs(tempAnchor.TopRelative - AnchorRelative.Vertical.Top) < float.Epsilon &&
                            originAboluteValue2 < offset)
                        {
                            offset = originAboluteValue2 - 1;
                        }
                        tempAnchor.TopAbsolute += offset;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
                }
            }

            // Runs in both modes and moves the edge named by offsetDirection.
            switch (offsetDirection)
            {
                case AdsManager.OffsetDirection.Top:
                    tempAnchor.TopAbsolute -= offset;
                    break;

                case AdsManager.OffsetDirection.Bottom:
                    tempAnchor.BottomAbsolute += offset;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
            }

            // Writes all four edges back, which ends in the anchor refresh.
            widget.SetAnchorAdvanced(tempAnchor);
        }

        /// <summary>
        /// Refreshes anchors after the current frame has rendered, through a coroutine on the
        /// widget; Unity starts it only while the widget's GameObject is active.
        /// </summary>
        public static void ResetAndUpdateAnchorsDelayed(this UIWidget widget)
        {
            widget.StartCoroutine(DelayedStartCoroutine(widget.ResetAndUpdateAnchors));
        }

        private static System.Collections.IEnumerator DelayedStartCoroutine(System.Action action)
        {
            yield return new WaitForEndOfFrame();

            action.Invoke();
        }
    }
}
