/*
 * Lists the three outcomes an ad display can report: failed, skipped or finished.
 */
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    };
}
