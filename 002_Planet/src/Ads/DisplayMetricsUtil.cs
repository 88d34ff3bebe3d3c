using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Ads
{
    /// <summary>
    /// Converts between dp and pixels for the ad banners, as Android does: 1 dp is Screen.dpi / 160
    /// pixels.
    /// </summary>
    public static class DisplayMetricsUtil
    {
        public static int PixelToDp(int pixels)
        {
            return Mathf.RoundToInt(pixels * 160f / Screen.dpi);
        }

        public static Vector2i DpToPixelRound(Vector2i dp)
        {
            return new Vector2i(Mathf.RoundToInt(dp.X * Screen.dpi / 160f), Mathf.RoundToInt(dp.Z * Screen.dpi / 160f));
        }
    }
}
