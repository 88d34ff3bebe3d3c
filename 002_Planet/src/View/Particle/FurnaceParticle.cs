/*
 * Furnace particle effect, loaded from its prefab into the furnace pool container. It differs from
 * the other particles only in its ParticleType.
 */
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    public class FurnaceParticle : Particle, IFurnaceParticle
    {
        public FurnaceParticle([Resource("Prefabs/Particles/FurnaceParticle", ScenePath = "ParticlePoolContainer/Furnace")] TestableGameObject obj) :
            base(obj)
        {
        }

        public override ParticleType ParticleType { get { return ParticleType.Furnace; } }
    }
}
