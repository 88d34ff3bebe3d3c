/*
 * Creates the main menu view and the account view.
 */
using Planet.View.AccountView;
using Planet.View.MainMenu.MainMenuView;

namespace Planet.View
{
    public interface IViewFactory
    {
        IMainMenuView CreateMainMenuView();

        IAccountView CreateAccountView();
    }
}
