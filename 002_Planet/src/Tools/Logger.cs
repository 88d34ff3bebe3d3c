/*
 * Wraps UnityEngine.Debug. The overloads that take a LogComponents value join the messages with
 * spaces and prefix the component in brackets, so Log(Map, "chunk", 3) writes "[Map] chunk 3".
 * LogToReport also queues a UTC-timestamped copy of its line in a bounded static queue, which
 * Report reads back. Every access to that shared queue locks on the queue itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Writes through UnityEngine.Debug with a component tag. LogToReport lines are also kept (the
    /// last ReportLines of them) for problem reports.
    /// </summary>
    public static class Logger
    {
        public enum LogComponents
        {
            Ads,
            Store,
            GUI,
            Network,
            IO,
            Map,
            Errors,
            Options,
            Blocks,
            Player,
            ActionsEvents,
            Warnings,
            Messages,
            Environment
        }

        /// <summary>
        /// Cap on kept report lines: queuing the 101st line drops the oldest one.
        /// </summary>
        private const int ReportLines = 100;
        private static readonly Queue<string> ReportQueue = new Queue<string>();

        public static void Log(object message)
        {
            Debug.Log(message);
        }

        public static void Log(LogComponents component, params object[] messages)
        {
            Debug.Log(Format(component, messages));
        }

        public static void LogError(object message)
        {
            Debug.LogError(message);
        }

        public static void LogError(LogComponents component, params object[] messages)
        {
            Debug.LogError(Format(component, messages));
        }

        public static void LogWarning(params object[] messages)
        {
            // No component tag here; the messages are only joined with spaces.
            Debug.LogWarning(string.Join(" ", messages));
        }

        public static void LogWarning(LogComponents component, params object[] messages)
        {
            Debug.LogWarning(Format(component, messages));
        }

        public static void LogException(Exception exception)
        {
            Debug.LogException(exception);
        }

        public static void LogException(LogComponents component, Exception exception)
        {
            // Debug.LogException takes no message, so the component tag and exception type name go
            // out first as a separate error entry.
            Debug.LogError(Format(component, exception.GetType().Name));
            Debug.LogException(exception);
        }

        public static void LogToReport(LogComponents component, params object[] messages)
        {
            var line = Format(component, messages);
            lock (ReportQueue)
            {
                ReportQueue.Enqueue(DateTime.UtcNow.ToString("HH:mm:ss ") + line);
                // Checked after every enqueue, so the queue never holds more than ReportLines
                // entries once a call returns.
                if (ReportQueue.Count > ReportLines) ReportQueue.Dequeue();
            }
            Debug.Log(line);
        }

        /// <summary>
        /// The kept LogToReport lines, oldest first.
        /// </summary>
        public static string Report
        {
            // The queue is copied to an array while the lock is held, so the join cannot race a
            // concurrent LogToReport.
            get { lock (ReportQueue) return string.Join("\n", ReportQueue.ToArray()); }
        }

        private static string Format(LogComponents component, params object[] messages)
        {
            return "[" + component + "] " + string.Join(" ", messages);
        }
    }
}
