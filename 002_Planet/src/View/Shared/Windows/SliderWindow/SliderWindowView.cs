/*
 * Lets the user pick an integer between a minimum and a maximum with a slider and a text input
 * kept in step. It shows the total price as price × itemsAmount × chosen value, next to the user's
 * coins. SetParameters stores the bounds and price before building the input window, labels and
 * slider steps. After that, the slider and input change handlers update each other. The left
 * message uses the overridden MessageLabel and the right message has its own label.
 */
using Planet.Controller;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.SliderWindow
{
    internal class SliderWindowView : InputWindow.InputWindowView, ISliderWindowView
    {
        [Specify("MessageLabelRight")]
        private UILabel _messageLabelRight;

        [Specify("PriceLabelRight")]
        private UILabel _priceLabelRight;

        [Specify("PriceLabelLeft")]
        private UILabel _priceLabelLeft;

        [Specify("PriceLabelCenter")]
        private UILabel _priceLabelCenter;

        [Specify("CoinsLabelRight")]
        private UILabel _coinsLabelRight;

        [Specify("CoinsLabelLeft")]
        private UILabel _coinsLabelLeft;

        [Specify("CoinsLabelCenter")]
        private UILabel _coinsLabelCenter;

        [Specify("Slider")]
        private UISlider _slider;

        /// <summary>
        /// Width of one slider step in the slider's 0 to 1 range, equal to 1 / (steps - 1).
        /// </summary>
        private float _oneStepValue;

        private int _minValue;
        private int _maxValue;
        private long _price;
        private int _itemsAmount = 1;

        public SliderWindowView(
            [Resource("Prefabs/View/Shared/Windows/SliderWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher,
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")]
            Font unityFont,
            [Resource("Fonts/MolotFont")]
            UIFont nguiFont)
            : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont)
        {
            EventDelegate.Add(_slider.onChange, SliderOnChange);
            EventDelegate.Add(Input.onChange, InputOnChange);
        }

        /// <summary>
        /// Replaces the base message label with the left one, so the inherited SetParameters writes
        /// the left message.
        /// </summary>
        [Specify("MessageLabelLeft")]
        protected override UILabel MessageLabel { get; set; }

        private void InputOnChange()
        {
            // An empty field is ignored, so the user can clear it while typing.
            if (string.IsNullOrEmpty(Input.value))
            {
                return;
            }

            int digit;
            // The parse result is ignored: text that is not a number leaves 0, which is then
            // raised to the minimum. Example: with bounds 1 to 10, "25" becomes 10 and "abc"
            // becomes 1.
            int.TryParse(Input.value, out digit);

            if (digit > _maxValue)
            {
                digit = _maxValue;
            }
            else if (digit < _minValue)
            {
                digit = _minValue;
            }

            // The price label is not set here; SliderOnChange, the slider's change handler,
            // updates it when the slider value moves.
            _slider.value = ToSliderValue(digit);
            Input.value = digit.ToString();
        }

        public void SetParameters(
            string windowName,
            string messageLeft,
            string messageRight,
            int currentValue,
            long coins,
            string positiveButton,
            string negativeButton,
            int minValue,
            int maxValue,
            long price,
            int itemsAmount,
            int maxChars = 0,
            bool focus = false,
            bool multiLine = true,
            bool trueTypeFont = false)
        {
            // The bounds and price are stored before the base SetParameters. That call sets
            // Input.value, which can run InputOnChange, and the clamp there must use the new
            // bounds.
            _price = price;
            _itemsAmount = itemsAmount;
            _minValue = minValue;
            _maxValue = maxValue;

            SetParameters(windowName, messageLeft, currentValue.ToString(), positiveButton, negativeButton, maxChars, focus, trueTypeFont);

            // The default text is set to the same value, so the input shows it when emptied.
            Input.value = Input.defaultText = currentValue.ToString();

            _messageLabelRight.text = messageRight;

            _priceLabelRight.text = LangResources.Common.Coins;
            _priceLabelLeft.text = LangResources.Common.Price;
            // Example: price 5, itemsAmount 2 and currentValue 3 give 30.
            _priceLabelCenter.text = (_price * _itemsAmount * currentValue).ToString();

            _coinsLabelCenter.text = coins.ToString();
            _coinsLabelLeft.text = LangResources.Common.YouHave;
            _coinsLabelRight.text = LangResources.Common.Coins;

            // One slider step for each integer in the range. Example: 1 to 10 gives 10 steps and a
            // step width of 1/9.
            var stepValue = _maxValue - _minValue + 1;
            _slider.numberOfSteps = stepValue;
            _oneStepValue = 1f / (stepValue - 1);
            _slider.value = ToSliderValue(currentValue);
        }

        private float ToSliderValue(int currentValue)
        {
            // Maps a value to the 0 to 1 range. Example: bounds 1 to 10 and value 4 give 3/9 ≈
            // 0.333.
            return (currentValue - _minValue) / (float)(_maxValue - _minValue);
        }

        private void SliderOnChange()
        {
            // UIProgressBar.current is the bar whose change event is running, here the slider.
            var progress = UIProgressBar.current.value;

            // Turns progress back into a value. Example: 0.333 / (1/9) + 1 = 4. The "#" format
            // rounds to a whole number, and a result of 0 formats as an empty string, which
            // InputOnChange ignores.
            Input.value = (progress / _oneStepValue + _minValue).ToString("#");
            // Uses the unrounded value and rounds only the final price through "#".
            _priceLabelCenter.text = (_price * _itemsAmount * (progress / _oneStepValue + _minValue)).ToString("#");
        }
    }
}
