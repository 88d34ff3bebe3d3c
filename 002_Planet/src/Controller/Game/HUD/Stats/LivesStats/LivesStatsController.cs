/*
 * Lives stat controller that also exposes its view's widget, which the survival HUD reads to line
 * other elements up with the lives bar.
 */
using Planet.View;
using Planet.View.Game.HUD.Stats.LivesStats;

namespace Planet.Controller.Game.HUD.Stats.LivesStats
{
    internal class LivesStatsController : StatsController, ILivesStatsController
    {
        public LivesStatsController(IViewStack viewStack, ILivesStatsView view) : base(viewStack, view)
        {
        }

        #region ILivesStatsController implementation
        public UIWidget Widget { get { return ((ILivesStatsView) View).Widget; } }
        #endregion
    }
}
