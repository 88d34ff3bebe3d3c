/*
 * Lists the account's rented plots and turns the player's choices in that list into one Closed
 * callback carrying an action type, plot positions, rental days and a title. View events open
 * helper windows from the windows service: title input, day slider and confirmation dialogs. Their
 * answers come back to handlers that read fields stored when the dialog was opened, such as the
 * title position, the positions to remove, the renew position and the pending action. Account
 * updates rebuild the view model's item list, and the view is refreshed only while it is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums.View;
using Planet.Model;
using Planet.Model.Options;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Service.ModalWindowsService;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.Windows.ListWindows;
using Planet.View.Game.Windows.RentedChunksListWindow;

namespace Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow
{
    public class RentedChunksListWindowController : OffsettableViewController,
        IRentedChunksListWindowController
    {
        private readonly Model.Options.IAccount _account;
        private readonly Model.Options.ISetupProtocolSettings _setupProtocolSettings;
        private readonly IRentedChunksListWindowView _view;
        private readonly IRentedChunksListWindowViewModel _viewModel;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// Plot whose title is being edited; it is set before the title input opens and read when
        /// that input answers.
        /// </summary>
        private Vector2i _changeTitlePosition;
        private Action<RentedChunksListWindowActionType, List<Vector2i>, int, string> _closed;
        /// <summary>
        /// Action chosen before the day slider opens, either renewing one plot or renting all; it
        /// is fired once the slider is confirmed and, with the store enabled, affordable.
        /// </summary>
        private RentedChunksListWindowActionType _eventToBeFired;
        private Vector2i _position;
        /// <summary>
        /// Positions from the last remove click, kept until the remove confirmation dialog answers.
        /// </summary>
        private List<Vector2i> _positionsToRemove;
        private Vector2i _referencePoint;

        public RentedChunksListWindowController(
            IRentedChunksListWindowView view,
            Model.View.IViewModelFactory viewModelFactory,
            IViewStack viewStack,
            IWindowsService windowsService,
            Model.Options.IAccount account,
            Controller.Shared.AdsTools.IAdsToolsController adsToolsController,
            Model.Options.ISetupProtocolSettings setupProtocolSettings)
            : base(view, viewStack, adsToolsController)
        {
            _view = view;
            // The view model is built over the account's rented plot collection, and
            // AccountOnUpdated asks it to rebuild its items whenever the account changes.
            _viewModel = viewModelFactory.CreateRentedChunksListWindowViewModel(account.RentedChunks);
            _windowsService = windowsService;
            _account = account;
            _setupProtocolSettings = setupProtocolSettings;

            account.Updated += AccountOnUpdated;

            _view.ActionButtonClicked += ViewOnRentAllClicked;
            _view.ChangeTitleClicked += ViewOnChangeTitleClicked;
            _view.RenewRentClicked += ViewOnRenewRentClicked;
            _view.RemoveRentClicked += ViewOnRemoveRentClicked;
            _view.RentChunkButtonClicked += ViewOnRentChunkButtonClicked;
            _view.ItemClicked += ViewOnItemClicked;
        }

        public override IView View
        {
            get { return _view; }
        }

        public event Action<RentedChunksListWindowActionType, List<Vector2i>, int, string> Closed
        {
            add
            {
                // Assigning null before adding means each subscription replaces the previous
                // handler, so only the latest subscriber receives the callback.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        public override void ShowView(bool nonStackable)
        {
            // The flag is not used; showing again reuses the reference point stored by the last
            // Show call.
            Show(_referencePoint);
        }

        public void Show(Vector2i referencePoint)
        {
            _referencePoint = referencePoint;
            // The reference point reaches the view model before the view is shown and initialized
            // from it, so the view model already holds it when the view reads it.
            _viewModel.SetReferencePoint(referencePoint);
            
            base.ShowView(false);
            _view.Initialize(_viewModel);
            _view.ResetPosition();
        }

        public override void Close()
        {
            // Base Close takes this window off the view stack; the Close action is reported
            // afterward for whoever waits on the list.
            base.Close();
            OnClosed(RentedChunksListWindowActionType.Close);
        }

        private void AccountOnUpdated()
        {
            _viewModel.UpdateItemList();

            // A hidden view is not refreshed; it picks up the rebuilt list when Show initializes
            // it again.
            if (_view.IsShown)
            {
                _view.Refresh();
            }
        }

        private void InputWindowControllerOnClosed(WindowButtonType windowButtonType, string title)
        {
            // Detaching first keeps this handler from running on later, unrelated uses of the
            // shared input window.
            _windowsService.InputWindowController.Closed -= InputWindowControllerOnClosed;
            
            if (windowButtonType == WindowButtonType.Positive)
            {
                var title1 = title;
                // Reports the entered title with the position saved in ViewOnChangeTitleClicked;
                // any non-positive answer reports nothing.
                OnClosed(RentedChunksListWindowActionType.SetChunkTitle, _changeTitlePosition, title: title1);
            }
        }

        private void RemoveExpiredChunksDialogOnClosed(WindowButtonType windowButtonType)
        {
            if (windowButtonType == WindowButtonType.Positive)
            {
                // Reports the positions stored by ViewOnRemoveRentClicked, whether one or several,
                // for removal.
                OnClosed(RentedChunksListWindowActionType.RemoveChunkRent, _positionsToRemove);
            }
        }

        private void SliderWindowControllerOnClosed(WindowButtonType windowButtonType, int daysAmount)
        {
            // The slider window is shared, so detaching before anything else means a cancelled
            // slider leaves no handler behind.
            _windowsService.SliderWindowController.Closed -= SliderWindowControllerOnClosed;
            
            if (windowButtonType != WindowButtonType.Positive)
            {
                return;
            }

            // Prices are checked only when the store is enabled; otherwise the chosen action is
            // fired straight away.
            if (PlatformDependentConstants.StoreEnabled)
            {
                var itemCount = _eventToBeFired == RentedChunksListWindowActionType.RenewChunkRent ? 1 : _viewModel.Items.Count;
                // Renewing one plot counts one plot; renting all counts every listed plot. For
                // example, a price of 10, 4 plots and 30 days gives 1200.
                var totalPrice = _setupProtocolSettings.ChunkRentPrice * itemCount * daysAmount;

                // When coins fall short, the action is not fired and the dialog shows the
                // shortfall: a total of 1200 against 1000 coins shows 200.
                if (totalPrice > _account.Coins)
                {
                    _windowsService.DialogWindowController.Closed += buttonType =>
                    {
                        // Accepting the dialog collects every listed plot whose time left is zero
                        // or negative and reports them with GoToStore together with the chosen
                        // days.
                        if (buttonType == WindowButtonType.Positive)
                        {
                            var chunksToRemove = new List<Vector2i>();
                            for (var i = 0; i < _viewModel.Items.Count; i++)
                            {
                                var rentedChunk = (IRentedChunk) _viewModel.Items[i].Second;
                                if (rentedChunk.TimeLeft.Ticks <= 0)
                                {
                                    chunksToRemove.Add(rentedChunk.Position);
                                }
                            }

                            OnClosed(RentedChunksListWindowActionType.GoToStore, chunksToRemove, daysAmount);
                        }
                    };
                    _windowsService.DialogWindowController.ShowInsufficientFundsDialog(totalPrice - _account.Coins);
                    return;
                }
            }
            // Fires the stored action with the stored position and the slider's day count.
            OnClosed(_eventToBeFired, _position, daysAmount);
        }

        private void ViewOnChangeTitleClicked(Vector2i position, bool canBeUsed)
        {
            // canBeUsed comes from the view; when it is false, a message about expired plots is
            // shown instead.
            if (canBeUsed)
            {
                _changeTitlePosition = position;

                // The title that prefills the input dialog comes from the account's list, not from
                // the view model.
                var rentedChunk = _account.RentedChunks.FirstOrDefault(i => i.Position == position);
                if (rentedChunk == null)
                {
                    Logger.LogError(Logger.LogComponents.GUI,
                        "There is no rented chunk in RentedChunkListWindow with such coordinates: " + position +
                        ". This shouldn't happen ©");
                    return;
                }
                _windowsService.InputWindowController.ShowChunkTitleInputDialog(rentedChunk.Title);
                _windowsService.InputWindowController.Closed += InputWindowControllerOnClosed;
            }
            else
            {
                _windowsService.MessageWindowController.ShowCantChangeTitleExpiredChunk();
            }
        }

        private void ViewOnItemClicked(Vector2i position)
        {
            Logger.Log(Logger.LogComponents.GUI, "Item clicked: " + position);

            // Confirming the teleport calls base.Close rather than this class's Close, so the
            // window leaves the stack without also reporting the Close action; only
            // TeleportToChunk is reported.
            _windowsService.DialogWindowController.ShowTeleportToChunkDialog(position);
            _windowsService.DialogWindowController.Closed += buttonType =>
            {
                if (buttonType != WindowButtonType.Positive)
                {
                    return;
                }
                base.Close();
                OnClosed(RentedChunksListWindowActionType.TeleportToChunk, position);
            };
        }

        private void ViewOnRemoveRentClicked(List<Vector2i> chunkPositions, bool canBeUsed)
        {
            if (canBeUsed)
            {
                // Stored because the confirmation dialog answers later, through
                // RemoveExpiredChunksDialogOnClosed.
                _positionsToRemove = chunkPositions;
                Logger.Log(Logger.LogComponents.GUI, "Remove for: " + chunkPositions);

                // One position gets a dialog naming its X and Z, while several get the remove-all
                // dialog; both answer through the same handler.
                if (_positionsToRemove.Count == 1)
                {
                    _windowsService.DialogWindowController.Closed += RemoveExpiredChunksDialogOnClosed;
                    _windowsService.DialogWindowController.ShowRemoveExpiredChunksDialog(_positionsToRemove[0].X,
                        _positionsToRemove[0].Z);
                }
                else
                {
                    _windowsService.DialogWindowController.Closed += RemoveExpiredChunksDialogOnClosed;
                    _windowsService.DialogWindowController.ShowRemoveAllExpiredChunksDialog();
                }
            }
            else
            {
                _windowsService.MessageWindowController.ShowCantRemoveNonExpiredChunkMessage();
            }
        }

        private void ViewOnRenewRentClicked(Vector2i chunkPosition)
        {
            // Position and action are stored for SliderWindowControllerOnClosed, which prices a
            // renewal as one plot.
            _position = chunkPosition;
            _eventToBeFired = RentedChunksListWindowActionType.RenewChunkRent;

            Logger.Log(Logger.LogComponents.GUI, "RenewRent for: " + chunkPosition);

            _windowsService.SliderWindowController.Closed += SliderWindowControllerOnClosed;
            _windowsService.SliderWindowController.Show(1, 30, 30, 1);
        }

        private void ViewOnRentAllClicked()
        {
            _eventToBeFired = RentedChunksListWindowActionType.RentAllClicked;

            _windowsService.SliderWindowController.Closed += SliderWindowControllerOnClosed;
            // The last argument is the number of listed items here and 1 for a renewal, matching
            // the item counts used in pricing.
            _windowsService.SliderWindowController.Show(1, 30, 30, _viewModel.Items.Count);
        }

        private void ViewOnRentChunkButtonClicked()
        {
            // Reports RentChunkClicked without closing the window.
            OnClosed(RentedChunksListWindowActionType.RentChunkClicked);
        }

        private void OnClosed(RentedChunksListWindowActionType rentedChunksListWindowActionType,
            List<Vector2i> chunkPositions = null, int rentDays = 0, string title = null)
        {
            // Copying the delegate to a local before the null check means an unsubscribe between
            // the check and the call cannot lead to a null invocation.
            var handler = _closed;
            if (handler != null)
            {
                handler(rentedChunksListWindowActionType, chunkPositions, rentDays, title);
            }
        }

        private void OnClosed(RentedChunksListWindowActionType rentedChunksListWindowActionType,
            Vector2i chunkPosition, int rentDays = 0, string title = null)
        {
            // Wraps a single position in a one-element list so that every callback shares one
            // signature.
            OnClosed(rentedChunksListWindowActionType, new List<Vector2i> {chunkPosition}, rentDays, title);
        }
    }
}
