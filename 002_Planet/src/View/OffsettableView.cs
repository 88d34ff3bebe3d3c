/*
 * Views that shift some widgets vertically to make room for an ad derive from this class.
 * Subclasses name the widgets for each edge, and SetOffset applies the offset to each one.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Planet.Ads;
using Planet.Tools.NGUIExtensions;
using Uniject;

namespace Planet.View
{
    public abstract class OffsettableView : InteractableView, IOffsettableView
    {
        private List<OriginalAnchor> _originalAnchors;

        protected OffsettableView(TestableGameObject obj) : base(obj)
        {
        }

        public virtual void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            if (offsetDirection == AdsManager.OffsetDirection.None)
            {
                return;
            }
            // The list is fetched once, on the first call with a direction other than None, and
            // reused for every later direction. A null result skips the offset.
            List<OriginalAnchor> anchors = _originalAnchors ?? (_originalAnchors = GetOriginalAnchors(offsetDirection));
            if (anchors == null)
            {
                return;
            }
            foreach (OriginalAnchor originalAnchorse in anchors)
            {
                originalAnchorse.Widget.SetVerticalOffset(originalAnchorse.OriginalAnchors,
                    offset,
                    originalAnchorse.OnlyDirectionAnchor,
                    offsetDirection);
            }
        }

        protected abstract List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection);
    }
}
