/*
 * A StoreController variant that passes every dependency through unchanged and differs only in
 * turning on ShowRentChunkButton at construction.
 */
using Planet.Controller.Audio;
using Planet.Controller.Network;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using Planet.Controller.Store.SkinList;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Store;
using Planet.View.Store.StoreItem;

namespace Planet.Controller.Store
{
	/// <summary>
	/// Has no members of its own, so all store behavior comes from StoreController.
	/// </summary>
	internal class CreativeStoreController : StoreController
	{
		/// <summary>
		/// Arguments reach the base by position in the same order they are received, so any change
		/// to the base parameter list must be mirrored here.
		/// </summary>
		public CreativeStoreController(IStoreView view, IViewStack viewStack, IStoreService storeService, IAccount account,
			IPoolableFactory<IStoreItemView> storeItemFactory, ISpinnerController spinnerController, 
			IBuyStoreItemWindowController buyStoreItemWindowController, IWindowsService windowsService, ISkinListController skinListController,
			ISkinService skinService, IBuyQuantitativeStoreItemWindowController buyQuantitativeStoreItemWindowController, 
			IConnectionService connectionService, IOptions options, IAudioController audioController, IAdsToolsController adsToolsController)
			: base(view, viewStack, storeService, account, storeItemFactory, spinnerController, buyStoreItemWindowController, 
				windowsService, skinListController, skinService, buyQuantitativeStoreItemWindowController, 
				connectionService, options, audioController, adsToolsController)
		{
            //Отображать кнопку аренды
            ShowRentChunkButton = true;
        }
	}
}
