/*
 * Keeps modal windows on a second stack, separate from the regular view stack, so that only one
 * modal is visible at a time. Showing a modal tells the top regular view that a modal opened,
 * hides the current top modal, and pushes this one. Closing either pops this modal and re-shows
 * the one beneath it, or removes it from deeper in the stack. Every subclass shares the same
 * ModalViewStack and ViewStack.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Ads;
using Planet.View;
using MathU = UnityEngine.MathU;

namespace Planet.Controller
{
    public abstract class ModalViewController : OffsettableViewController, IModalBaseViewController
    {
        protected readonly IModalViewStack ModalViewStack;

        protected ModalViewController(IOffsettableView view, IViewStack viewStack, IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
            : base(view, viewStack, adsToolsController)
        {
            ModalViewStack = modalViewStack;
            // Modals never show the ads close button; the banner-displayed handler in the base
            // class hides it instead.
            ShowsCloseAdsButton = false;
        }

        public override void Close()
        {
            // Only the top modal is popped and shows the next one; a modal closed from below the top
            // is taken out of the stack and hides itself.
            var isTop = ModalViewStack.Peek() == this;
            if (isTop)
            {
                var popped = (ModalViewController)ModalViewStack.Pop();
                if (ModalViewStack.Any())
                    ModalViewStack.Peek().ShowView();
                popped.Hide();
            }
            // The regular top view is told that a modal closed whether this modal was on top or
            // not.
            if (ViewStack.Any())
                ViewStack.Peek().OnModalWindowClosed();
            if (!isTop)
            {
                ModalViewStack.Remove(this);
                Hide();
            }
            OnClosed();
        }

        public override void ShowView(bool nonStackable)
        {
            // The regular top view is notified before the modal stack changes; the previous top
            // modal is hidden but stays on the stack, so a later pop can show it again.
            if (ViewStack.Any())
                ViewStack.Peek().OnModalWindowShown();
            if (ModalViewStack.Any())
                ((ModalViewController) ModalViewStack.Peek()).Hide();
            ModalViewStack.Push(this);
            View.Show(ViewStack.Count);
            Subscribe();
            SetAdsState();

            // Unlike the base ShowView, this applies the stored banner offset without checking
            // AdsManager.Enabled.
            if (AdsManager.BannerConfiguration != null)
                SetOffset(AdsManager.BannerConfiguration.First, AdsManager.BannerConfiguration.Second);
        }
    }
}
