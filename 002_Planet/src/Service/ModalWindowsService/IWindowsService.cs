/*
 * Gives access to six shared modal window controllers: checkbox dialog, dialog, three-button
 * dialog, input, message and slider. Each is a get-only property typed by its controller
 * interface, so calling code depends only on those interfaces and not on concrete window classes.
 */
using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;

namespace Planet.Service.ModalWindowsService
{
    public interface IWindowsService
    {
        IDialogCheckboxWindowController DialogCheckboxWindowController { get; }

        IDialogWindowController DialogWindowController { get; }

        IThreeButtonsDialogWindowController ThreeButtonsDialogWindowController { get; }

        IInputWindowController InputWindowController { get; }

        IMessageWindowController MessageWindowController { get; }

        ISliderWindowController SliderWindowController { get; }
    }
}
