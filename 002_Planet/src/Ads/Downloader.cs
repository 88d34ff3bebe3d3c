/*
 * Runs Unity WWW requests as coroutines on a MonoBehaviour and reports results through events.
 * DownloadConfig fetches the ads configuration and waits up to a real-time limit. It then raises
 * DownloadCompleted with the fetched text, an empty string or a built-in XML fallback, and calls
 * the caller's callback only on the success and fallback paths. DownloadScreenshot loads a local
 * file as a texture for DownloadScreenshotCompleted. TrackConversion builds a device identifier
 * from hashed platform ids, sends it in a conversion request and logs the response headers;
 * OpenURL is the shared entry point and returns null instead of throwing.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using Planet.Tools;
using UnityEngine;
using System.Collections.Generic;

namespace Planet.Ads
{
    public class Downloader : MonoBehaviour
    {
        /// <summary>
        /// Raised with the config text; on the paths that call the callback, listeners receive the
        /// text first.
        /// </summary>
        public event Action<String> DownloadCompleted;

        public event Action<Texture2D> DownloadScreenshotCompleted;

        protected virtual void OnDownloadCompleted(String pageText)
        {
            // Copying the delegate first keeps an unsubscribe that happens between the null check
            // and the call from making the call fail.
            var handler = DownloadCompleted;
            if (handler != null) handler(pageText);
        }

        protected virtual void OnDownloadScreenshotCompleted(Texture2D texture)
        {
            var handler = DownloadScreenshotCompleted;
            if (handler != null) handler(texture);
        }

        public void StartDownloadScreenshot(String path)
        {
            StartCoroutine(DownloadScreenshot(path));
        }

        IEnumerator DownloadScreenshot(String path)
        {
            // The escaping encodes the whole path, and the replacements restore the separators and
            // turn '+' into %20. For example, "a b/c.png", escaped to "a+b%2fc.png", becomes
            // "a%20b/c.png".
            var physicalPath = UnityEngine.WWW.EscapeURL(path, Encoding.UTF8).Replace("%2f", "/").Replace("%5c", "\\").Replace("+", "%20");

            var imagePath = string.Format("file:///{0}", physicalPath);
            var result = OpenURL(imagePath);
            // Yielding the WWW suspends the coroutine until the file is read; unlike the config
            // download, there is no time limit here.
            yield return result;

            OnDownloadScreenshotCompleted(result.texture);

            // The request is released only after listeners have received the texture.
            result.Dispose();
        }

        public void StartDownload(System.Action callback)
        {
            StartCoroutine(DownloadConfig(callback));
        }

        IEnumerator DownloadConfig(System.Action callback)
        {
            Logger.Log(Logger.LogComponents.Ads, "Downloading Ads configuration");

            var result = OpenURL("http://ad.adserver.example/ad/data-plnt.php?id=com.dorletix.planetofc(googleplay-v2.1.5)");

            // A request that could not be created reports an empty config and skips the callback.
            if (result == null)
            {
                OnDownloadCompleted(String.Empty);
                yield break;
            }

            // The budget is in milliseconds of real time, measured from when the wait starts.
            const int waitTime = 50000;
            var startTime = Time.realtimeSinceStartup;
            while (!result.isDone)
            {
                // Elapsed seconds are scaled to milliseconds, so the check trips once 50.0 s have
                // passed (50.0 * 1000 >= 50000). A timeout reports an empty config and skips the
                // callback.
                if ((Time.realtimeSinceStartup - startTime) * 1000f >= waitTime)
                {
                    OnDownloadCompleted(String.Empty);
                    yield break;
                }
                // Waits one frame between polls.
                yield return null;
            }

            Logger.Log(Logger.LogComponents.Ads, "ERROR: " + result.error);

            // An empty error means success: listeners get the fetched text, then the callback
            // runs.
            if (String.IsNullOrEmpty(result.error))
            {
                OnDownloadCompleted(result.text);
                callback();
            }
            else
            {
                // With no network, neither the event nor the callback fires.
                if (UnityEngine.Application.internetReachability == NetworkReachability.NotReachable)
                    yield break;

                // A failed request while the network is reachable still produces a usable
                // configuration: listeners get this built-in one and the callback runs.
                OnDownloadCompleted(
                    @"<services>
        <ip>203.0.113.15</ip>
        <service><code>appodeal-banner</code><location></location><weight>100</weight><init>top-YOUR_APPODEAL_APP_KEY</init></service>
        <service><code>millenial-banner</code><location></location><weight>1</weight><init>top-YOUR_MMEDIA_BANNER_APID</init></service>
        <service><code>appodeal-full</code><location>mainmenu: 1, teleport: 1, loading: 1</location><weight>900</weight><init>YOUR_APPODEAL_APP_KEY</init></service>
        <service><code>unityads-full</code><location>mainmenu: 1, teleport: 1, loading: 1</location><weight>10</weight><init>YOUR_UNITYADS_GAME_ID</init></service>
        <service><code>millenial-full</code><location>mainmenu: 1, teleport: 1, loading: 1</location><weight>1</weight><init>YOUR_MMEDIA_INTERSTITIAL_APID</init></service>
        </services>");
                callback();
            }
        }

        public WWW OpenURL(string url)
        {
            WWW result = null;
            try
            {
                // If the WWW constructor throws, the exception message is logged and null is
                // returned.
                result = new WWW(url);
            }
            catch (Exception e)
            {
                Logger.LogError(e.Message);
            }

            return result;
        }

        // Get md5 hash
        private string GenerateMD5(string text)
        {
            // The digest is written as uppercase hex, two characters per byte ("X2"), so MD5's 16
            // bytes give 32 characters.
            var x = MD5.Create();
            var bs = Encoding.UTF8.GetBytes(text);
            bs = x.ComputeHash(bs);
            var s = new StringBuilder();
            foreach (var b in bs)
            {
                s.Append(b.ToString("X2"));
            }
            return s.ToString();
        }

        // Get sha1 hash
        private string GenerateSHA1(string text)
        {
            // Same scheme as GenerateMD5; SHA1's 20 bytes give 40 characters.
            var x = SHA1.Create();
            var bs = Encoding.UTF8.GetBytes(text);
            bs = x.ComputeHash(bs);
            var s = new StringBuilder();
            foreach (var b in bs)
            {
                s.Append(b.ToString("X2"));
            }
            return s.ToString();
        }

        IEnumerator TrackConversion()
        {
            // Builds "mmh_<MD5>_<SHA1>" from the device's Android ID: 4 + 32 + 1 + 40 = 77
            // characters.
            var mmdid = new StringBuilder();
            mmdid.Append("mmh_");
            try
            {
                AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
                AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");

                var androidId = secure.CallStatic<string>("getString", contentResolver, "android_id");

                mmdid.Append(GenerateMD5(androidId));
                mmdid.Append("_");
                mmdid.Append(GenerateSHA1(androidId));
            }
            catch (Exception e)
            {
                // Any exception while reading the Android ID is logged and ends the coroutine
                // without sending a request.
                Logger.LogError(Logger.LogComponents.IO, "Error: " + e);
                yield break;
            }

            // Stays empty unless getId returns a value. An exception here also ends the coroutine,
            // so the hashed-id form below is used only when the id comes back null or empty, or on
            // older API levels.
            var aaid = string.Empty;
            try
            {
                AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");

                AndroidJavaClass advertisingIdClient = new AndroidJavaClass("com.google.android.gms.ads.identifier.AdvertisingIdClient");
                Logger.Log(Logger.LogComponents.IO, "advertisingIdClient successfully");

                AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
                Logger.Log(Logger.LogComponents.IO, "context successfully");

                AndroidJavaObject adInfo = advertisingIdClient.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", context);
                Logger.Log(Logger.LogComponents.IO, "adInfo successfully");

                aaid = adInfo.Call<string>("getId");
                Logger.Log(Logger.LogComponents.IO, "aaid successfully");

                Logger.Log(Logger.LogComponents.IO, "aaid: " + aaid);
            }
            catch (Exception e)
            {
                Logger.LogError(Logger.LogComponents.IO, "Error: " + e);
                yield break;
            }

            // The hashed id replaces the advertising id when that id is null or empty, or when
            // DeviceInfo.ApiLevel is below 14. Both forms send the same goal id and the device IP.
            string url = string.IsNullOrEmpty(aaid) || DeviceInfo.ApiLevel < 14
                ? string.Format("http://cvt.mydas.mobi/handleConversion?goalid={0}&mmdid={1}&uip={2}", 46978, mmdid, Network.player.ipAddress)
                : string.Format("http://cvt.mydas.mobi/handleConversion?goalid={0}&aaid={1}&uip={2}", 46978, aaid, Network.player.ipAddress);

            Logger.Log(Logger.LogComponents.IO, "Request: " + url);

            var response = OpenURL(url);

            // A request that could not be created is not retried.
            if (response == null)
                yield break;

            // The budget is in milliseconds of real time. A timeout drops the request silently.
            const int waitTime = 5000;
            var startTime = Time.realtimeSinceStartup;
            while (!response.isDone)
            {
                if ((Time.realtimeSinceStartup - startTime) * 1000f >= waitTime)
                    yield break;

                yield return null;
            }

            Logger.Log(Logger.LogComponents.IO, "Response: ");

            // Only the response headers are logged; the body is never read.
            foreach (var pair in response.responseHeaders)
            {
                Logger.Log(Logger.LogComponents.IO, pair.Key + " : " + pair.Value);
            }

            yield return null;
        }

        public void StartConversionTracking()
        {
            StartCoroutine(TrackConversion());
        }
    }
}
