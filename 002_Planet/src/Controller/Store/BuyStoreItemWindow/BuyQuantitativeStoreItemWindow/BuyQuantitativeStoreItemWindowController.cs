/*
 * Buy window for a store item with a chosen quantity between 1 and 64. Show opens it with the
 * amount fitted into that range. The view's two-argument Closed, subscribed in the constructor,
 * runs the base close handling first and then passes the button and quantity to the one handler in
 * _closed.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.View;
using Planet.View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using UnityEngine;

namespace Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
	internal class BuyQuantitativeStoreItemWindowController : BuyStoreItemWindowController, IBuyQuantitativeStoreItemWindowController
	{
		public const int MinValue = 1;
		public const int MaxValue = 64;

		#region Fields

		private readonly IBuyQuantitativeStoreItemWindowView _view;
		private Action<WindowButtonType, int> _closed;

		#endregion

		#region Con(De)structors

		public BuyQuantitativeStoreItemWindowController(IViewStack viewStack, IBuyQuantitativeStoreItemWindowView view,
			IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
			: base(viewStack, view, modalViewStack, adsToolsController)
		{
			_view = view;
			_view.Closed += ViewOnClosed;
		}

		#endregion

		#region Events

		public event Action<WindowButtonType, int> Closed
		{
			add
			{
				_closed = null;
				_closed += value;
			}
			remove { _closed -= value; }
		}

		#endregion

		#region Methods

		public void Show(IExchangeStoreItem exchangeStoreItem, int amount)
		{

			// Out-of-range amounts are pulled to the nearest limit: 0 gives 1, and 100 gives 64.
			amount = MathU.Clamp(amount, MinValue, MaxValue);
			_view.Show(exchangeStoreItem, amount);
			ShowView();
		}


		public override void Show(IExchangeStoreItem exchangeStoreItem)
		{
			// The one-argument overload starts at 1, the same as MinValue.
			_view.Show(exchangeStoreItem, 1);
			ShowView();
		}

		private void ViewOnClosed(WindowButtonType windowButtonType, int value)
		{
			// The base handling runs before subscribers hear the quantity, and the value is passed
			// on without clamping here.
			base.ViewOnClosed(windowButtonType);
			if (_closed != null) _closed(windowButtonType, value);
		}

		#endregion

	}
}
