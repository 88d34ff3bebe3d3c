/*
 * Places the main menu background behind the UI root and runs a colour tween on an overlay sprite.
 * The tween fades the sprite between fully transparent white and a chosen alpha each time the fade
 * state is set.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Background
{
    public class BackgroundView : View, IBackgroundView
    {
        #region Fields
        [Specify("FadingSprite")] private TweenColor _fadingSprite;
        [Specify] private UISprite _background;

        private readonly Color _fadeFrom = new Color(1f, 1f, 1f, 0f);
        private Color _fadeTo = new Color(1f, 1f, 1f, 0.4f);
        #endregion
        public BackgroundView(
            [Resource("Prefabs/View/MainMenu/Background",
                ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _background.SetAnchor(uiRootInheritor.Transform);
            obj.Transform.LocalPosition = Vector3.forward*201f;
            SetFadeSpriteState(false);
        }

        public void SetFadeSpriteState(bool state, float alpha = .4f)
        {
            // Both branches read _fadeTo, so the alpha is replaced on every call. With the
            // default, true tweens alpha 0 to 0.4 and false tweens 0.4 to 0.
            _fadeTo.a = alpha;
            if (state)
            {
                _fadingSprite.to = _fadeTo;
                _fadingSprite.from = _fadeFrom;
            }
            else
            {
                _fadingSprite.to = _fadeFrom;
                _fadingSprite.from = _fadeTo;
            }
            // Rewinding before Play(true) restarts the tween from its new from colour, even while
            // an earlier fade is still running.
            _fadingSprite.ResetToBeginning();
            _fadingSprite.Play(true);
        }

        public void Show(bool fadeState)
        {
            Show();
            SetFadeSpriteState(fadeState);
        }
    }
}
