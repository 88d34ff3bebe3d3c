/*
 * Detects whether the previous run ended without a clean shutdown by keeping a persisted started
 * flag in the options service. The constructor checks the flag and then sets it; quitting clears
 * it, and focus changes set it to the focus state. If the flag is still set at startup, the last
 * run is treated as a crash: the chunklet look radius is lowered by one and the event is reported
 * to Flurry. Separately, the first memory warning from the view component is reported with memory
 * statistics, followed by a garbage collection and an asset unload.
 */
namespace Planet.Service.CrashWatcher
{
    using Planet.Service.Options;
    using Planet.Tools;
    using Planet.View.CrashWatcher;
    using System;
    using System.Collections.Generic;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;
    using Logger = Planet.Tools.Logger;

    public class CrashWatcherService : TestableComponent, ICrashWatcherService
    {
        [Specify("")]
        private readonly global::Planet.View.CrashWatcher.CrashWatcher _crashWatcher;
        private readonly IOptionsService _optionsService;

        public CrashWatcherService([Resource("Prefabs/CrashWatcher")] TestableGameObject obj, IOptionsService optionsService) : base(obj)
        {
            this._crashWatcher.MemoryWarning += new Action(this.OnMemoryWarning);
            this._crashWatcher.CrachedLastTime += new Action(this.ApplicationCrashedLastTime);
            this._optionsService = optionsService;
            // Both flags are reset before ApplicationStarted, so that a crash it detects can set
            // them to true afterwards.
            this.DontShowRateUs = false;
            this.CrashedLastTime = false;
            this.ApplicationStarted();
        }

        private void ApplicationCrashedLastTime()
        {
            Logger.LogError(Logger.LogComponents.Errors, new string[] { "Crash Watcher Service - ApplicationCrashedLastTime! " });
            this.CrashedLastTime = true;
            this.DontShowRateUs = true;
            // Example: a stored radius of 5 gives StartLookRadius 5 and FinalLookRadius 4. A
            // stored radius of 2 is not lowered, so both are 2.
            int chunkletLookRadius = this._optionsService.Options.ChunkletLookRadius;
            this.FinalLookRadius = chunkletLookRadius;
            this.StartLookRadius = chunkletLookRadius;
            this.DecrementChunkletLookRadius();
            // Read again after the decrement so that FinalLookRadius holds the saved value, which
            // replaces the copy assigned above.
            this.FinalLookRadius = this._optionsService.Options.ChunkletLookRadius;
            string eventName = "ApplicationCrashedLastTime";
            Dictionary<string, string> parameters = new Dictionary<string, string> {
                { 
                    "DeviceModel",
                    SystemInfo.deviceModel
                },
                { 
                    "OSversion",
                    SystemInfo.operatingSystem
                }
            };
            parameters.Add("SystemMemory", SystemInfo.systemMemorySize.ToString());
            Flurry.LogEventWithParameters(eventName, parameters);
        }

        private void ApplicationStarted()
        {
            Logger.Log(Logger.LogComponents.IO, new string[] { "ApplicationStarted" });
            Logger.Log(Logger.LogComponents.Errors, new string[] { "Crash Watcher Service - ApplicationStarted 1! " + this._optionsService.Options.ApplicationIsStarted });
            // The flag is read before it is set to true below. Reversing the order would make
            // every launch look like a crash.
            if (this._optionsService.Options.ApplicationIsStarted)
            {
                this.ApplicationCrashedLastTime();
            }
            this._optionsService.SetApplicationIsStarted(true);
            // Saved at once, so the flag is still set on the next launch if the process dies
            // without reaching OnApplicationQuit or losing focus.
            this._optionsService.Save();
            Logger.Log(Logger.LogComponents.Errors, new string[] { "Crash Watcher Service - ApplicationStarted 2! " + this._optionsService.Options.ApplicationIsStarted });
        }

        private void DecrementChunkletLookRadius()
        {
            // The radius is never lowered below 2, so repeated crashes stop reducing it once it
            // reaches 2.
            if (this._optionsService.Options.ChunkletLookRadius > 2)
            {
                Logger.Log(Logger.LogComponents.Errors, new string[] { "Crash Watcher Service - DecrementChunkletLookRadius! " + this._optionsService.Options.ApplicationIsStarted });
                this._optionsService.SetChunkletLookRadius(this._optionsService.Options.ChunkletLookRadius - 1);
                this._optionsService.Save();
            }
        }

        public void ResetCrashFlag()
        {
            // Clears only CrashedLastTime; DontShowRateUs stays set for the rest of this run.
            this.CrashedLastTime = false;
        }

        private void OnMemoryWarning()
        {
            // The handler detaches itself, so only the first memory warning per service instance
            // is reported and followed by a cleanup.
            this._crashWatcher.MemoryWarning -= new Action(this.OnMemoryWarning);
            string eventName = "MemoryWarning";
            Dictionary<string, string> parameters = new Dictionary<string, string> {
                { 
                    "DeviceModel",
                    SystemInfo.deviceModel
                },
                { 
                    "OSversion",
                    SystemInfo.operatingSystem
                },
                { 
                    "UnusedMemory",
                    Profiler.GetTotalUnusedReservedMemory().ToString()
                },
                { 
                    "AllocatedMemory",
                    Profiler.GetTotalAllocatedMemory().ToString()
                },
                { 
                    "ReservedMemory",
                    Profiler.GetTotalReservedMemory().ToString()
                },
                { 
                    "SystemMemory",
                    SystemInfo.systemMemorySize.ToString()
                }
            };
            Flurry.LogEventWithParameters(eventName, parameters);
            // Runs after the report so the memory figures sent reflect the state before the
            // collection and the asset unload.
            GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        public override void OnApplicationFocus(bool focusStatus)
        {
            Logger.Log(Logger.LogComponents.IO, new string[] { "OnApplicationFocus: " + focusStatus });
            // Losing focus clears the flag, so if the process is killed in the background the next
            // start does not count it as a crash; regaining focus sets the flag again.
            this._optionsService.SetApplicationIsStarted(focusStatus);
            this._optionsService.Save();
            base.OnApplicationFocus(focusStatus);
        }

        public override void OnApplicationQuit()
        {
            Logger.Log(Logger.LogComponents.IO, new string[] { "OnApplicationQuit" });
            Logger.Log(Logger.LogComponents.Errors, new string[] { "Crash Watcher Service - ApplicationEnterBackground 1! " + this._optionsService.Options.ApplicationIsStarted });
            // A clean quit clears the flag, so the next start does not report a crash.
            this._optionsService.SetApplicationIsStarted(false);
            this._optionsService.Save();
            Logger.Log(Logger.LogComponents.Errors, new string[] { "Crash Watcher Service - ApplicationEnterBackground 2! " + this._optionsService.Options.ApplicationIsStarted });
            base.OnApplicationQuit();
        }

        public bool CrashedLastTime { get; private set; }

        public bool DontShowRateUs { get; private set; }

        /// <summary>
        /// Remains 0 unless a crash was detected at startup; the same holds for FinalLookRadius.
        /// </summary>
        public int StartLookRadius { get; private set; }

        public int FinalLookRadius { get; private set; }
    }
}
