/*
 * Options screen for creative mode, which opens the store under the "creative" key.
 */
using Planet.Controller.Audio;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Store;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.View;
using Planet.View.Shared.Options;

namespace Planet.Controller.Shared.Options
{
    class CreativeOptionsController : OptionsController
    {
        public CreativeOptionsController(IViewStack viewStack, IOptionsView view, IWindowsService windowsService, IOptionsService optionsService, ISetupProtocolSettings setupProtocolSettings, IViewControllerFactory viewControllerFactory, IAudioController audioController, IAdsToolsController adsToolsController)
            : base(viewStack, view, windowsService, optionsService, setupProtocolSettings, viewControllerFactory, audioController, adsToolsController)
        {
            // The tutorial option is switched off again after the base constructor has done so.
            view.SetEnableTutorialState(false);
        }

        protected override IStoreController StoreController
        {
            get
            {
                // The store controller is created on first access and cached in the base's
                // protected field.
                return StoreControllerBackingField ??
                       (StoreControllerBackingField = ViewControllerFactory.CreateStoreController("creative"));
            }
        }
    }
}
