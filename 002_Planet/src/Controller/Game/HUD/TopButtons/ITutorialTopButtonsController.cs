/*
 * Declares the tutorial top-buttons controller type, which adds nothing to
 * ISurvivalTopButtonsController.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    public interface ITutorialTopButtonsController : ISurvivalTopButtonsController
    {
    }
}
