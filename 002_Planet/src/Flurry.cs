/*
 * Starts Flurry analytics by finding the agent object in the scene, or instantiating its Resources
 * prefab, and then setting the agent's Android API key. The two logging methods forward events to
 * the FlurryAnalytics singleton.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Flurry
{
    public static void StartSession()
    {
        var flurryObject = GameObject.Find("FlurryAnalyticsAgent") ?? Object.Instantiate(Resources.Load("FlurryAnalyticsAgent")) as GameObject;
        var agent = flurryObject.GetComponent<FlurryAnalyticsAgent>();

        agent.apiKeyAndroid = "YOUR_FLURRY_API_KEY";
    }

    public static void LogEventWithParameters(string eventName, Dictionary<string, string> parameters)
    {
        FlurryAnalytics.Instance().LogEvent(eventName, parameters, false);
    }

    public static void LogEvent(string eventName)
    {
        FlurryAnalytics.Instance().LogEvent(eventName);
    }
}
