// Stand-in for the game's Android platform plugins: ImmersiveModeEnabler (hides the system navigation bar) and NotificationService (scheduled local notifications). The player has no navigation bar and no notification centre: the bar is left alone and notifications are logged.
using UnityEngine;

public static class ImmersiveModeEnabler
{
    public static void HideNavigationBar()
    {
    }
}

public static class NotificationService
{
    /// <summary>Schedules message to show after delayMilliseconds; a new one with the same id replaces the old one.</summary>
    public static void SendNotification(int id, long delayMilliseconds, string message, bool sound, bool vibrate, bool lights)
    {
        Debug.Log(string.Format("Notification {0} in {1} ms: {2}", id, delayMilliseconds, message));
    }

    public static void CancelNotification(int id)
    {
        Debug.Log("Notification " + id + " cancelled");
    }
}
