/*
 * Shared base for HUD stat indicators. It holds the stats view it is given and forwards scale and
 * value updates to it, so subclasses add only their own behaviour.
 */
using Planet.View;
using Planet.View.Game.HUD.Stats;
using Planet.View.Game.HUD.Stats.LivesStats;

namespace Planet.Controller.Game.HUD.Stats
{
    internal abstract class StatsController : ViewController, IStatsController
    {
        private readonly IStatsViewBase _view;

        protected StatsController(IViewStack viewStack, IStatsViewBase view)
            : base(viewStack)
        {
            _view = view;
        }

        public override IView View
        {
            get { return _view; }
        }

        #region IStatsController implementation

        /// <summary>
        /// SurvivalHUDController passes 47% of the hotbar width here, rounded down.
        /// </summary>
        public void SetScale(int freeSize)
        {
            _view.SetScale(freeSize);
        }

        public void SetValue(int value)
        {
            _view.SetValue(value);
        }

        #endregion
    }
}
