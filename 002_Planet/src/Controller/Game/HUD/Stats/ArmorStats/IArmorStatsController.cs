/*
 * Declares the armor stats controller type, combining IStatsController and IViewController with
 * nothing added.
 */
namespace Planet.Controller.Game.HUD.Stats.ArmorStats
{
    public interface IArmorStatsController : IStatsController, IViewController
    {
    }
}
