/*
 * Derives from ISurvivalTopButtonsView, so it carries everything that and ITopButtonsView declare.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    public interface ICreativeTopButtonsView : ISurvivalTopButtonsView
    {
    }
}
