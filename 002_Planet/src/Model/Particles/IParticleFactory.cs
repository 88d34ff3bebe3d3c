/*
 * Contract for creating torch, furnace and lava particles and for handing finished ones back
 * through PutToCache.
 */
using Planet.View.Particle;

namespace Planet.Model.Particles
{
    public interface IParticleFactory
    {
        IParticle CreateTorchParticle();
        IParticle CreateFurnaceParticle();
        IParticle CreateLavaParticle();
        void PutToCache(IParticle particle);
    }
}
