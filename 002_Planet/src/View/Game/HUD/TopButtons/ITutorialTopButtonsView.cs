/*
 * Sibling of ICreativeTopButtonsView: another empty subtype of ISurvivalTopButtonsView, nothing
 * added.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    public interface ITutorialTopButtonsView : ISurvivalTopButtonsView
    {
    }
}
