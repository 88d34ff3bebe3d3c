/*
 * Gives window controllers a shared base tied to a view stack, plus a factory that resolves each
 * controller interface from the Ninject kernel. Controllers learn whether they are on top by
 * comparing themselves with the stack head. Showing and closing are delegated to the subclass's
 * View. The factory releases controllers recursively, children before parents.
 */
using Planet.View;
using System.Collections.Generic;
using Uniject.Interface;
using Uniject.Impl;
using Ninject;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Controller.Shared.Windows.ScreenshotWindow;
using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Controller.Shared.Windows.ReportProblemWindow;
using Planet.Controller.Store;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Game.Survival;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.OnlineHelp;
using Planet.Controller.Store.SkinList;
using Planet.Controller.Game.Windows.TeleportToPlayerWindow;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;
using Planet.Controller.Shared.Options;

namespace Planet.Controller
{
    public abstract class ViewController : IViewController
    {
        protected readonly IViewStack ViewStack;

        protected ViewController(IViewStack viewStack)
        {
            ViewStack = viewStack;
        }

        /// <summary>
        /// An empty stack reports false before Peek is reached. Otherwise the top entry is compared
        /// with this instance by reference.
        /// </summary>
        protected bool IsOnTop
        {
            get
            {
                if (ViewStack.Count == 0)
                    return false;

                return ViewStack.Peek() == this;
            }
        }

        public abstract IView View { get; }

        /// <summary>
        /// The view is closed only while it reports being shown, so a second call leaves an already
        /// closed view alone.
        /// </summary>
        public virtual void Close()
        {
            if(View.IsShown)
                View.Close();
        }

        public virtual void ShowView()
        {
            View.Show();
        }
    }

    /// <summary>
    /// Each Create method asks the kernel for an interface, so the concrete class and its lifetime
    /// come from the kernel's bindings. This code does not guarantee a new instance per call.
    /// </summary>
    class ViewControllerFactory : IViewControllerFactory
    {
        private readonly IKernel _kernel;

        public ViewControllerFactory(IKernel kernel)
        {
            this._kernel = kernel;
        }

        public IMainMenuController CreateMainMenuController()
        {
            return _kernel.Get<IMainMenuController>();
        }

        public IMapWindowController CreateMapViewController()
        {
            return _kernel.Get<IMapWindowController>();
        }

        /// <summary>
        /// Ninject's Get&lt;T&gt;(string) overload treats the string as a binding name. gameMode
        /// therefore selects which named players-list controller binding is resolved.
        /// </summary>
        public IPlayersListWindowController CreatePlayersListViewController(string gameMode)
        {
            return _kernel.Get<IPlayersListWindowController>(gameMode);
        }

        public IDialogWindowController CreateDialogWindowController()
        {
            return _kernel.Get<IDialogWindowController>();
        }
        public IInputWindowController CreateInputWindowController()
        {
            return _kernel.Get<IInputWindowController>();
        }

        public IChatInputWindowController CreateChatInputWindowController()
        {
            return _kernel.Get<IChatInputWindowController>();
        }

        public IScreenshotWindowController CreateScreenshotWindowController()
        {
            return _kernel.Get<IScreenshotWindowController>();
        }

        public IDialogCheckboxWindowController CreateDialogCheckboxWindowController()
        {
            return _kernel.Get<IDialogCheckboxWindowController>();
        }

        public ISliderWindowController CreateSliderWindowController()
        {
            return _kernel.Get<ISliderWindowController>();
        }

        public IReportProblemWindowController CreateReportProblemWindowController()
        {
            return _kernel.Get<IReportProblemWindowController>();
        }

        public IStoreController CreateStoreController(string gameType = null)
        {
            // gameType is passed as the binding name, as in CreatePlayersListViewController.
            return _kernel.Get<IStoreController>(gameType);
        }

        public ISpinnerController CreateSpinnerController()
        {
            return _kernel.Get<ISpinnerController>();
        }

        public IDieWindowController CreateDieWindowController()
        {
            return _kernel.Get<IDieWindowController>();
        }

        public IMessageWindowController CreateMessageWindowController()
        {
            return _kernel.Get<IMessageWindowController>();
        }

        public IOnlineHelpController CreateOnlineHelpController()
        {
            return _kernel.Get<IOnlineHelpController>();
        }

        public ISkinListController CreateSkinListController()
        {
            return _kernel.Get<ISkinListController>();
        }

        public ITeleportToPlayerWindowController CreateTeleportToPlayerWindowController()
        {
            return _kernel.Get<ITeleportToPlayerWindowController>();
        }

        public IAdsToolsController CreateAdsToolsController()
        {
            return _kernel.Get<IAdsToolsController>();
        }

        public IThreeButtonsDialogWindowController CreateThreeButtonsDialogWindowController()
        {
            return _kernel.Get<IThreeButtonsDialogWindowController>();
        }

        public IOptionsController CreateOptionsController(string gameType = null)
        {
            // As with the store controller, gameType names the binding to resolve.
            return _kernel.Get<IOptionsController>(gameType);
        }

        /// <summary>
        /// Works depth-first. The object's own Release runs first and returns its children, each
        /// child is released recursively, and only then is the object handed back to the kernel. A
        /// null list means there are no children.
        /// </summary>
        public void Release(IReleasable releasable)
        {
            IList<IReleasable> releasables = releasable.Release();

            if (releasables != null)
                foreach (IReleasable r in releasables)
                    Release(r);

            _kernel.Release(releasable);
        }
    }
}
