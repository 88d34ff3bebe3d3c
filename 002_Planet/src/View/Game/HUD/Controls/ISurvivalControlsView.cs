/*
 * Extends IControlsView with no members of its own, only a distinct type.
 */
namespace Planet.View.Game.HUD.Controls
{
    public interface ISurvivalControlsView : IControlsView
    {
    }
}
