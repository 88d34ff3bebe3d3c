/*
 * Pooled particle effects share this base. It exposes the object's particle systems, position and
 * yaw. Its pool hooks enable the effect when it is taken out, and clear, stop and disable every
 * system when it is returned.
 */
using JetBrains.Annotations;
using Planet.Enums;
using Planet.Tools.Pool;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Particle
{
    public abstract class Particle : TestableComponent, IParticle
    {
        [Specify("")]
        [NotNull]
        private ParticleSystem[] _particleSystems;

        protected Particle(TestableGameObject obj) : base(obj)
        {
        }

        public ParticleSystem[] ParticleSystems
        {
            get { return _particleSystems; }
        }

        public abstract ParticleType ParticleType { get; }

        public Vector3 Position
        {
            get { return Obj.Transform.Position; }
            set { Obj.Transform.Position = value; }
        }

        public int Rotation
        {
            // The value is a yaw in degrees about the vertical axis. Only a setter exists.
            set { Obj.Transform.Rotation = Quaternion.Euler(0f, value, 0f); }
        }

        public bool IsDestroyed
        {
            get { return Obj.destroyed; }
        }

        public void OnGetFromPool()
        {
            // Both pool hooks do nothing once the underlying object is destroyed, so pooled
            // references to removed objects are skipped.
            if (IsDestroyed)
            {
                return;
            }
            Enabled = true;
        }

        public void OnPutToPool()
        {
            if (IsDestroyed)
            {
                return;
            }
            for (int i = 0; i < _particleSystems.Length; i++)
            {
                _particleSystems[i].Clear();
                _particleSystems[i].Stop();
            }
            Enabled = false;
        }
    }
}
