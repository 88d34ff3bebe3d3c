/*
 * Lava particle effect, loaded from its prefab into the lava pool container, reporting
 * ParticleType.Lava.
 */
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    public class LavaParticle : Particle, ILavaParticle
    {
        public LavaParticle([Resource("Prefabs/Particles/LavaParticle", ScenePath = "ParticlePoolContainer/Lava")] TestableGameObject obj) :
            base(obj)
        {
        }

        public override ParticleType ParticleType { get { return ParticleType.Lava; } }
    }
}
