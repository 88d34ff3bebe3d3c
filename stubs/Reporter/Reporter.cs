// Stand-in for the Reporter in-game log viewer: there is no screen, so it draws nothing.
using UnityEngine;

public class Reporter : MonoBehaviour
{
    /// <summary>Would draw the log window; there is no screen, so nothing is drawn.</summary>
    public void OnGUIDraw() { }
}
