/*
 * Takes a screenshot, raising ScreenshotTaken with a texture and ScreenshotServiceClosed with a
 * button type, a string and a texture.
 */
using System;

using Planet.Enums.View;

using UnityEngine;

namespace Planet.Service.MediaShare.ScreenshotMakerWindowView
{
    public interface IScreenshotMakerService
    {
        event Action<Texture2D> ScreenshotTaken;

        event Action<WindowButtonType, string, Texture2D> ScreenshotServiceClosed;

        void TakeScreenshot();
    }
}
