/*
 * On Awake, sets the Android API key on a FlurryAnalyticsAgent attached to the same GameObject, if
 * one exists.
 */
using UnityEngine;

namespace Planet.Tools.Flurry
{
    public class FlurryIdSetter : MonoBehaviour
    {
        void Awake()
        {
            FlurryAnalyticsAgent agent = GetComponent<FlurryAnalyticsAgent>();
            if(agent != null)
            {
                agent.apiKeyAndroid = "YOUR_FLURRY_API_KEY";
            }
        }
    }
}
