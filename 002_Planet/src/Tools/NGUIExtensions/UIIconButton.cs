/*
 * Button with a separate icon sprite. The icon's sprite name and four anchor points are recorded
 * when the button awakes, so Reset can restore them after SetIconSprite has changed the icon or
 * re-anchored it to the background.
 */
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    public class UIIconButton : UIButtonAdv
    {
        public UISprite Icon;

        private UIRect.AnchorPoint _bottomAnchor;
        private UIRect.AnchorPoint _leftAnchor;
        private UIRect.AnchorPoint _rightAnchor;
        private UIRect.AnchorPoint _topAnchor;

        private string _spriteName;

        protected override void AwakeInternal ()
        {
            base.AwakeInternal();

            // Without an icon nothing is recorded.
            if (Icon == null)
            {
                return;
            }

            _bottomAnchor = Icon.bottomAnchor;
            _leftAnchor = Icon.leftAnchor;
            _rightAnchor = Icon.rightAnchor;
            _topAnchor = Icon.topAnchor;
            _spriteName = Icon.spriteName;
        }

        public void Reset()
        {
            Icon.bottomAnchor = _bottomAnchor;
            Icon.leftAnchor = _leftAnchor;
            Icon.rightAnchor = _rightAnchor;
            Icon.topAnchor = _topAnchor;
            // Also sets the button's normalSprite to the same name.
            Icon.spriteName = normalSprite = _spriteName;
        }
        
        public void SetIconSprite(string spriteName)
        {
            Icon.spriteName = normalSprite = spriteName;
        }

        public void SetIconSprite(string spriteName, UIRect.AnchorPoint left, UIRect.AnchorPoint right, UIRect.AnchorPoint bottom, UIRect.AnchorPoint top)
        {
            SetIconSprite(spriteName);
            // The given anchor points are changed in place to target the background before the
            // icon takes them.
            left.target = right.target = bottom.target = top.target = Background.transform;
            Icon.bottomAnchor = bottom;
            Icon.leftAnchor = left;
            Icon.rightAnchor = right;
            Icon.topAnchor = top;
        }
    }
}
