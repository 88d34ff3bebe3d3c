/*
 * Adds nothing to ITopButtonsView; two other top-button interfaces derive from it.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    public interface ISurvivalTopButtonsView : ITopButtonsView
    {
    }
}
