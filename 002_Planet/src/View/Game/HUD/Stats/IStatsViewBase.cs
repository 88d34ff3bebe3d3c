/*
 * Stats bar view that exposes its first sprite, widget and current value, and is driven by
 * SetValue and SetScale.
 */
using Uniject;

namespace Planet.View.Game.HUD.Stats
{
    public interface IStatsViewBase : ITestableComponent,
                                      IView
    {
        UISprite FirstSprite { get; }
        UIWidget Widget { get; }
        int CurrentValue { get; }

        void SetScale(int freeSize);
        void SetValue(int val);
    }
}
