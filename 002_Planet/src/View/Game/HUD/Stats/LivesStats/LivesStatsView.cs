/*
 * Shows lives with the "life" sprite prefix and the poison-aware sprites of PoisonableStats. The
 * row is anchored to the hotbar's top-left.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HotbarView;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.Stats.LivesStats
{
    internal class LivesStatsView : PoisonableStats, ILivesStatsView
    {
        private readonly IHotbarView _hotbarView;

        public LivesStatsView([Resource("Prefabs/View/Game/HUD/Stats/LivesStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IHotbarView hotbarView)
            : base(obj, "life")
        {
            _hotbarView = hotbarView;
        }

        public override void SetScale(int freeSize)
        {
            base.SetScale(freeSize);
            // Mirrors the armor row: from 0 to its width from the hotbar's top-left, 6 pixels
            // above it.
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { 0, Widget.width, 6, 6 + Widget.height }, NGUIExtensions.AnchorRelative.TopLeft);
        }
    }
}
