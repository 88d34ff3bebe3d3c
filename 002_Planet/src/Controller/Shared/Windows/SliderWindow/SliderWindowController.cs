/*
 * Shows a numeric slider-and-input window for choosing an amount, filled with chunk-rent texts,
 * the account's coins and the rent price from the protocol settings. Show corrects the bounds and
 * the start value, stores the bounds in _minValue and _maxValue, and passes everything to the
 * view. When the view closes, ViewOnClosed reads the typed text, fits it into the stored bounds
 * and raises Closed with the button and number.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.InputWindow;
using static Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools;
using Planet.View;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.SliderWindow;
using UnityEngine;
using Logger = Planet.Tools.Logger;

namespace Planet.Controller.Shared.Windows.SliderWindow
{
    internal class SliderWindowController : InputWindowController, ISliderWindowController
    {
        #region Fields

        private readonly IAccount _account;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly ISliderWindowView _view;
        private Action<WindowButtonType, int> _closed;

        /// <summary>
        /// Set only by Show after its corrections. Both stay 0 until the first Show, so a close
        /// before that reports 0 for any input.
        /// </summary>
        private int _maxValue;
        private int _minValue;

        #endregion

        #region Con(De)structors

        public SliderWindowController(IViewStack viewStack, ISliderWindowView view, IModalViewStack modalViewStack,
            ISetupProtocolSettings setupProtocolSettings, IAccount account, IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
            _setupProtocolSettings = setupProtocolSettings;
            _account = account;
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

        public void Show(int minValue, int maxValue, int currentValue, int itemsNumber)
        {
            // The start value is fitted into the bounds as given, before any repair of the bounds:
            // min 1, max 30, current 45 logs an error and starts at 30.
            if (currentValue < minValue)
            {
                Logger.LogError(Logger.LogComponents.GUI, string.Format("Current value {0} is smaller than min value {1}", currentValue, minValue));
                currentValue = minValue;
            }
            else if (currentValue > maxValue)
            {
                Logger.LogError(Logger.LogComponents.GUI, string.Format("Current value {0} is greater than max value {1}", currentValue, maxValue));
                currentValue = maxValue;
            }
            // An empty or reversed range is widened to one step above the minimum, so min 10, max
            // 10 becomes 10..11.
            if (minValue >= maxValue)
            {
                Logger.LogError(Logger.LogComponents.GUI,
                    string.Format("Min value {0} is >= than max value {1}", minValue, maxValue));

                maxValue = minValue + 1;
            }

            _minValue = minValue;
            _maxValue = maxValue;

            // Limits typing to as many characters as the maximum has digits: a maximum of 30
            // allows 2, a maximum of 100 allows 3.
            int maxLength = maxValue.ToString().Length;

            // Coins, price and item count are handed to the view as they are, with no cost
            // computed in this controller. positiveButton and negativeButton are passed as null.
            _view.SetParameters(ChunkRent.AmountOfDaysTitle, ChunkRent.RentFor, Common.Days, currentValue, _account.Coins,
                positiveButton: null,
                negativeButton: null, minValue: minValue, maxValue: maxValue,
                price: _setupProtocolSettings.ChunkRentPrice, itemsAmount: itemsNumber,
                maxChars: maxLength, multiLine: false);

            ShowView();
        }

        /// <summary>
        /// The Positive button closes the window and still reports through Closed. Text that is not a
        /// number is reported as the maximum. Parsed numbers are clamped into the last shown range,
        /// so 0 with a range of 1..30 gives 1.
        /// </summary>
        protected override void ViewOnClosed(WindowButtonType windowButtonType)
        {

            if (windowButtonType == WindowButtonType.Positive) Close();
            int buf;
            buf = int.TryParse(_view.InputText, out buf) ? MathU.Clamp(buf, _minValue, _maxValue): _maxValue;
            OnClosed(windowButtonType, buf);
        }

        #endregion

        #region Event invocators

        private void OnClosed(WindowButtonType button, int value)
        {
            Action<WindowButtonType, int> handler = _closed;
            if (handler != null) handler(button, value);
        }

        #endregion
    }
}
