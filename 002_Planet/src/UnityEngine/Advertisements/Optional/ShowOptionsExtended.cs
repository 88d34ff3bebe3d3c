/*
 * Extends ShowOptions with one gamerSid property, marked obsolete so that each use raises a
 * compiler warning.
 */
using System;

namespace UnityEngine.Advertisements.Optional
{
    public class ShowOptionsExtended : ShowOptions
    {
        [Obsolete("Please use gamerSid on ShowOptions instead of ShowOptionsExtended")]
        public string gamerSid { get; set; }
    }
}
