// Stand-in for the ad plugins' display-metrics helper (Android dp/pixel conversion): 1 dp is Screen.dpi / 160 pixels.
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Ads
{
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
