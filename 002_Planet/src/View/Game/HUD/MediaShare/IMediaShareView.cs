/*
 * HUD view for screenshots and video recording. It reports a MediaShareAction, blinks its button,
 * resets or stops recording, and is shown in either recording or non-recording state.
 */
using System;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.MediaShare
{
    public interface IMediaShareView : ITestableComponent,
                                       IHUDView
    {
        event Action<MediaShareAction> ActionPerformed;

        void EnableRecordingVideo();

        void SetParent(Transform parent);
        void ResetVideoRecording();

        void StartBlinkingButton();

        void StopBlinkingButton();

        void StopRecording();

        void Show(bool isVideoRecording);
    }
}
