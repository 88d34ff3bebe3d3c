/*
 * Empty extension of IPoisonableStatsBase, adding a distinct type and no members.
 */
namespace Planet.View.Game.HUD.Stats.LivesStats
{
    public interface ILivesStatsView : IPoisonableStatsBase
    {
    }
}
