/*
 * Reports a crash-last-time flag, a rate-us flag and two look radii, and resets the crash flag.
 */
namespace Planet.Service.CrashWatcher
{
    public interface ICrashWatcherService
    {
        bool CrashedLastTime { get; }

        bool DontShowRateUs { get; }

        int FinalLookRadius { get; }

        int StartLookRadius { get; }

        void ResetCrashFlag();
    }
}
