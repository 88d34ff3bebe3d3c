/*
 * Takes screenshots and records video, exposing whether recording is supported and in progress. It
 * raises PrepareForScreenshotTaken and ScreenshotTaken, which passes a string, a texture and a
 * flag. StopRecordingVideo takes chunk coordinates.
 */
using System;

using Planet.Tools.Map;
using Planet.View.Game.HUD.MediaShare;

using UnityEngine;

namespace Planet.Service.MediaShare
{
    public interface IMediaShareService
    {
        event Action PrepareForScreenshotTaken;
        event Action<string, Texture2D, bool> ScreenshotTaken;

        MediaShareAction InitiatedMediaShareAction { get; set; }

        bool IsRecordingSupported { get; }
        
        bool IsVideoRecording { get; }

        void StartRecordingVideo();

        void StopRecordingVideo(Vector2i chunkCoords);

        void TakeScreenshot();
    }
}
