/*
 * Hands out torch, furnace and lava particle objects from three separate GameObjectPool instances,
 * each created with the Ninject kernel. PutToCache takes a particle back and chooses the pool from
 * the particle's own ParticleType, so a particle is returned to the pool of the kind it reports,
 * not the method that created it.
 */
using System;

using Planet.Enums;
using Planet.Tools.Pool;
using Planet.View.Particle;

using Ninject;

namespace Planet.Model.Particles
{
    public class ParticleFactory : IParticleFactory
    {
        private readonly GameObjectPool<ITorchParticle> _torchParticlePool;
        private readonly GameObjectPool<IFurnaceParticle> _furnaceParticlePool;
        private readonly GameObjectPool<ILavaParticle> _lavaParticlePool;

        public ParticleFactory(IKernel kernel)
        {
            _torchParticlePool = new GameObjectPool<ITorchParticle>(kernel, default(uint), 20);
            _furnaceParticlePool = new GameObjectPool<IFurnaceParticle>(kernel, default(uint), 20);
            _lavaParticlePool = new GameObjectPool<ILavaParticle>(kernel, default(uint), 20);
        }

        public IParticle CreateTorchParticle()
        {
            return _torchParticlePool.Get();
        }

        public IParticle CreateFurnaceParticle()
        {
            return _furnaceParticlePool.Get();
        }

        public IParticle CreateLavaParticle()
        {
            return _lavaParticlePool.Get();
        }
        
        /// <summary>
        /// If ParticleType names a kind whose interface the object does not implement, the cast
        /// throws InvalidCastException. Any type other than these three throws
        /// ArgumentOutOfRangeException. In both cases nothing is pooled.
        /// </summary>
        public void PutToCache(IParticle particle)
        {
            switch (particle.ParticleType)
            {
                case ParticleType.Torch:
                    _torchParticlePool.Put((ITorchParticle)particle);
                    break;
                case ParticleType.Furnace:
                    _furnaceParticlePool.Put((IFurnaceParticle)particle);
                    break;
                case ParticleType.Lava:
                    _lavaParticlePool.Put((ILavaParticle)particle);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
