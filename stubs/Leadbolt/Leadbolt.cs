// Stand-in for the Leadbolt AppTracker Android plugin: no ad module is ever cached or shown; module loads report failure.
using System;
using UnityEngine;

public class AppTrackerAndroid : MonoBehaviour
{
    private const string NoAd = "No ad network is available";

    public static event Action<string> onModuleLoadedEvent;
    public static event Action<string, string, bool> onModuleFailedEvent;
    public static event Action<string> onModuleClosedEvent;
    public static event Action<string> onModuleCachedEvent;
    public static event Action<bool> onMediaFinishedEvent;

    public static void startSession(string appKey) { }

    public static void closeSession(bool closeAll) { }

    public static void loadModuleToCache(string location) { onModuleFailedEvent?.Invoke(NoAd, location, true); }

    public static void loadModule(string location) { onModuleFailedEvent?.Invoke(NoAd, location, false); }
}
