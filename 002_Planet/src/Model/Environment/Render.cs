/*
 * Wraps Unity's static RenderSettings fog properties behind IRender, so every instance reads and
 * writes the same global fog state. FogColor converts between Color32 and Unity's float Color,
 * which quantizes each channel to a byte value.
 */
namespace Planet.Model.Environment
{
    using UnityEngine;
    using rs = UnityEngine.RenderSettings;

    public class Render : IRender
    {
        public Render()
        {
        }

        public bool Fog
        {
            get { return rs.fog; }
            set { rs.fog = value; }
        }

        public float FogEndDistance
        {
            get { return rs.fogEndDistance; }
            set { rs.fogEndDistance = value; }
        }

        public float FogStartDistance
        {
            get { return rs.fogStartDistance; }
            set { rs.fogStartDistance = value; }
        }

        public Color32 FogColor
        {
            get { return rs.fogColor; }
            set { rs.fogColor = value; }
        }
    }
}
