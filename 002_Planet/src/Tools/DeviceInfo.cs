/*
 * Answers device questions (platform, desktop or tablet, screen diagonal, Android API level) from
 * Unity's Application, Screen and SystemInfo. Platform, IsTablet and ApiLevel work out their
 * answer once and keep it in a static field. Later calls return that stored value, so they do not
 * see later changes in the screen or environment. IsSmallScreen is derived from IsTablet and
 * IsDesktop, and IsTablet is derived in turn from Diagonal. No method depends on another being
 * called first.
 */
using UnityEngine;

namespace Planet.Tools
{
    public static class DeviceInfo
    {

        #region Enumerators

        public enum PlatformType
        {
            None,
            iOS,
            Android,
            OSX,
            Windows
        }

        #endregion

        #region Fields

        /// <summary>
        /// Null means the tablet check has not run yet; it is filled on the first IsTablet read.
        /// </summary>
        private static bool? _isTablet;
        /// <summary>
        /// None doubles as "not yet resolved", so platforms that stay None are worked out again on
        /// every read.
        /// </summary>
        private static PlatformType _platform;
        /// <summary>
        /// -1 means "not queried yet"; 0 is stored when the Java query fails, which stops it from
        /// being retried.
        /// </summary>
        private static int _apiLevel = -1;

        #endregion

        #region Public

        public static bool IsDesktop
        {
            get
            {
                // Only these four runtime platforms count as desktop.
                return UnityEngine.Application.platform == RuntimePlatform.WindowsPlayer
                       || UnityEngine.Application.platform == RuntimePlatform.OSXEditor
                       || UnityEngine.Application.platform == RuntimePlatform.OSXPlayer
                       || UnityEngine.Application.platform == RuntimePlatform.OSXDashboardPlayer;
            }
        }

        public static bool IsPowerfulDevice
        {
            // Needs more than one processor core and a device model string other than the one
            // excluded here.
            get { return SystemInfo.processorCount > 1 && SystemInfo.deviceModel != "Amazon Kindle Fire"; }
        }

        public static bool IsSmallScreen
        {
            get { return !IsTablet && !IsDesktop; }
        }

        public static bool IsTablet
        {
            get
            {
                if (_isTablet == null)
                {
                    // Runs once; the screen size and dpi at the moment of the first read decide
                    // the answer for the rest of the run.
                    _isTablet = IsAndroidTablet();
                }
                return _isTablet.Value;
            }
        }

        public static PlatformType Platform
        {
            get
            {
                if (_platform == PlatformType.None)
                {
                    // The editor cases map to Android, so play mode in the editor behaves as an
                    // Android device.
                    switch (UnityEngine.Application.platform)
                    {
                        case RuntimePlatform.OSXEditor:
                        case RuntimePlatform.WindowsEditor:
                            {
                                _platform = PlatformType.Android;
                                break;
                            }
                        case RuntimePlatform.OSXPlayer:
                        case RuntimePlatform.OSXWebPlayer:
                        case RuntimePlatform.OSXDashboardPlayer:
                            {
                                _platform = PlatformType.OSX;
                                break;
                            }
                        case RuntimePlatform.WindowsPlayer:
                        case RuntimePlatform.WindowsWebPlayer:
                            {
                                _platform = PlatformType.Windows;
                                break;
                            }
                        case RuntimePlatform.IPhonePlayer:
                            {
                                _platform = PlatformType.iOS;
                                break;
                            }
                        case RuntimePlatform.Android:
                            {
                                _platform = PlatformType.Android;
                                break;
                            }
                        case RuntimePlatform.PS3:
                        case RuntimePlatform.XBOX360:
                        case RuntimePlatform.NaCl:
                        case RuntimePlatform.LinuxPlayer:
                        case RuntimePlatform.FlashPlayer:
                        case RuntimePlatform.WSAPlayerX86:
                        case RuntimePlatform.WSAPlayerX64:
                        case RuntimePlatform.WSAPlayerARM:
                        case RuntimePlatform.WP8Player:
                        case RuntimePlatform.BlackBerryPlayer:
                        case RuntimePlatform.TizenPlayer:
                        case RuntimePlatform.PSP2:
                        case RuntimePlatform.PS4:
                        case RuntimePlatform.PSM:
                        case RuntimePlatform.XboxOne:
                        case RuntimePlatform.SamsungTVPlayer:
                            // These listed platforms leave _platform at None, and any platform not
                            // listed throws instead.
                            break;
                        default:
                            throw new System.ArgumentOutOfRangeException();
                    }
                }
                return _platform;

            }
        }

        public static int ApiLevel
        {
            get
            {

                if (_apiLevel < 0)
                {
                    try
                    {
                        // Reads Build.VERSION.SDK_INT through the Java bridge; on non-Android
                        // platforms the call fails and the catch stores 0.
                        AndroidJavaClass VersionClass = new AndroidJavaClass("android.os.Build$VERSION");
                        _apiLevel = VersionClass.GetStatic<int>("SDK_INT");
                    }
                    catch
                    {
                        _apiLevel = 0;
                    }
                }
                return _apiLevel;
            }
        }

        #endregion

        public static bool IsAndroidTablet()
        {
            // Tablet means a screen diagonal of at least 6 inches, whatever the platform.
            return Diagonal >= 6;
        }

        public static float Diagonal
        {
            get
            {
                float diag;
                // Pixel diagonal divided by dpi gives inches: 1920x1080 at 400 dpi gives
                // sqrt(3686400 + 1166400) ≈ 2203 px, and 2203 / 400 ≈ 5.5, so that screen is not a
                // tablet.
                int x = Screen.width*Screen.width;
                int y = Screen.height*Screen.height;
                float inches = Mathf.Sqrt(x + y);
                // If Screen.dpi reports 0, the float division gives infinity, and IsAndroidTablet
                // then returns true.
                diag = inches/Screen.dpi;
                return diag;
            }
        }

        public static bool IsGooglePlay
        {
            // Always true; no store check is made.
            get { return true; }
        }
    }
}
