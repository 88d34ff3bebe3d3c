/*
 * Two update levels with negative values -1 and -2; IConnectionService.UpdateNeeded carries one of
 * them.
 */
namespace Planet.Enums
{
    public enum ClientUpdateUrgency
    {
        UpdateAvailable = -1,
        CriticalUpdateAvailable = -2
    }
}
