/*
 * Declares the survival top-buttons controller type, which adds nothing to ITopButtonsController.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    public interface ISurvivalTopButtonsController : ITopButtonsController
    {
    }
}
