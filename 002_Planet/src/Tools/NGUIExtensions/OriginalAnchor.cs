/*
 * Snapshot of a widget's anchors taken at construction, kept with the widget and the flag that
 * SetVerticalOffset takes.
 */
using Assets.Scripts.Tools.NGUIExtensions;

namespace Planet.Tools.NGUIExtensions
{
    public struct OriginalAnchor
    {
        public OriginalAnchor(UIWidget widget) : this(widget, false)
        {
        }

        /// <summary>
        /// Chaining to this() zero-initialises the struct so its auto-properties can be assigned
        /// here.
        /// </summary>
        public OriginalAnchor(UIWidget widget, bool onlyDirectionAnchor) : this()
        {
            Widget = widget;
            OriginalAnchors = widget.GetAnchorsAdvanced();
            OnlyDirectionAnchor = onlyDirectionAnchor;
        }

        public bool OnlyDirectionAnchor { get; private set; }

        public AnchorAdvanced OriginalAnchors { get; private set; }

        public UIWidget Widget { get; private set; }
    }
}
