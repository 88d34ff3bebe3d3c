/*
 * Screen for browsing the skins of one pack and buying the whole pack. The constructor wires the
 * buttons, the drop-down and background clicks. The owner then calls Update with the coin balance,
 * the pack and the item views; Update lays the items out in a row, marks the current skin, works
 * out the pack discount and scrolls to the selected item. Most clicks close the drop-down before
 * raising their event. Close resets the coin cache, so the next Update writes the balance without
 * animating.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.Store.SkinList.SkinListDropDown;
using Planet.View.Store.SkinList.SkinListItem;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using SetAfterDirection = Planet.Tools.Extensions.SetAfterDirection;

namespace Planet.View.Store.SkinList
{
    internal class SkinListView : InteractableView, ISkinListView
    {
        [Specify("BackButton")]
        private UIButtonAdv _backButton;

        [Specify]
        private UISprite _background;

        [Specify("BuyButton/Price/SaveAmount/Label")]
        private UILabel _saveAmountLabel;

        [Specify("BuyButton")]
        private UIButtonAdv _buyButton;

        [Specify("Header/Coins/Background/CountLabel")]
        private UILabel _coinsLabel;

        [Specify("Header/DropDown", CreateIfMissing = true)]
        private SkinListDropDown.SkinListDropDown _dropDown;

        [Specify("Header/Label")]
        private UILabel _label;

        [Specify("ListBackground")]
        private UISprite _listBackground;

        [Specify("Header/Coins")]
        private UIButtonAdv _moreCoinsButton;

        /// <summary>
        /// Back button anchors used while the pack is owned and the buy button is disabled.
        /// </summary>
        private readonly AnchorAbsolute _centeredPosition;

        [Specify("BuyButton/Price/Label")]
        private UILabel _priceLabel;

        private List<ISkinListItem> _skinListItems;

        /// <summary>
        /// Back button anchors as laid out in the prefab, captured in the constructor and restored
        /// while the pack can still be bought.
        /// </summary>
        private readonly AnchorAbsolute _initialPosition;

        /// <summary>
        /// Scales the coin count label to signal a balance change; it sits on the same object as
        /// _coinsLabel.
        /// </summary>
        [Specify("Header/Coins/Background/CountLabel")]
        private TweenScale _tweenScale;

        [Specify("ListBackground/Items")]
        private UIScrollView _uiScrollView;

        /// <summary>
        /// int.MinValue marks that no balance has been shown yet, so the first Update sets the text
        /// without the scale animation.
        /// </summary>
        private long _coins = int.MinValue;
        /// <summary>
        /// World position of the item matching the current skin; Vector3.zero means no match, which
        /// makes SetToCurrent return at once.
        /// </summary>
        private Vector3 _selectedItemPosition = Vector3.zero;

        public SkinListView(
            [Resource("Prefabs/View/Store/SkinList/SkinList", ScenePath = "UI Root/Shared")]
            TestableGameObject obj, IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            Obj.Transform.LocalPosition = Vector3.forward*200;

            _background.SetAnchor(uiRootInheritor.Transform);

            _backButton.Clicked += BackButtonOnClicked;
            _buyButton.Clicked += BuyButtonOnClicked;

            // Without a store, the coin button and the pack drop-down stay disabled, and
            // EnableRegistrationMode then returns early and leaves them alone.
            if (PlatformDependentConstants.StoreEnabled)
            {
                _moreCoinsButton.Clicked += MoreCoinsButtonOnClicked;
            }
            else
            {
                _moreCoinsButton.Enabled = false;
                _dropDown.Enabled = false;
            }

            _initialPosition = _backButton.Background.GetAnchorsAbsolute();
            // Targets the buy button's left anchor target, so the back button takes the place the
            // buy button leaves.
            _centeredPosition = new AnchorAbsolute(_buyButton.Background.leftAnchor.target, 0, 0, 10, 50,
                new[] { 0.3445693f, 0.6566792f, 0, 0, });

            DropDownTransform = _dropDown.ItemsTransform;
            ItemsTransform = new UnityTransform(_uiScrollView.gameObject);

            // Clicks on either background close an open drop-down.
            UIEventListener.Get(_background.gameObject).onClick += a => _dropDown.Close();
            UIEventListener.Get(_listBackground.gameObject).onClick += a => _dropDown.Close();
            // Recentres on the selected item whenever the list background widget changes; Close
            // clears this handler.
            _listBackground.onChange += SetToCurrent;

            _dropDown.Clicked += DropDownOnClicked;
        }

        public ITransform DropDownTransform { get; private set; }
        public ITransform ItemsTransform { get; private set; }

        public event Action BuySkinPackButtonClicked;
        public event Action<IExchangeStoreItem> DropDownItemClicked;
        public event Action MoreCoinsButtonClicked;

        public void DisableMoreCoinsButton()
        {
            _moreCoinsButton.Background.enabled = false;
        }

        /// <summary>
        /// A state of true disables the coin button and the drop-down, and false enables them
        /// again.
        /// </summary>
        public void EnableRegistrationMode(bool state = true)
        {
            if (!PlatformDependentConstants.StoreEnabled)
            {
                return;
            }
            _moreCoinsButton.Enabled = !state;
            _dropDown.Enabled = !state;
        }

        public void SetBackButtonLabelText(string text)
        {
            _backButton.Label.text = text;
        }

        public void SetDropDownListItems(List<IDropDownItem<IExchangeStoreItem>> list)
        {
            _dropDown.Initialize(list, UIPopupList.Position.Below);
        }

        /// <summary>
        /// Clears the flag on every item from the last Update, then sets it on the given one, so
        /// Update must have run first for _skinListItems to be set.
        /// </summary>
        public void SetSelectedItem(ISkinListItem exchangeStoreItem)
        {
            foreach (var skinListItem in _skinListItems)
            {
                skinListItem.Selected = false;
            }
            exchangeStoreItem.Selected = true;
        }

        /// <summary>
        /// reset sends the list back to its start only when no item matches currentSkinId.
        /// </summary>
        public void Update(long coins, IExchangeStoreItem skinPack, List<ISkinListItem> skinListItems, int currentSkinId,
            bool reset = false)
        {
            if (_coins != coins)
            {
                _coinsLabel.text = coins.ToString();

                if (_coins != int.MinValue)
                {
                    // A higher balance grows the label to 1.5x and a lower one shrinks it to 0.5x;
                    // when the forward tween finishes it plays in reverse back to its first scale.
                    if (coins > _coins)
                    {
                        _tweenScale.to = Vector3.one*1.5f;
                    }
                    else
                    {
                        _tweenScale.to = Vector3.one*0.5f;
                    }

                    _tweenScale.PlayForward();
                    EventDelegate.Add(_tweenScale.onFinished, () => _tweenScale.PlayReverse());
                }

                _coins = coins;
            }

            ISkinListItem previous = null;

            _skinListItems = skinListItems;

            _selectedItemPosition = Vector3.zero;

            long cost = 0;
            // Each item after the first is set to the right of the previous one with an offset of
            // the previous width times 1.1, for example 110 for a width of 100. The loop also sums
            // the item costs for the discount.
            foreach (var skinListItem in _skinListItems)
            {
                cost += skinListItem.Model.Cost;

                if (previous != null)
                {
                    skinListItem.SetAfter(SetAfterDirection.Right, previous, previous.Width*1.1f);
                }

                skinListItem.Selected = skinListItem.Model.Id == currentSkinId;
                if (skinListItem.Selected)
                {
                    // If several items share the Id, the last one in the list decides the scroll
                    // target.
                    _selectedItemPosition = skinListItem.Obj.Transform.Position;
                }
                skinListItem.Clicked += SkinListItemOnClicked;
                skinListItem.SetAnimationState(true);
                previous = skinListItem;
            }

            // Pulls the list back within its bounds after the new layout, animated because instant
            // is false.
            _uiScrollView.RestrictWithinBounds(false);

            _dropDown.Update(skinPack);
            _priceLabel.text = skinPack.PriceString;

            // Percentage saved by buying the pack rather than each item, rounded up. For example,
            // items costing 100 in total and a pack cost of 80 give ceil((1 - 0.8) * 100) = 20.
            var saveAmount = UnityEngine.MathU.CeilToInt((1 - (float) skinPack.Cost/cost)*100);

            // The save badge is the label's parent, so the whole badge is shown or hidden
            // together.
            if (saveAmount > 0)
            {
                _saveAmountLabel.cachedTransform.parent.gameObject.SetActive(true);
                _saveAmountLabel.text = string.Format(LangResources.Store.SaveAmount, saveAmount);
            }
            else
            {
                _saveAmountLabel.cachedTransform.parent.gameObject.SetActive(false);
            }

            // An owned pack disables the buy button and moves the back button to the centred
            // anchors.
            SetBuyButtonState(!skinPack.Purchased);

            SetToCurrent();

            // This runs after SetToCurrent, so the list returns to its start only when there is no
            // selected item to scroll to and reset was requested.
            if (_selectedItemPosition == Vector3.zero && reset)
            {
                Reset();
            }
        }

        private void BackButtonOnClicked()
        {
            _dropDown.Close();
            OnEscapePressed();
        }

        private void BuyButtonOnClicked()
        {
            _dropDown.Close();
            OnBuySkinPackButtonClicked();
        }

        private void DropDownOnClicked(IExchangeStoreItem exchangeStoreItem)
        {
            OnClicked(exchangeStoreItem);
        }

        public override void Close()
        {
            // Lets the next Update after reopening write the balance without the tween.
            _coins = int.MinValue;
            _listBackground.onChange = null;
            base.Close();
        }

        private void MoreCoinsButtonOnClicked()
        {
            _dropDown.Close();
            OnMoreCoinsButtonClicked();
        }

        private void SkinListItemOnClicked()
        {
            _dropDown.Close();
        }

        protected virtual void OnBuySkinPackButtonClicked()
        {
            var handler = BuySkinPackButtonClicked;
            if (handler != null) handler();
        }

        protected override void UpdateLocalization()
        {
            _label.text = LangResources.Common.Skin;
            _backButton.Label.text = LangResources.Windows.Back;
            _buyButton.Label.text = LangResources.Store.BuySkinPack;
            base.UpdateLocalization();
        }

        private void OnClicked(IExchangeStoreItem exchangeStoreItem)
        {
            var handler = DropDownItemClicked;
            if (handler != null) handler(exchangeStoreItem);
        }

        private void OnMoreCoinsButtonClicked()
        {
            var handler = MoreCoinsButtonClicked;
            if (handler != null) handler();
        }

        private void Reset()
        {
            _uiScrollView.ResetPosition();
        }

        private void SetBuyButtonState(bool state)
        {
            _buyButton.Enabled = state;
            _backButton.Background.SetUnifiedAnchor(state ? _initialPosition : _centeredPosition);
        }

        /// <summary>
        /// Springs the panel so the selected item's position moves to the panel origin. Axes the
        /// scroll view cannot move along keep their current offset, and once the spring finishes
        /// the list is clamped within its bounds instantly.
        /// </summary>
        private void SetToCurrent()
        {
            if (_selectedItemPosition == Vector3.zero)
            {
                return;
            }
            _uiScrollView.StopScroll();

            var panel = _uiScrollView.GetComponent<UIPanel>();

            // Negating the item's panel-local point gives the panel offset that brings that point
            // to the origin.
            var newPos = -panel.cachedTransform.InverseTransformPoint(_selectedItemPosition);
            if (!_uiScrollView.canMoveHorizontally)
            {
                newPos.x = panel.cachedTransform.localPosition.x;
            }
            if (!_uiScrollView.canMoveVertically)
            {
                newPos.y = panel.cachedTransform.localPosition.y;
            }
            var spring = SpringPanel.Begin(panel.cachedGameObject, newPos, 1000);
            spring.onFinished += () => _uiScrollView.RestrictWithinBounds(true);
        }
    }
}
