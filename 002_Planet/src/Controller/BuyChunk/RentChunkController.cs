/*
 * Drives the chunk-rent screen. The player selects chunks in the view, presses rent and picks a
 * number of days in the shared slider window. The controller then raises RentChunksClicked with
 * the days and chunk list, or, when the store is enabled and coins fall short, offers a trip to
 * the store. The flag _wentToStore carries that choice across the screen being left and shown
 * again, so on return the slider reopens after a successful purchase or the shortfall dialog
 * reappears. Account updates keep the price legend current, and each user action reports activity
 * to the connection service.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Network;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Controller.Shared.AdsTools;
using Planet.Service.ModalWindowsService;
using Planet.Service.Store;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.RentChunkView;
using Uniject.Interface;

namespace Planet.Controller.BuyChunk
{
	public class RentChunkController : InteractableViewController, IRentChunkController
	{
		private readonly IAccount _account;
		private readonly IOptions _options;
		private readonly ISetupProtocolSettings _setupProtocolSettings;
		private readonly IThreadController _threadController;
		private readonly IRentChunkView _view;
		private readonly IWindowsService _windowsService;
		/// <summary>
		/// Selection captured when rent is pressed; ShowSlider reads its count, and this list is
		/// what RentChunksClicked carries.
		/// </summary>
		private List<Vector2i> _chunkPositions;
		private readonly IRentableChecker _rentableChecker;
		private readonly IConnectionService _connectionService;
		private Action _closed;
		private bool _wentToStore;
		private readonly IStoreService _storeService;
		/// <summary>
		/// Days chosen on the slider's positive close; the price check uses it, including the
		/// recheck after returning from the store.
		/// </summary>
		private int _daysRent;

		/// <summary>
		/// Each add drops every earlier handler, so only the most recent subscriber receives
		/// Closed.
		/// </summary>
		public event Action Closed
		{
			add { _closed = null; _closed += value; }
			remove { _closed -= value; }
		}

		public event Action ChunkListButtonClicked;
		public event Action<long> GotoStoreSelected;
		public event Action<int, List<Vector2i>> RentChunksClicked;

		public RentChunkController(IRentChunkView view, IViewStack viewStack, IOptions options, IWindowsService windowsService, IThreadController threadController, ISetupProtocolSettings setupProtocolSettings, IAccount account, IRentableChecker rentableChecker, IAdsToolsController adsToolsController, IConnectionService connectionService, IStoreService storeService)
			: base(view, viewStack, adsToolsController)
		{
			_view = view;
			_view.RentButtonClicked += ViewOnRentButtonClicked;
			_view.ChunkListButtonClicked += ViewOnChunkListButtonClicked;
			_view.UnavailableChunkClicked += ViewOnUnavailableChunkClicked;
			_options = options;
			_windowsService = windowsService;
			_threadController = threadController;
			_setupProtocolSettings = setupProtocolSettings;
			_account = account;
			_account.Updated += AccountOnUpdated;
			_rentableChecker = rentableChecker;
			_connectionService = connectionService;
			_storeService = storeService;
		}

		/// <summary>
		/// Refreshes the price legend when coins change, and reopens the slider if it is already
		/// visible over this screen so its limits follow the new balance.
		/// </summary>
		private void AccountOnUpdated()
		{
			Logger.Log(Logger.LogComponents.GUI, "RentCHunk - on account updated. coins: " + _account.Coins);
			_view.UpdateRentPriceLegend(_account.Coins, _setupProtocolSettings.ChunkRentPrice);
			if (_view.IsShown && _windowsService.SliderWindowController.View.IsShown)
				ShowSlider();
		}

		public override IView View
		{
			get { return _view; }
		}

		public override IList<IReleasable> Release()
		{
			return base.Release();
		}

		public void Show(Vector2i chunkPosition, float playerRotation, bool restoreSelectedChunks)
		{
			ShowView();
			_view.Init(chunkPosition, _options.ChunkletLookRadius, _rentableChecker, playerRotation, restoreSelectedChunks);
			_view.UpdateRentPriceLegend(_account.Coins, _setupProtocolSettings.ChunkRentPrice);
		}

		/// <summary>
		/// After a store trip the flag is cleared first so the follow-up runs once; a failed
		/// purchase reruns the funds check with the stored days and the current selection.
		/// </summary>
		public override void ShowView(bool nonStackable = false)
		{
			base.ShowView(nonStackable);
			if (_wentToStore)
			{
				_wentToStore = false;
				if (_storeService.LastPurchaseSucceeded)
					ShowSlider();
				else
					ShowInsufficientFundsMessage();
			}
		}

		public void UpdateRentPriceLegend()
		{
			_connectionService.UserActivity();
			_view.UpdateRentPriceLegend(_account.Coins, _setupProtocolSettings.ChunkRentPrice, true);
		}

		/// <summary>
		/// Both the rentability lookup and the view update run inside the main-thread task, not on
		/// the caller's thread.
		/// </summary>
		public void RefreshChunkRentability(Vector2i chunkPosition)
		{
			_threadController.AddTaskToMainThread(() => _view.SetChunkRentable(chunkPosition, _rentableChecker.GetChunkRentabilityType(chunkPosition)));
		}

		/// <summary>
		/// Unsubscribes first because ShowSlider subscribes on every opening; without this the
		/// handler would stack up. Any non-positive button closes without renting.
		/// </summary>
		private void SliderWindowControllerOnClosed(WindowButtonType windowButtonType, int enteredValue)
		{
			_windowsService.SliderWindowController.Closed -= SliderWindowControllerOnClosed;
			if (windowButtonType != WindowButtonType.Positive)
				return;
			_daysRent = enteredValue;
			if (ShowInsufficientFundsMessage())
				return;
			OnRentChunksClicked(_daysRent, _chunkPositions);
		}

		private bool ShowInsufficientFundsMessage()
		{
			if (PlatformDependentConstants.StoreEnabled)
			{
				// Price uses the view's current selection count. Example: a rent price of 10, 3
				// chunks and 7 days give 210; with 150 coins the dialog reports 60 missing and
				// this returns true, so renting is held back.
				long price = _setupProtocolSettings.ChunkRentPrice * _view.SelectedChunks.Count * _daysRent;
				if (price > _account.Coins)
				{
					// This lambda is never removed, but the next subscription replaces it,
					// because the dialog's Closed keeps only one handler.
					_windowsService.DialogWindowController.Closed += buttonType =>
					{
						switch (buttonType)
						{
							case WindowButtonType.Positive:
								_wentToStore = true;
								OnGotoStoreSelected(price);
								break;
							default:
								ShowSlider();
								break;
						}
					};
					_windowsService.DialogWindowController.ShowInsufficientFundsDialog(price - _account.Coins);
					return true;
				}
			}
			return false;
		}

		private void ViewOnChunkListButtonClicked()
		{
			_connectionService.UserActivity();
			OnChunkListButtonClicked();
		}

		private void OnChunkListButtonClicked()
		{
			var handler = ChunkListButtonClicked;
			if (handler != null) handler();
		}

		/// <summary>
		/// An empty selection only shows a hint. Otherwise the selection is stored before the
		/// slider opens, since ShowSlider and the later rent event depend on it.
		/// </summary>
		private void ViewOnRentButtonClicked()
		{
			_connectionService.UserActivity();
			if (_view.SelectedChunks.Count == 0)
			{
				_windowsService.MessageWindowController.ShowSelectRentChunksMessage();
				return;
			}
			_chunkPositions = _view.SelectedChunks;
			ShowSlider();
		}

		/// <summary>
		/// Requires _chunkPositions to have been set by a rent click first; the slider receives 1,
		/// 30, 30 and the number of chosen chunks.
		/// </summary>
		private void ShowSlider()
		{
			_windowsService.SliderWindowController.Closed += SliderWindowControllerOnClosed;
			_windowsService.SliderWindowController.Show(1, 30, 30, _chunkPositions.Count);
		}

		/// <summary>
		/// Only the spawn-zone and rented-by-other statuses show a message, but every status
		/// refreshes the legend.
		/// </summary>
		private void ViewOnUnavailableChunkClicked(ChunkRentStatus chunkRentStatus)
		{
			_connectionService.UserActivity();
			switch (chunkRentStatus)
			{
				case ChunkRentStatus.SpawnZone:
					_windowsService.MessageWindowController.ShowSpawnZoneRentRestrictionError();
					break;
				case ChunkRentStatus.RentedByOtherPlayer:
					_windowsService.MessageWindowController.ShowPrivateChunkRestrictionError();
					break;
			}
			_view.UpdateRentPriceLegend(_account.Coins, _setupProtocolSettings.ChunkRentPrice);
		}

		private void OnGotoStoreSelected(long price)
		{
			var handler = GotoStoreSelected;
			if (handler != null) handler(price);
		}

		private void OnRentChunksClicked(int days, List<Vector2i> chunkPositions)
		{
			var handler = RentChunksClicked;
			if (handler != null) handler(days, chunkPositions);
		}

		protected override void OnClosed()
		{
			var handler = _closed;
			if (handler != null) handler();
		}
	}
}
