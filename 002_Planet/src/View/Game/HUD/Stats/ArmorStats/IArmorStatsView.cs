/*
 * Empty extension of IStatsViewBase; it differs from its base only by type.
 */
namespace Planet.View.Game.HUD.Stats.ArmorStats
{
    public interface IArmorStatsView : IStatsViewBase
    {
    }
}
