/*
 * Shows the armor value as a row of icons placed on the hotbar's top-right edge. The row is hidden
 * whenever the value is zero or less.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HotbarView;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Stats.ArmorStats
{
    public class ArmorStatsView : StatsView, IArmorStatsView
    {
        private readonly IHotbarView _hotbarView;
        private int _lastValue;

        public ArmorStatsView([Resource("Prefabs/View/Game/HUD/Stats/ArmorStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IHotbarView hotbarView)
            : base(obj, "armor")
        {
            _hotbarView = hotbarView;
        }

        public override void SetScale(int freeSize)
        {
            base.SetScale(freeSize);
            // Spans from minus its width to 0 horizontally and from 6 to 6 plus its height
            // vertically, relative to the hotbar's top-right.
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { -Widget.width, 0, 6, 6 + Widget.height }, NGUIExtensions.AnchorRelative.TopRight);
        }

        public override void SetValue(int val)
        {
            CurrentValue = val;
            _lastValue = val;
            // Zero or negative armor hides the row, and the icons are refreshed only while the row
            // is visible.
            bool visible = val > 0;
            if (visible == false || _lastValue != 0)
            {
                Obj.SetActive(visible);
            }
            if (visible)
            {
                base.SetValue(val);
            }
        }
    }
}
