/*
 * Carries one particle's placement: position, integer rotation and particle type, set only by the
 * constructor. The parameterless form leaves a zero vector, rotation 0 and the enum's default
 * value.
 */
using Planet.Enums;

using UnityEngine;

namespace Planet.Model.Particles
{
    public class ParticleProperty
    {
        public ParticleProperty(){}
        public ParticleProperty(Vector3 position, int rotation, ParticleType type) : this()
        {
            Position = position;
            Rotation = rotation;
            Type = type;
        }
        public Vector3 Position { get; private set; }
        public int Rotation { get; private set; }
        public ParticleType Type { get; private set; }
    }
}
