/*
 * Stats view whose SetValue adds highlighting and an optional poison flag, which is null when left
 * out.
 */
using Uniject;

namespace Planet.View.Game.HUD.Stats
{
    public interface IPoisonableStatsBase : ITestableComponent,
                                            IStatsViewBase,
                                            IView
    {
        void SetValue(int val, bool highLighted, bool? isPoisoned = null);
    }
}
