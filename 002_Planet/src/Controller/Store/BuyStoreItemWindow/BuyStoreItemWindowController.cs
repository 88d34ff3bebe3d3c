/*
 * Basic buy window for one store item: Show hands the item to the view and opens the window, with
 * ShowAds overridden to false.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.View;
using Planet.View.Store.BuyStoreItemWindow;

namespace Planet.Controller.Store.BuyStoreItemWindow
{
	internal class BuyStoreItemWindowController : DialogWindowController, IBuyStoreItemWindowController
	{
		private readonly IBuyStoreItemWindowView _view;

		public BuyStoreItemWindowController(IViewStack viewStack, IBuyStoreItemWindowView view, IModalViewStack modalViewStack,
			IAdsToolsController adsToolsController)
			: base(viewStack, view, modalViewStack, adsToolsController)
		{
			_view = view;
		}

		/// <summary>
		/// Virtual so the quantity window can replace it and start at an amount of 1.
		/// </summary>
		public virtual void Show(IExchangeStoreItem exchangeStoreItem)
		{
			_view.Show(exchangeStoreItem);
			ShowView();
		}

		protected override bool ShowAds
		{
			//Здесь реклама не нужна.
			get { return false; }
		}

	}
}
