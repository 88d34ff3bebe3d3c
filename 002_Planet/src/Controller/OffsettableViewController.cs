/*
 * Base for screens that move their content aside for an ad banner. Banner events from the static
 * AdsManager are turned into an offset and a direction, which go to the ads tools controller for
 * the background and to the view for the layout. Handlers are subscribed in Subscribe and removed
 * in Hide, so only shown controllers react. Subclasses pick close-button behaviour through
 * ShowsCloseAdsButton.
 */
using Planet.Ads;
using Planet.Controller.Shared.AdsTools;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using UnityEngine;
using MathU = UnityEngine.MathU;

namespace Planet.Controller
{
    public abstract class OffsettableViewController : InteractableViewController
    {
        private readonly IOffsettableView _view;
        private readonly IAdsToolsController _adsToolsController;
        /// <summary>
        /// Last offset sent to the view; repeated identical offsets are skipped.
        /// </summary>
        private int _offset;
        /// <summary>
        /// Holds the direction of the last positive offset, so a zero offset is passed along with
        /// the old direction.
        /// </summary>
        private AdsManager.OffsetDirection _offsetDirection;

        protected OffsettableViewController(IOffsettableView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController)
        {
            _view = view;
            _adsToolsController = adsToolsController;
            ShowsCloseAdsButton = true;
        }

        /// <summary>
        /// Chooses whether a displayed banner shows the ads close button or hides it.
        /// </summary>
        protected bool ShowsCloseAdsButton { get; set; }

        protected virtual void AdsManagerOnBannerAdDisplayed(Vector2i bannerSize, Vector2i closeButtonPosition,
            AdsManager.OffsetDirection offsetDirection)
        {
            // Each banner handler does nothing unless the base's ProcessingEscape is set.
            if(!ProcessingEscape)return;
            // The banner height is scaled to UI units and rounded up; for example, height 50 at
            // ratio 1.3 gives 65.
            SetOffset(MathU.CeilToInt(bannerSize.Z*Tools.Tools.NGUIScreenRatio), offsetDirection);
            if(ShowsCloseAdsButton)
                _adsToolsController.ShowCloseButton(closeButtonPosition);
            else
                _adsToolsController.HideCloseButton();
        }

        protected void AdsManagerOnBannerAdFailedToLoad()
        {
            if(!ProcessingEscape)return;
            // With ads enabled, SetOffset ignores a zero, so here only the close button is
            // actually hidden.
            SetOffset(0, AdsManager.OffsetDirection.None);
            _adsToolsController.HideCloseButton();
        }

        protected override void AdsManagerOnBannerAdHid()
        {
            if(!ProcessingEscape)return;
            SetOffset(0, AdsManager.OffsetDirection.None);
            _adsToolsController.HideCloseButton();
        }

        public override void ShowView(bool nonStackable)
        {
            base.ShowView(nonStackable);
            // When ads are off or no banner is configured, the offset is cleared, though SetOffset
            // still ignores that zero while AdsManager.Enabled is true.
            if (ShowAds)
            {
                if (AdsManager.Enabled && AdsManager.BannerConfiguration != null)
                    SetOffset(AdsManager.BannerConfiguration.First, AdsManager.BannerConfiguration.Second);
                else
                    SetOffset(0, AdsManager.OffsetDirection.None);
            }
        }

        protected override void Subscribe()
        {
            AdsManager.BannerAdDisplayed += AdsManagerOnBannerAdDisplayed;
            AdsManager.BannerAdFailedToLoad += AdsManagerOnBannerAdFailedToLoad;
            base.Subscribe();
        }

        /// <summary>
        /// Banner handlers are removed before the base hides, so a hidden screen stops reacting to
        /// banners.
        /// </summary>
        public override void Hide()
        {
            AdsManager.BannerAdDisplayed -= AdsManagerOnBannerAdDisplayed;
            AdsManager.BannerAdFailedToLoad -= AdsManagerOnBannerAdFailedToLoad;
            base.Hide();
        }

        protected override bool ShowAds
        {
            get { return true; }
        }

        protected void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection = AdsManager.OffsetDirection.None)
        {
            // In this class ShowAds is always true, so a zero offset is ignored whenever ads are
            // enabled and an existing banner offset stays in place.
            if (offset == 0 && ShowAds && AdsManager.Enabled)
                return;
            // The background is updated before the duplicate check, because the ads tools
            // controller keeps its own last offset.
            _adsToolsController.SetBackgroundState(offset, offsetDirection);
            if (offset == _offset)
                return;
            _offset = offset;
            if (offset > 0)
                _offsetDirection = offsetDirection;
            _view.SetOffset(offset, _offsetDirection);
        }
    }
}
