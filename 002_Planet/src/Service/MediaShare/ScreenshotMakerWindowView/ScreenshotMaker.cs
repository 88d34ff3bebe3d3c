using System;
using System.Collections;
using UnityEngine;

namespace Planet.Service.MediaShare.ScreenshotMakerWindowView
{
    /// <summary>
    /// Component on the ScreenshotMaker prefab: captures the whole screen once the frame is
    /// rendered and passes the texture to ScreenshotTaken.
    /// </summary>
    public class ScreenshotMaker : MonoBehaviour
    {
        public event Action<Texture2D> ScreenshotTaken;

        public IEnumerator TakeScreenshot()
        {
            yield return new WaitForEndOfFrame();
            var texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            texture.Apply();
            if (ScreenshotTaken != null)
                ScreenshotTaken(texture);
        }
    }
}
