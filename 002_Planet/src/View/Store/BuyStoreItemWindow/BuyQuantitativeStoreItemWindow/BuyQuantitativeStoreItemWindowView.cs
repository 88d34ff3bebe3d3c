/*
 * A store purchase window where the user picks a quantity from 1 to 64 through an input and
 * less/more labels. The price label shows amount × item cost. Show stores the cost, seeds the
 * input and then runs the base Show. The overridden OnClosed raises this view's own Closed event
 * with the button result and the parsed amount, instead of the base event.
 */
using System;

using Planet.Enums.View;
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
    internal class BuyQuantitativeStoreItemWindowView : BuyStoreItemWindowView, IBuyQuantitativeStoreItemWindowView
    {
        [Specify("InnerBackground/TextInput")]
        private UIInput _input;

        [Specify("InnerBackground/TextInput/Less")]
        private UILabel _lessLabel;

        [Specify("InnerBackground/TextInput/More")]
        private UILabel _moreLabel;

        /// <summary>
        /// Unit cost of the item; multiplied by the amount for the price label.
        /// </summary>
        private long _price;

        public BuyQuantitativeStoreItemWindowView(
            [Resource("Prefabs/View/Store/BuyQuantitativeStoreItemWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
            UIEventListener.Get(_lessLabel.gameObject).onClick += go => LessLabelOnClick();
            UIEventListener.Get(_moreLabel.gameObject).onClick += go => MoreLabelOnClick();

            EventDelegate.Add(_input.onChange, InputOnChange);
            UIEventListener.Get(_input.gameObject).onSelect += OnSelect;
        }

        public new event Action<WindowButtonType, int> Closed;

        public void Show(IExchangeStoreItem exchangeStoreItem, int amount)
        {
            // The cost is stored before the input is set, because changing the input runs
            // InputOnChange, which computes the price from it.
            _price = exchangeStoreItem.Cost;

            _input.value = amount.ToString();

            Show(exchangeStoreItem);
        }

        /// <summary>
        /// Replaces DialogWindowView's version, so the base one-argument Closed event is not raised
        /// by this view.
        /// </summary>
        protected override void OnClosed(WindowButtonType result)
        {
            var amountFromInput = GetInputValue();

            var handler = Closed;

            if (null != handler)
            {
                handler.Invoke(result, amountFromInput);
            }
        }

        private int GetInputValue()
        {
            int amountFromInput;

            // Text that cannot be parsed, including empty text, counts as 1. Example: "12" gives
            // 12 and "abc" gives 1. No clamping is done here.
            if (!int.TryParse(_input.value, out amountFromInput))
            {
                amountFromInput = 1;
            }

            return amountFromInput;
        }

        private void InputOnChange()
        {
            // An empty field is left alone while editing; OnSelect puts 1 back when the input
            // loses focus.
            if (string.IsNullOrEmpty(_input.value))
            {
                return;
            }

            var amountFromInput = GetInputValue();

            // Example: "100" becomes 64 and "0" becomes 1.
            amountFromInput = Mathf.Clamp(amountFromInput, 1, 64);

            SetAmountAndPrice(amountFromInput);

            _input.defaultText = amountFromInput.ToString();
        }

        private void LessLabelOnClick()
        {
            var amountFromInput = GetInputValue();

            // Stops at 1, the lowest amount.
            if (amountFromInput > 1)
            {
                SetAmountAndPrice(--amountFromInput);
            }
        }

        private void MoreLabelOnClick()
        {
            var amountFromInput = GetInputValue();

            // Stops at 64, the same upper bound as the clamp in InputOnChange.
            if (amountFromInput < 64)
            {
                SetAmountAndPrice(++amountFromInput);
            }
        }

        private void OnSelect(GameObject go, bool state)
        {
            // Only losing focus is handled; gaining focus returns at once.
            if (state)
            {
                return;
            }

            if (string.IsNullOrEmpty(_input.value))
            {
                _input.value = 1.ToString();
            }
        }

        private void SetAmountAndPrice(int amount)
        {
            _input.value = amount.ToString();
            
            // The int amount is widened to long by the multiplication with the cost.
            PriceLabel.text = (amount * _price).ToString();
        }
    }
}
