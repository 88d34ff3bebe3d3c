/*
 * Controls a loading progress bar that opens as a non-stackable view, always starting at zero with
 * fresh tips. Progress can be set directly or changed by a difference, and Escape closes the bar
 * only while escape handling is switched on.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Planet.View.ProgressBar;

namespace Planet.Controller.ProgressBar
{
	public class ProgressBarController : OffsettableViewController, IProgressBarController
	{
	    private readonly IProgressBarView _view;
		/// <summary>
		/// Set to true on every show; callers can turn it off through ProcessEscapePress to block
		/// closing with Escape.
		/// </summary>
		private bool _processEscape;
	    
        public ProgressBarController(IViewStack viewStack, IProgressBarView view, IAdsToolsController adsToolsController)
			: base(view, viewStack, adsToolsController)
		{
			_view = view;
			ShowsCloseAdsButton = false;
		}

		protected override void OnEscapePressed()
		{
			if (_processEscape)
			{
				Close();
			}
		}

		public override IView View
		{
			get { return _view; }
		}

		public int ProgressBarValue { get; set; }

		public void Show()
		{
			ShowView(true);
		}

		public override void ShowView(bool nonStackable)
		{
			_processEscape = true;
			// The bar is reset to zero and the tips prepared before the base shows the view.
			SetProgress(0);
            _view.InitTips();
            base.ShowView(nonStackable);
        }

		public void SetProgress(int value)
		{
			ProgressBarValue = value;
			_view.SetProgress(value);
		}

	    public void ChangeProgress(int diff)
	    {
	        // No clamping is applied; for example, 40 plus 15 gives 55, and a negative difference
	        // can take the value below zero.
	        ProgressBarValue += diff;
	        SetProgress(ProgressBarValue);
	    }

		public void ProcessEscapePress(bool state)
		{
			_processEscape = state;
		}

	}
}
