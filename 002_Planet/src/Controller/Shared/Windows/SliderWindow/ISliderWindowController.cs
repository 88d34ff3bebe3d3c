/*
 * Slider dialog: Show takes minimum, maximum and current values plus an item count, and Closed
 * returns the button and an int.
 */
namespace Planet.Controller.Shared.Windows.SliderWindow
{
    using System;

    using Planet.Controller.Shared.Windows.InputWindow;
    using Planet.Enums.View;

    public interface ISliderWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IInputWindowController
    {
        event Action<WindowButtonType, int> Closed;

        void Show(int minValue, int maxValue, int currentValue, int itemsNumber);
    }
}
