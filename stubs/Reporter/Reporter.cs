// Stand-in for the Reporter in-game log viewer: while enabled it keeps every log line the engine reports (Application.logMessageReceived); it draws nothing.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
    private readonly List<string> lines = new List<string>();

    public IList<string> Lines { get { return lines.AsReadOnly(); } }

    private void OnEnable() { Application.logMessageReceived += AddLog; }

    private void OnDisable() { Application.logMessageReceived -= AddLog; }

    private void AddLog(string condition, string stackTrace, LogType type)
    {
        lines.Add(type + ": " + condition + (string.IsNullOrEmpty(stackTrace) ? "" : "\n" + stackTrace));
    }

    /// <summary>Would draw the log window; there is no screen, so nothing is drawn.</summary>
    public void OnGUIDraw() { }
}
