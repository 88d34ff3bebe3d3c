/*
 * Armor stat controller that keeps the armor indicator hidden while its current value is zero. For
 * any other value, showing goes through the shared stats logic.
 */
using Planet.View;
using Planet.View.Game.HUD.Stats;
using Planet.View.Game.HUD.Stats.ArmorStats;

namespace Planet.Controller.Game.HUD.Stats.ArmorStats
{
    internal class ArmorStatsController : StatsController, IArmorStatsController
    {
        private readonly IArmorStatsView _view;
        public ArmorStatsController(IViewStack viewStack, IArmorStatsView view) : base(viewStack, view)
        {
            _view = view;
        }

        public override void ShowView()
        {
            if (_view.CurrentValue != 0)
            {
                base.ShowView();
            }
        }
    }
}
