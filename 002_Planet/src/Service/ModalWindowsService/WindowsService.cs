/*
 * Gives access to the shared modal windows: dialog, three-button dialog, input, message, checkbox
 * dialog and slider. Each controller is created through the injected factory the first time its
 * property is read, and that same instance is returned on later reads. Nothing is created until a
 * property is used, so windows that are never opened cost nothing. If the factory returns null,
 * the next read calls it again.
 */
using Planet.Controller;
using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;

namespace Planet.Service.ModalWindowsService
{
    internal class WindowsService : IWindowsService
    {
        /// <summary>
        /// Only source of the window controllers. Each Create method runs once per service as long
        /// as it returns a non-null controller.
        /// </summary>
        private readonly IViewControllerFactory _viewControllerFactory;

        public WindowsService(IViewControllerFactory viewControllerFactory)
        {
            _viewControllerFactory = viewControllerFactory;
        }

        /// <summary>
        /// Null until DialogWindowController is first read; after that, every caller shares this
        /// one instance.
        /// </summary>
        private IDialogWindowController _dialogWindowController;

        public IDialogWindowController DialogWindowController
        {
            get
            {
                if (_dialogWindowController == null)
                    _dialogWindowController = _viewControllerFactory.CreateDialogWindowController();

                return _dialogWindowController;
            }
        }

        /// <summary>
        /// Cached like the dialog controller; the three-button controller is separate and built by
        /// its own factory method.
        /// </summary>
        private IThreeButtonsDialogWindowController _threeButtonsDialogWindowController;

        public IThreeButtonsDialogWindowController ThreeButtonsDialogWindowController
        {
            get
            {
                if (_threeButtonsDialogWindowController == null)
                    _threeButtonsDialogWindowController = _viewControllerFactory.CreateThreeButtonsDialogWindowController();

                return _threeButtonsDialogWindowController;
            }
        }


        /// <summary>
        /// Cached input-window controller, created on first read of InputWindowController.
        /// </summary>
        private IInputWindowController _inputWindowController;

        public IInputWindowController InputWindowController
        {
            get
            {
                if (_inputWindowController == null)
                    _inputWindowController = _viewControllerFactory.CreateInputWindowController();

                return _inputWindowController;
            }
        }

        /// <summary>
        /// Cached message-window controller, created on first read of MessageWindowController.
        /// </summary>
        private IMessageWindowController _messageWindowController;

        public IMessageWindowController MessageWindowController
        {
            get
            {
                if (_messageWindowController == null)
                    _messageWindowController = _viewControllerFactory.CreateMessageWindowController();

                return _messageWindowController;
            }
        }


        /// <summary>
        /// Cached checkbox-dialog controller, built lazily by CreateDialogCheckboxWindowController.
        /// </summary>
        private IDialogCheckboxWindowController _dialogCheckboxWindowController;

        public IDialogCheckboxWindowController DialogCheckboxWindowController
        {
            get
            {
                if (_dialogCheckboxWindowController == null)
                    _dialogCheckboxWindowController = _viewControllerFactory.CreateDialogCheckboxWindowController();

                return _dialogCheckboxWindowController;
            }
        }

        /// <summary>
        /// Cached slider controller, created on first read of SliderWindowController.
        /// </summary>
        private ISliderWindowController _sliderWindowController;

        public ISliderWindowController SliderWindowController
        {
            get
            {
                if (_sliderWindowController == null)
                    _sliderWindowController = _viewControllerFactory.CreateSliderWindowController();

                return _sliderWindowController;
            }
        }
    }
}
