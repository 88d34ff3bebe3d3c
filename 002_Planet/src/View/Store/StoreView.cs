/*
 * Main store screen with a coin header, an item grid and an optional remove-ads note. The caller
 * fills the grid through StoreItemsTransform and then calls Update, which sets the balance, lays
 * out the grid again and resets scrolling. The coin button only raises StoreTypeChanged for the
 * caller to switch modes, and SetStoreMode shows or hides that button's background.
 */
using System;
using Planet.Enums;
using Planet.Enums.View.Store;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Store
{
    internal class StoreView : InteractableView, IStoreView
    {
        [Specify("BackButton")]
        private UIButtonAdv _backButton;

        [Specify]
        private UISprite _background;

        [Specify("Header/Coins/Background/CountLabel")]
        private UILabel _coinsLabel;

        [Specify("Items/Grid")]
        private UIGrid _grid;

        [Specify("Header/Label")]
        private UILabel _label;

        [Specify("Header/Coins")]
        private UIButtonAdv _moreCoinsButton;

        [Specify("RemoveAdsLabel")]
        private UILabel _removeAdsLabel;

        [Specify("Items")]
        private UIScrollView _scrollView;

        /// <summary>
        /// Scales the coin count label and shares its object with _coinsLabel.
        /// </summary>
        [Specify("Header/Coins/Background/CountLabel")]
        private TweenScale _tweenScale;

        /// <summary>
        /// Same object as _scrollView, whose bottom anchor Update moves.
        /// </summary>
        [Specify("Items")]
        private UIPanel _uiPanel;

        public StoreView(
            [Resource("Prefabs/View/Store/Store", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _background.SetAnchor(uiRootInheritor.Transform);

            _backButton.Clicked += BackButtonOnClicked;
            _moreCoinsButton.Clicked += MoreCoinsButtonOnClicked;
        }

        public event Action StoreTypeChanged;

        /// <summary>
        /// Builds a new wrapper around the grid object on each read.
        /// </summary>
        public ITransform StoreItemsTransform {
            get { return new UnityTransform(_grid.gameObject); }
        }

        /// <summary>
        /// enlarge grows the label to 1.5x and otherwise shrinks it to 0.5x; it plays back to its
        /// first scale when the forward tween ends.
        /// </summary>
        public void AnimateLabel(bool enlarge)
        {
            if (enlarge)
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

        public void DisableMoreCoinsButton()
        {
            _moreCoinsButton.Background.enabled = false;
            // Unsubscribing as well as hiding stops later clicks from raising StoreTypeChanged.
            _moreCoinsButton.Clicked -= MoreCoinsButtonOnClicked;
        }

        public void SetStoreMode(StoreType storeType)
        {
            switch (storeType)
            {
                case StoreType.Exchange:
                    _moreCoinsButton.Background.enabled = true;
                    break;
                case StoreType.Purchase:
                    _moreCoinsButton.Background.enabled = false;
                    break;
                default:
                    // Only the Exchange and Purchase modes are handled.
                    throw new ArgumentOutOfRangeException("storeType");
            }
        }

        /// <summary>
        /// A null flag leaves the remove-ads label and the panel anchoring as they are.
        /// </summary>
        public void Update(long coins, bool? showRemoveAdsWithAnyPurchaseLabel)
        {
            if (showRemoveAdsWithAnyPurchaseLabel != null)
            {
                if (showRemoveAdsWithAnyPurchaseLabel.Value)
                {
                    _removeAdsLabel.enabled = true;
                    // The item panel ends above whichever element sits at the bottom, either the
                    // note or the back button, and ResetAndUpdateAnchors applies the new target.
                    _uiPanel.bottomAnchor.target = _removeAdsLabel.transform;
                }
                else
                {
                    _removeAdsLabel.enabled = false;
                    _uiPanel.bottomAnchor.target = _backButton.transform;
                }
                _uiPanel.ResetAndUpdateAnchors();
            }

            _coinsLabel.text = coins.ToString();
            // The grid is laid out before the reset so the scroll position fits the current
            // content.
            _grid.Reposition();
            _scrollView.ResetPosition();
        }

        private void BackButtonOnClicked()
        {
            OnEscapePressed();
        }

        private void MoreCoinsButtonOnClicked()
        {
            OnStoreTypeChanged();
        }

        protected override void UpdateLocalization()
        {
            _label.text = LangResources.Store.Name;
            _backButton.Label.text = LangResources.Windows.Back;
            _removeAdsLabel.text = LangResources.Store.RemoveAdsMessage;
            base.UpdateLocalization();
        }

        private void OnStoreTypeChanged()
        {
            var hanlder = StoreTypeChanged;
            if (hanlder != null) hanlder();
        }
    }
}
