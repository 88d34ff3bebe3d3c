/*
 * Drives the options screen. Item clicks and slider moves from the view become setter calls on the
 * options service. It also runs two multi-step flows through shared windows. Renaming goes from
 * the input window to local checks, then a spinner, then the service result; any error window
 * leads back to the input window. The skin list can send the player to the store, and closing the
 * store reopens the skin list. Child controllers come lazily from the factory and are cached.
 * Closing saves the options and raises Closed with whether the skin list is open.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Audio;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store;
using Planet.Controller.Store.SkinList;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.Tools;
using Planet.View;
using Planet.View.Shared.Options;
using protocol;
using Uniject.Interface;
using MathU = UnityEngine.MathU;

namespace Planet.Controller.Shared.Options
{
    public class OptionsController : InteractableViewController, IOptionsController
    {
        private readonly IOptionsService _optionsService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        /// <summary>
        /// Protected so subclasses can create their own store controller.
        /// </summary>
        protected readonly IViewControllerFactory ViewControllerFactory;
        private readonly IAudioController _audioController;
        private readonly IOptionsView _view;
        private readonly IWindowsService _windowsService;
        
        /// <summary>
        /// Created lazily by the SpinnerController property.
        /// </summary>
        private ISpinnerController _spinnerController;
        private ISkinListController _skinListController;
        /// <summary>
        /// Protected so a subclass's StoreController override can cache into it.
        /// </summary>
        protected IStoreController StoreControllerBackingField;
        /// <summary>
        /// Set when the skin list closes to open the store; the store's close handler then reopens
        /// the skin list.
        /// </summary>
        private bool _skinListWasShown;
        /// <summary>
        /// True from ShowSkinList until the skin list closes; it is passed to Closed.
        /// </summary>
        private bool _skinListIsShowing;
        /// <summary>
        /// The item chosen in the skin list, kept so the reopened list can start from it.
        /// </summary>
        private IExchangeStoreItem _skinListExchangeStoreItem;

        public OptionsController(IViewStack viewStack, IOptionsView view, IWindowsService windowsService, IOptionsService optionsService, ISetupProtocolSettings setupProtocolSettings, IViewControllerFactory viewControllerFactory, IAudioController audioController, IAdsToolsController adsToolsController)
            : base(view, viewStack, adsToolsController)
        {
            _windowsService = windowsService;
            _optionsService = optionsService;
            _setupProtocolSettings = setupProtocolSettings;
            ViewControllerFactory = viewControllerFactory;
            _audioController = audioController;
            _view = view;
            _view.ClickableOptionsItemClicked += ViewOnClickableOptionsItemClicked;
            _view.SliderOptionsItemChanged += ViewOnSliderOptionsItemChanged;
            _view.NamedValuesSliderOptionsItemChanged += ViewOnNamedValuesSliderOptionsItemChanged;
            // The tutorial option is turned off for every options screen.
            _view.SetEnableTutorialState(false); 
        }

        public event Action<bool> Closed;

        private ISkinListController SkinListController
        {
            // The skin list controller is created on first use and reused afterwards.
            get { return _skinListController ?? (_skinListController = ViewControllerFactory.CreateSkinListController()); }
        }

        private ISpinnerController SpinnerController {
            get { return _spinnerController ?? (_spinnerController = ViewControllerFactory.CreateSpinnerController()); }
        }

        protected virtual IStoreController StoreController
        {
            get
            {
                return StoreControllerBackingField ??
                       (StoreControllerBackingField = ViewControllerFactory.CreateStoreController(null));
            }
        }

        public override IView View
        {
            get
            {
                return _view;
            }
        }

        public void Show(bool inGame)
        {
            // The view is shown before its items are initialized for in-game or menu use.
            ShowView();

            _view.InitializeOptionsItem(inGame);
        }

        public void ShowAndSelectGroup(OptionsGroupType groupType, bool inGame = true)
        {
            Show(inGame);
            // Selects the group after Show, so the items already exist.
            _view.SelectGroup(groupType);
        }

        /// <summary>
        /// When the skin list closes toward the store, the Closed subscription is kept so the
        /// reopened list reports back here again; closing without the store ends the flow and
        /// unsubscribes.
        /// </summary>
        private void SkinListControllerOnClosed(bool goToStore, IExchangeStoreItem exchangeStoreItem)
        {
            if (goToStore)
            {
                _skinListExchangeStoreItem = exchangeStoreItem;
                // A chargeable item opens the store for its cost; a null item or a cost of zero or
                // less opens the plain purchase store.
                if (exchangeStoreItem != null && exchangeStoreItem.Cost > 0)
                    StoreController.Show(exchangeStoreItem.Cost);
                else
                    StoreController.Show(StoreType.Purchase);
                StoreController.Closed += StoreControllerOnClosed;
                _skinListWasShown = true;
            }
            else
                SkinListController.Closed -= SkinListControllerOnClosed;
            _skinListIsShowing = false;
        }

        private void StoreControllerOnClosed(StoreControllerActionType storeControllerActionType)
        {
            // A one-shot handler that removes itself first, so a later use of the store from
            // elsewhere does not reopen the skin list.
            StoreController.Closed -= StoreControllerOnClosed;
            // Any action other than Close is only logged; the skin list is still reopened.
            if (storeControllerActionType != StoreControllerActionType.Close)
                Logger.LogWarning("Such StoreControllerActionType " + storeControllerActionType);
            if (_skinListWasShown)
            {
                SkinListController.Show(_skinListExchangeStoreItem);
                // The remembered item and flag are cleared after reopening, so the next store
                // close from another path does nothing here.
                _skinListExchangeStoreItem = null;
                _skinListWasShown = false;
            }
        }

        private void InputWindowControllerOnClosed(WindowButtonType windowButtonType, string name)
        {
            // Any button other than Positive cancels renaming and ends the input window
            // subscription.
            if (windowButtonType != WindowButtonType.Positive)
            {
                _windowsService.InputWindowController.Closed -= InputWindowControllerOnClosed;
                return;
            }
            // The name is trimmed in place; an empty or all-space name shows an error whose close
            // reopens the input window.
            if (string.IsNullOrEmpty(name = name.Trim()))
            {
                _windowsService.MessageWindowController.ShowEmptyNameErrorMessage();
                _windowsService.MessageWindowController.Closed += ChangeNameErrorWindowOnClosed;
                return;
            }
            // Both bounds are inclusive; for example, with a minimum of 3 and a maximum of 16,
            // "ab" fails while 3 to 16 characters pass.
            if (name.Length < _setupProtocolSettings.MinNicknameLength || name.Length > _setupProtocolSettings.MaxNicknameLength)
            {
                _windowsService.MessageWindowController.ShowInvalidNicknameErrorMessage();
                _windowsService.MessageWindowController.Closed += ChangeNameErrorWindowOnClosed;
                return;
            }
            // The spinner shows "connecting" for 3 seconds, and both result events are subscribed
            // before the request, so a result raised during the call is still caught.
            SpinnerController.Show(WaitingType.Connecting, 3);
            _optionsService.ChangeNicknameFailed += OptionsServiceOnChangeNicknameFailed;
            _optionsService.ChangeNicknameSucceeded += OptionsServiceOnChangeNicknameSucceeded;
            _optionsService.ChangeNickname(name);
        }

        private void OptionsServiceOnChangeNicknameFailed(ActionError actionError)
        {
            SpinnerController.Close();
            // Both result handlers are removed on either outcome, so each rename request is
            // answered only once.
            _optionsService.ChangeNicknameFailed -= OptionsServiceOnChangeNicknameFailed;
            _optionsService.ChangeNicknameSucceeded -= OptionsServiceOnChangeNicknameSucceeded;
            // Subscribed before the message is shown, so closing any of the error messages reopens
            // the input window.
            _windowsService.MessageWindowController.Closed += ChangeNameErrorWindowOnClosed;
            switch (actionError)
            {
                case ActionError.INVALID_NICKNAME:
                    _windowsService.MessageWindowController.ShowInvalidNicknameErrorMessage();
                    break;
                case ActionError.BAD_WORD:
                    _windowsService.MessageWindowController.ShowBadWordErrorMessage();
                    break;
                case ActionError.NICKNAME_ALREADY_IN_USE:
                    _windowsService.MessageWindowController.ShowNicknameAlreadyInUseErrorMessage();
                    break;
                // Unknown errors show a generic server error and are logged with the error value.
                default:
                    _windowsService.MessageWindowController.ShowInternalServerErrorMessage();
                    Logger.LogError(Logger.LogComponents.Network, "Uncaught error: " + actionError);
                    break;
            }
        }

        private void OptionsServiceOnChangeNicknameSucceeded()
        {
            SpinnerController.Close();
            _optionsService.ChangeNicknameFailed -= OptionsServiceOnChangeNicknameFailed;
            _optionsService.ChangeNicknameSucceeded -= OptionsServiceOnChangeNicknameSucceeded;
            // On success the view is initialized again, without going back to the input window.
            _view.Initialize();
        }

        private void ChangeNameErrorWindowOnClosed()
        {
            // A one-shot handler that removes itself before reopening the input window, so later
            // uses of the shared message window are not affected.
            _windowsService.MessageWindowController.Closed -= ChangeNameErrorWindowOnClosed;
            ShowUsernameInputWindow();
        }

        private void ViewOnSliderOptionsItemChanged(SliderOptionsItemType sliderOptionsItemType, float value)
        {
            switch (sliderOptionsItemType)
            {
                case SliderOptionsItemType.ViewDistance:
                    // Slider 0 to 1 maps to radius 2 up to Max, e.g. Max 8 with value 0.5 gives 5.
                    _optionsService.SetChunkletLookRadius(MathU.FloorToInt(value * (_optionsService.Options.MaxChunkletRadius - 2) + 2));
                    break;
                case SliderOptionsItemType.DarkAreaBrightness:
                    // Slider 0 to 1 maps linearly to brightness 0.845 up to about 0.88; for
                    // example, 0.5 gives about 0.8625.
                    _optionsService.SetDarkAreaBrightness(value * 0.034999967f + 0.845f);
                    break;
                default:
                    // Any other slider type throws.
                    throw new ArgumentOutOfRangeException("sliderOptionsItemType");
            }
        }

        private void ViewOnNamedValuesSliderOptionsItemChanged(int value)
        {
            _optionsService.SetHighlightRentedChunks(value);
        }

        private void ViewOnClickableOptionsItemClicked(ClickableOptionsItemType clickableOptionsItemType)
        {
            // The click sound plays first for every item, even one that then throws.
            _audioController.PlayButtonClick();
            switch (clickableOptionsItemType)
            {
                case ClickableOptionsItemType.UserName:
                    ShowUsernameInputWindow();
                    break;
                case ClickableOptionsItemType.Skin:
                    ShowSkinList();
                    break;
                case ClickableOptionsItemType.EnableSound:
                    // Sound works as an on/off toggle: enabled sets volume to 0, disabled restores
                    // it to 0.3.
                    _optionsService.SetSoundVolume(_optionsService.Options.IsSoundEnabled ? 0 : 0.3f);
                    break;
                case ClickableOptionsItemType.EnableClouds:
                    // Each toggle reads the current option and writes its opposite.
                    _optionsService.SetEnableClouds(!_optionsService.Options.EnableClouds);
                    break;
                case ClickableOptionsItemType.DisableNight:
                    _optionsService.SetDisableNight(!_optionsService.Options.DisableNight);
                    break;
                case ClickableOptionsItemType.InvertYAxis:
                    _optionsService.SetInvertYAxis(!_optionsService.Options.InvertYAxis);
                    break;
                case ClickableOptionsItemType.EnableAutoJump:
                    _optionsService.SetAutoJump(!_optionsService.Options.AutoJump);
                    break;
                case ClickableOptionsItemType.SplitControls:
                    _optionsService.SetIsSplitControlMode(!_optionsService.Options.IsSplitControlMode);
                    break;
                case ClickableOptionsItemType.HorizontalMovementMode:
                    _optionsService.SetHorizontalMovementMode(!_optionsService.Options.HorizontalMovementMode);
                    break;
                case ClickableOptionsItemType.HideMovePad:
                    _optionsService.SetHideMovePad(!_optionsService.Options.HideMovePad);
                    break;
                case ClickableOptionsItemType.TutorialEnable:
                    _optionsService.SetTutorialEnabled(!_optionsService.Options.TutorialEnabled);
                    break;
                case ClickableOptionsItemType.DefaultTexture:
                    // The texture pack items set a fixed pack rather than toggling.
                    _optionsService.SetTexturePack(TexturePack.Default);
                    break;
                case ClickableOptionsItemType.Pack1Texture:
                    _optionsService.SetTexturePack(TexturePack.Pack1);
                    break;
                case ClickableOptionsItemType.EnableNotifications:
                    _optionsService.SetIsNotificationEnabled(!_optionsService.Options.IsNotificationEnabled);
                    break;
                case ClickableOptionsItemType.ShowClosestAvailableChunkAlert:
                    _optionsService.SetClosestAvailableChunkAlertShow(!_optionsService.Options.ClosestAvailableChunkAlertShow);
                    break;
                case ClickableOptionsItemType.EnableAutoHighlightMyChunks:
                    _optionsService.SetEnableAutoHighlightMyChunks(!_optionsService.Options.EnableAutoHighlightMyChunks);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("clickableOptionsItemType");
            }
        }

        private void ShowUsernameInputWindow()
        {
            // Subscribed before the window opens; the input is prefilled with the current nickname
            // and limited to the maximum length.
            _windowsService.InputWindowController.Closed += InputWindowControllerOnClosed;
            _windowsService.InputWindowController.ShowUsernameInput(_optionsService.Options.Nickname, _setupProtocolSettings.MaxNicknameLength);
        }

        private void ShowSkinList()
        {
            // The flag is set before the list is shown, so a Close during the skin flow reports it
            // as open.
            _skinListIsShowing = true;
            SkinListController.Closed += SkinListControllerOnClosed;
            SkinListController.Show(true);
        }

        protected override void OnClosed()
        {
            // Options are saved before Closed is raised, so listeners see the stored values.
            _optionsService.Save();
            OnClosed(_skinListIsShowing);
        }

        private void OnClosed(bool skinListWasShown)
        {
            // The delegate is copied to a local before the null check.
            Action<bool> handler = Closed;
            if (handler != null) handler(skinListWasShown);
        }

        public IList<IReleasable> Release()
        {
            // Only the three view subscriptions from the constructor are removed, and null is
            // returned rather than a list.
            _view.ClickableOptionsItemClicked -= ViewOnClickableOptionsItemClicked;
            _view.SliderOptionsItemChanged -= ViewOnSliderOptionsItemChanged;
            _view.NamedValuesSliderOptionsItemChanged -= ViewOnNamedValuesSliderOptionsItemChanged;
            return null;
        }
    }
}
