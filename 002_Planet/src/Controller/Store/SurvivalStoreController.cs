/*
 * Store controller that differs from StoreController only by turning ShowTeleportScroll on, so the
 * exchange list includes teleport scroll entries that show the count passed to Show or Update.
 */
using Planet.Controller.Audio;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using Planet.Controller.Store.SkinList;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.ModalWindowsService;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Store;
using Planet.View.Store.StoreItem;
using Planet.Controller.Network;

namespace Planet.Controller.Store
{
    internal class SurvivalStoreController : StoreController
    {
        public SurvivalStoreController(IStoreView view, IViewStack viewStack, IStoreService storeService, IAccount account,
            IPoolableFactory<IStoreItemView> storeItemFactory, ISpinnerController spinnerController,
            IBuyStoreItemWindowController buyStoreItemWindowController, IWindowsService windowsService,
            ISkinListController skinListController, ISkinService skinService,
            IBuyQuantitativeStoreItemWindowController buyQuantitativeStoreItemWindowController,
            IConnectionService connectionService, IOptions options, IAudioController audioController, 
            IAdsToolsController adsToolsController)
            : base(
                  view, viewStack, storeService, account, storeItemFactory, spinnerController,
                  buyStoreItemWindowController, windowsService, skinListController, skinService,
                  buyQuantitativeStoreItemWindowController, connectionService, options, audioController,
                  adsToolsController)
        {
            // Set after the base constructor, whose first exchange fill has already run with the
            // flag false; later fills from Show, Update or account updates include the entry.
            ShowTeleportScroll = true;
        }
    }
}
