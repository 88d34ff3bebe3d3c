/*
 * Spawns short-lived particle effects at random blocks near the player and returns each to the
 * factory cache when its effect has run out. Once Activate subscribes it to the time controller,
 * every fifth tick samples up to 50 random block positions in a cube around the player. For each
 * block that reports a particle property, it asks the factory for a particle of that type, places
 * and plays it, and schedules DestroyParticle through the delayed launcher. The dictionary of
 * active particles, keyed by world position and guarded by one lock, limits the count to 20 and
 * keeps two particles off one spot. Dispose unsubscribes, stops the launcher and hands every
 * remaining live particle back to the cache.
 */
namespace Planet.Service.ParticleGenerator
{
    using System;
    using System.Collections.Generic;

    using Planet.Controller;
    using Planet.Controller.Entity;
    using Planet.Enums;
    using Planet.Model.Map;
    using Planet.Model.Particles;
    using Planet.Tools.Map;
    using Planet.View.Particle;

    using UnityEngine;

    using Uniject;
    using Uniject.Impl;

    /// <summary>
    /// Particle generator service
    /// </summary>
    public class ParticleGeneratorService : TestableComponent, IParticleGeneratorService
    {
        /// <summary>
        /// Count blocks to check in ParticleGenerator 
        /// </summary>
        private const int CountBlocksForCheckParticleGenerate = 50;

        /// <summary>
        /// range to generate particle
        /// </summary>
        private const int DistanceFromPlayerForCheckGenerateParticle = 8; 

        /// <summary>
        /// Maximum count of active particles
        /// </summary>
        private const int MaxActiveParticles = 20;

        /// <summary>
        /// Time controller
        /// </summary>
        private readonly ITimeController _timeController;

        /// <summary>
        /// Map 
        /// </summary>
        private readonly IMap _map;

        /// <summary>
        /// Player controller 
        /// </summary>
        private readonly IPlayerController _playerController;

        /// <summary>
        /// Particle factory
        /// </summary>
        private readonly IParticleFactory _particleFactory;

        /// <summary>
        /// Delayer start launcher
        /// </summary>
        private readonly IDelayedStartLauncher _delayedStartLauncher;

        /// <summary>
        /// Random generator
        /// </summary>
        private readonly System.Random _rnd = new System.Random();

        /// <summary>
        /// Current active particle on map
        /// </summary>
        private readonly Dictionary<Vector3, IParticle> _activeParticlePositions = new Dictionary<Vector3, IParticle>();

        /// <summary>
        /// Active state
        /// </summary>
        private bool _active;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParticleGeneratorService"/> class. 
        /// </summary>
        /// <param name="obj">
        /// The obj. 
        /// </param>
        /// <param name="timeController">
        /// The time controller. 
        /// </param>
        /// <param name="map">
        /// The map. 
        /// </param>
        /// <param name="playerController">
        /// The player controller. 
        /// </param>
        public ParticleGeneratorService([Specify(Path = "Scripts")] TestableGameObject obj, ITimeController timeController, IMap map, IPlayerController playerController, IParticleFactory particleFactory, IDelayedStartLauncher delayedStartLauncher)
            : base(obj)
        {
            // All dependencies are injected and kept; none of them is used until Activate
            // subscribes to the tick event.
            _timeController = timeController;
            _map = map;
            _playerController = playerController;
            _particleFactory = particleFactory;
            _delayedStartLauncher = delayedStartLauncher;
        }

