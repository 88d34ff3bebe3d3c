/*
 * Shows one text notification at a time and fades it out. Show cancels any running fade tween and
 * pending timer, restores the label's color and text, and shows the view. It then has the delayed
 * launcher call Fade after 3000 units of its delay. Fade tweens the label color to transparent
 * over one second and disables the view when the tween completes.
 */
using Assets.Scripts.Tools.NGUIExtensions;
using Holoville.HOTween;
using Planet.Controller;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Notifications
{
    internal class NotificationsView : View, INotificationsView
    {
        [Specify("Label")]
        private UILabel _label;
        [Specify]
        private UIWidget _widget;
        private readonly Color _defaultColor;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly Color _transparentColor;

        public NotificationsView([Resource("Prefabs/View/Game/HUD/Notifications", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher) : base(obj)
        {
            _delayedStartLauncher = delayedStartLauncher;
            _defaultColor = _label.color;
            // Fade target: white with zero alpha.
            _transparentColor = new Color(1f, 1f, 1f, 0f);
        }

        public void Initialize(AnchorAdvanced anchorAdvanced)
        {
            _widget.SetAnchorAdvanced(anchorAdvanced);
        }

        public void Show(string message)
        {
            // Both the tween and the timer are cancelled, so a new message gets a full display
            // period and is not faded by an earlier call's pending fade.
            HOTween.Kill(_label);
            _delayedStartLauncher.StopAll();
            _label.color = _defaultColor;
            _label.text = message;
            Show();
            _delayedStartLauncher.PerformAction(Fade, 3000);
        }

        private void Fade()
        {
            HOTween.To(_label, 1.0f,
                new TweenParms().
                    Prop("color", _transparentColor).
                    OnComplete(() => Enabled = false));
        }
    }
}
