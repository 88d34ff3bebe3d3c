/*
 * Creates the main menu and account views by resolving them from the Ninject kernel, so its
 * bindings decide the concrete type and its injected dependencies.
 */
using Ninject;
using Planet.View.AccountView;
using Planet.View.MainMenu.MainMenuView;

namespace Planet.View
{
    public class ViewFactory : IViewFactory
    {
        private readonly IKernel _kernel;

        public ViewFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public virtual IMainMenuView CreateMainMenuView()
        {
            return _kernel.Get<IMainMenuView>();
        }

        public IAccountView CreateAccountView()
        {
            return _kernel.Get<IAccountView>();
        }
    }
}
