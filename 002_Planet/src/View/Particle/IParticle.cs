/*
 * Pooled particle effect exposing its Unity particle systems, its type and a settable position,
 * with rotation write-only.
 */
using Planet.Enums;
using Planet.Tools.Pool;
using UnityEngine;
using Uniject;

namespace Planet.View.Particle
{
    public interface IParticle : ITestableComponent, IPoolable
    {
        ParticleSystem[] ParticleSystems { get; }
        ParticleType ParticleType { get; }
        Vector3 Position { get; set; }
        int Rotation { set; }
        bool IsDestroyed { get; }
    }
}
