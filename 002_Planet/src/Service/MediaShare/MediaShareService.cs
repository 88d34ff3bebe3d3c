/*
 * Wraps the screenshot maker service for the HUD. TakeScreenshot starts a capture and plays the
 * shutter sound, and the capture then raises PrepareForScreenshotTaken. Closing the screenshot
 * window raises ScreenshotTaken with the message, the texture and whether the positive button was
 * pressed. Video recording is reported as unsupported, and InitiatedMediaShareAction is reset to
 * None whenever the window closes.
 */
using System;
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Service.MediaShare.ScreenshotMakerWindowView;
using Planet.Tools.Map;
using Planet.View.Game.HUD.MediaShare;
using UnityEngine;
using Planet.Enums.View;

namespace Planet.Service.MediaShare
{
    public class MediaShareService : IMediaShareService
    {
        private IAudioController _audioController;
        private IDelayedStartLauncher _delayedStartLauncher;
        private IScreenshotMakerService _screenshotMakerService;

        public MediaShareService(IScreenshotMakerService screenshotMakerService, IDelayedStartLauncher delayedStartLauncher,IAudioController audioController)
        {
            _screenshotMakerService = screenshotMakerService;
            _delayedStartLauncher = delayedStartLauncher;
            _audioController = audioController;

            _screenshotMakerService.ScreenshotTaken += ScreenshotMakerServiceOnScreenshotTaken;
            _screenshotMakerService.ScreenshotServiceClosed += ScreenshotMakerServiceOnScreenshotServiceClosed;

            InitiatedMediaShareAction = MediaShareAction.None;
        }

        public event Action PrepareForScreenshotTaken;
        public event Action<string, Texture2D, bool> ScreenshotTaken;

        public MediaShareAction InitiatedMediaShareAction { get; set; }
        public bool IsRecordingSupported 
        {
            get { return false; }
        }

        public bool IsVideoRecording
        {
            get { return false; }
        }

        public void StartRecordingVideo()
        {
        }

        public void StopRecordingVideo(Vector2i chunkCoords)
        {
        }

        public void TakeScreenshot()
        {
            _screenshotMakerService.TakeScreenshot();
            // The sound plays as soon as capture starts; the texture arrives later through the
            // maker's ScreenshotTaken event.
            _audioController.PlayPhotoShoot();
        }

        private void OnPrepareForScreenshotTaken()
        {
            if (PrepareForScreenshotTaken != null)
                PrepareForScreenshotTaken();
        }

        private void OnScreenshotTaken(string message, Texture2D texture, bool share)
        {
            var handler = ScreenshotTaken;
            if (handler != null)
                handler(message, texture, share);
        }

        private void ScreenshotMakerServiceOnScreenshotServiceClosed(WindowButtonType windowButtonType, string message, Texture2D texture)
        {
            InitiatedMediaShareAction = MediaShareAction.None;
            // share is true only for the positive button; any other button still raises the event,
            // with share false.
            OnScreenshotTaken(message, texture, windowButtonType == WindowButtonType.Positive);
        }

        private void ScreenshotMakerServiceOnScreenshotTaken(Texture2D texture)
        {
            // The maker's capture event becomes PrepareForScreenshotTaken here, while the name
            // ScreenshotTaken is used for the window close.
            OnPrepareForScreenshotTaken();
        }
    }
}
