using Planet.Tools;

namespace Planet
{
    /// <summary>
    /// The device's scheduled local notifications. There is no notification centre to hand them
    /// to here, so requests are only logged.
    /// </summary>
    public static class NotificationService
    {
        /// <summary>
        /// Schedules message to show after delayMilliseconds; a new one with the same id replaces
        /// the old one.
        /// </summary>
        public static void SendNotification(int id, long delayMilliseconds, string message, bool sound, bool vibrate, bool lights)
        {
            Logger.Log(Logger.LogComponents.Options, string.Format("Notification {0} in {1} ms: {2}", id, delayMilliseconds, message));
        }

        public static void CancelNotification(int id)
        {
            Logger.Log(Logger.LogComponents.Options, "Notification " + id + " cancelled");
        }
    }
}