        /// <summary>
        /// Tick tack by timer controller
        /// </summary>
        private void TimeControllerOnTick()
        {
            // Work is done only on ticks that are multiples of five, e.g. ticks 0, 5 and 10, while
            // ticks 1 to 4 return at once.
            if (_timeController.Ticks % 5L != 0L)
            {
                return;
            }
            
            for (var im = 0; im < CountBlocksForCheckParticleGenerate; im++)
            {
                // Pick up blocks around player
                int x = _playerController.Position3I.X + _rnd.Next(-DistanceFromPlayerForCheckGenerateParticle, DistanceFromPlayerForCheckGenerateParticle + 1);
                // Random.Next has an exclusive upper bound, so each axis offset ranges from -8 to
                // 8 inclusive, giving a 17×17×17 cube centred on the player.
                int y = _playerController.Position3I.Y + _rnd.Next(-DistanceFromPlayerForCheckGenerateParticle, DistanceFromPlayerForCheckGenerateParticle + 1);
                int z = _playerController.Position3I.Z + _rnd.Next(-DistanceFromPlayerForCheckGenerateParticle, DistanceFromPlayerForCheckGenerateParticle + 1);
                var pos = new Vector3i(x, y, z);

                // get block and check it for particle generator property
                var block = _map.GetBlock(pos.X, pos.Y, pos.Z);
                // Positions with no block, e.g. empty space or outside loaded data, are skipped
                // and still count toward the 50 attempts.
                if (block == null)
                {
                    continue;
                }

                var particleGeneratorProperty = block.GetParticleProperty(_map, pos);
                if (particleGeneratorProperty == null)
                {
                    continue;
                }

                // Adding half a unit moves the particle to the centre of the block, so this
                // centred position becomes the dictionary key.
                var position3 = particleGeneratorProperty.Position + new Vector3(0.5f, 0.5f, 0.5f);

                lock (_activeParticlePositions)
                {
                    // Once 20 particles are active, the rest of this tick's sampling is abandoned
                    // rather than continued.
                    if (_activeParticlePositions.Count >= MaxActiveParticles)
                    {
                        break;
                    }

                    // If a particle already occupies this centre, the loop also stops for this
                    // tick instead of trying another block.
                    if (_activeParticlePositions.ContainsKey(position3))
                    {
                        break;
                    }
                }

                IParticle particle;

                // Generate particle 
                switch (particleGeneratorProperty.Type)
                {
                    case ParticleType.Torch:
                        particle = _particleFactory.CreateTorchParticle();
                        break;
                    case ParticleType.Furnace:
                        particle = _particleFactory.CreateFurnaceParticle();
                        break;
                    case ParticleType.Lava:
                        particle = _particleFactory.CreateLavaParticle();
                        break;
                    default:
                        // Any particle type other than Torch, Furnace or Lava throws here, which
                        // ends the tick handler with an exception.
                        throw new ArgumentOutOfRangeException();
                }

                // A factory result already flagged as destroyed is not placed, played or tracked.
                if (particle.IsDestroyed)
                {
                    continue;
                }

                // position particle and start it
                particle.Position = position3;
                particle.Rotation = particleGeneratorProperty.Rotation;
                // Only the first particle system is played, and its duration alone sets the
                // lifetime below.
                particle.ParticleSystems[0].Play();

                // The delay is the system's duration plus one, times 1000, e.g. a duration of 2.5
                // gives 3500; the extra unit lets the effect finish before it is recycled.
                _delayedStartLauncher.PerformAction(() => DestroyParticle(particle), (int)((particle.ParticleSystems[0].duration + 1) * 1000));

                lock (_activeParticlePositions)
                {
                    // The particle is keyed by the position just assigned, which DestroyParticle
                    // uses later to remove the same entry.
                    _activeParticlePositions.Add(particle.Position, particle);
                }
            }
        }

        /// <summary>
        /// Destroy particle 
        /// </summary>
        /// <param name="particle">
        /// Partile
        /// </param>
        private void DestroyParticle(IParticle particle)
        {
            // The same lock as the tick handler is taken, so the IsDestroyed check, removal and
            // cache return happen together against concurrent adds.
            lock (_activeParticlePositions)
            {
                // check Is destroyed in synchronization code
                if (particle.IsDestroyed)
                {
                    // A destroyed particle is neither removed from the dictionary nor returned to
                    // the cache.
                    return;
                }

                _activeParticlePositions.Remove(particle.Position);
                // The particle is handed back to the factory's cache for reuse rather than being
                // destroyed outright.
                _particleFactory.PutToCache(particle);
            }
        }

        #region IParticleGeneratorService

        /// <summary>
        /// Activate service
        /// </summary>
        public void Activate()
        {
            // The guard keeps repeated Activate calls from attaching the tick handler more than
            // once.
            if (_active)
            {
                return;
            }

            _timeController.Tick += this.TimeControllerOnTick;
            _active = true;
        }

        /// <summary>
        /// Deactivate service
        /// </summary>
        public void Deactivate()
        {
            // Unlike Activate, this runs without a guard and always detaches the handler.
            _active = false;

            _timeController.Tick -= this.TimeControllerOnTick;
        }

        public void Dispose()
        {
           // Detaching first ensures no tick can add new particles while the collection is being
           // emptied.
           Deactivate();

            // Pending delayed actions, including scheduled DestroyParticle calls, are stopped, so
            // the particles they would have recycled are returned in the loop below.
            _delayedStartLauncher.StopAll();

            lock (_activeParticlePositions)
            {
                foreach (var activeParticle in _activeParticlePositions)
                {
                    if (activeParticle.Value.IsDestroyed)
                    {
                        continue;
                    }
                    // Live particles go back to the factory cache; destroyed ones are skipped but
                    // still cleared from the dictionary afterwards.
                    _particleFactory.PutToCache(activeParticle.Value);
                }

                _activeParticlePositions.Clear();
            }

        }
        #endregion
    }
}
