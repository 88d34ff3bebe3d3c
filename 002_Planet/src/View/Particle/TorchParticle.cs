/*
 * Torch particle effect, loaded from its prefab into the torch pool container, reporting
 * ParticleType.Torch to its users.
 */
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    public class TorchParticle : Particle, ITorchParticle
    {
        public TorchParticle(
            [Resource("Prefabs/Particles/TorchParticle", ScenePath = "ParticlePoolContainer/Torch")] TestableGameObject obj)
            : base(obj)
        {
        }

        public override ParticleType ParticleType { get { return ParticleType.Torch; } }
    }
}
