/*
 * Drives a loading screen with a progress slider, a cancel button and a rotating tip line. The
 * constructor sends cancel clicks to the escape handling, sends next-tip clicks to tip cycling,
 * and anchors the panel to the UI root. SetProgress shows the slider on first use and maps a 0–100
 * integer onto the slider's 0–1 range. Tips step through the Tips enum values in order, and the
 * last-shown index is stored through the options service so the sequence carries on across
 * showings.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Service.Options;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Logger = Planet.Tools.Logger;
using Object = UnityEngine.Object;

namespace Planet.View.ProgressBar
{
	public class ProgressBarView : OffsettableView, IProgressBarView
	{
		[Specify("Background")]
		private UISprite _background;

		[Specify("CancelLoading")]
		private UIButtonAdv _cancelButton;

		[Specify("TipsBlock/NextIcon")]
		private UIButtonAdv _nextTipButton;

		[Specify("Progress Bar")]
		private UISlider _progressBar;

		[Specify("TipsBlock/TipsLabel")]
		private UILabel _tipsLabel;

		[Specify]
		private UIPanel _uiPanel;

		private readonly IOptionsService _optionsService;

		public ProgressBarView([Resource("Prefabs/View/ProgressBar", ScenePath = "UI Root/Shared")] TestableGameObject obj,
			IOptionsService optionsService, IUIRootInheritor uiRootInheritor)
			: base(obj)
		{
			_optionsService = optionsService;
			_cancelButton.Clicked += OnEscapePressed;

			_nextTipButton.Clicked += OnNextTipClick;

			_uiPanel.SetAnchor(uiRootInheritor.Transform);
		}

		public void InitTips()
		{
			_tipsLabel.text = GetNextTip();
		}

		public void SetProgress(int value)
		{
			if (!_progressBar.gameObject.activeSelf)
				_progressBar.gameObject.SetActive(true);

			// Percent to slider fraction, e.g. 50 becomes 0.5; the value is not clamped here.
			_progressBar.value = value * 0.01f;
			_progressBar.ForceUpdate();
		}

		private void OnNextTipClick()
		{
			_tipsLabel.text = GetNextTip();
		}

		protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
		{
			return new List<OriginalAnchor>
			{
				new OriginalAnchor(_background, true),
			};
		}

		protected override void UpdateLocalization()
		{
			_cancelButton.Text = LangResources.Windows.Cancel;
		}

		private string GetNextTip()
		{
			var tipsArray = (Tips[])Enum.GetValues(typeof(Tips));

			// Wraps the cycle: with five tips, a stored index of 4 is reset to -1 so that the next
			// tip shown is index 0.
			if (_optionsService.Options.LastShownTip >= tipsArray.Length - 1)
				_optionsService.SetLastShownTip(-1);

			int currentTip = _optionsService.Options.LastShownTip + 1;

			// The new index is saved before the lookup, so a missing translation still advances
			// the cycle.
			_optionsService.SetLastShownTip(currentTip);

			string tipKey = tipsArray[currentTip].ToString();

			string value;

			// A failed lookup only logs an error; whatever TryGet left in value is still returned.
			if (!LanguageWrapper.TryGet(tipKey, out value, "Tips"))
				Logger.LogError("Check tips translations!");

			return value;
		}
	}
}
