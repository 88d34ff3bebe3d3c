/*
 * Shows the tutorial's current task text and a short "goal complete" label that pops in by
 * scaling. The constructor anchors the description to the UI root, starts both labels hidden with
 * an empty description, and then shows the description label again. ShowGoalDescription fills in
 * its text later.
 */
using System.Collections.Generic;
using Holoville.HOTween;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.HUD.Tutorial
{
	public class TutorialGoalView : View, ITutorialGoalView
	{
		[Specify("GoalCompleteLabel")]
		private UILabel _goalCompleteLabel;

		[Specify("TaskDescriptionLabel")]
		private UILabel _taskDescriptionLabel;

		[Specify("TaskDescriptionLabel")]
		private UIWidget _taskDescriptionWidget;
		
		public TutorialGoalView([Resource("Prefabs/View/Game/HUD/Tutorial/TutorialGoal", ScenePath = "UI Root/Tutorial")]TestableGameObject obj,
							    IUIRootInheritor uiRootInheritor)
			: base(obj)
		{
			obj.SetActive(true);
			
			_taskDescriptionWidget.SetUnifiedAnchor(uiRootInheritor.Transform);
			
			_goalCompleteLabel.gameObject.SetActive(false);
			_taskDescriptionLabel.gameObject.SetActive(false);
			_taskDescriptionLabel.text = string.Empty;
			
			_taskDescriptionLabel.gameObject.SetActive(true);
			_taskDescriptionLabel.SetUnifiedAnchor(uiRootInheritor.Transform);
		}

		public IList<IReleasable> Release()
		{
			Obj.Destroy();
			return null;
		}

		public void ShowGoalComplete()
		{
			// Every call restarts from zero scale and grows to full size over one second; the
			// label hides itself when the tween completes.
			_goalCompleteLabel.gameObject.transform.localScale = Vector3.zero;
			_goalCompleteLabel.gameObject.SetActive(true);
			
			HOTween.To(
				_goalCompleteLabel.gameObject.transform,
				1f,
				new TweenParms()
					.Prop("localScale", new Vector3(1f, 1f, 1f))
					.OnComplete(() => _goalCompleteLabel.gameObject.SetActive(false)));
		}

		public void ShowGoalDescription(string description)
		{
			_taskDescriptionLabel.text = description;
		}

		protected override void UpdateLocalization()
		{
			// The complete label's text comes from the localized resources.
			_goalCompleteLabel.text = LangResources.Tutorial.GoalComplete;
		}

	}
}
