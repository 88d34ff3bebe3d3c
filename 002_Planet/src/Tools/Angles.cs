/*
 * Factors that convert angles between radians, degrees and a byte of 256 steps per turn.
 */
using UnityEngine;

namespace Planet.Tools
{
    public static class Angles
    {
        /// <summary>
        /// With 3.14f standing for pi, one radian is about 40.76 steps, so 1.57 radians gives
        /// roughly 64 steps.
        /// </summary>
        public const float RadToByte = 256/(2*3.14f);
        public const float ByteToRad = 1/RadToByte;
        /// <summary>
        /// Comes to about 1.4055 degrees for each byte step.
        /// </summary>
        public const float ByteToDeg = ByteToRad*Mathf.Rad2Deg;
    }
}
