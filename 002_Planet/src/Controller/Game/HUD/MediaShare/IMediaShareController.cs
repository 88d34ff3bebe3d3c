/*
 * Contract for the media-sharing widget: video recording control, parenting under a transform, and
 * reporting user actions.
 */
using System;
using Uniject;
using UnityEngine;
using Planet.View.Game.HUD.MediaShare;

namespace Planet.Controller.Game.HUD.MediaShare
{
	public interface IMediaShareController : IWidgetController, IViewController
	{
		event Action<MediaShareAction> ActionPerformed;
		void EnableRecordingVideo();
		
		void ResetVideoRecording();
		void SetParent(Transform cachedTransform);
		void StopRecording();
	}
}
