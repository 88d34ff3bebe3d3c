namespace Planet.Model.Entity
{
    using System;
    using Planet.Model.Map;

    /// <summary>
    /// Base code for all human like entity types.
    /// </summary>
    public abstract class LivingEntity : Entity, ILivingEntity
    {
        /// <summary>
        /// Backing field for Health, so that setting the same value fires no event.
        /// </summary>
        private int _health;

        protected LivingEntity(IMap map) : base(map)
        {
        }

        public event Action<int> EntityFalling;
        public event Action<int> HealthsChanged;

        /// <summary>
        /// Gets whether the entity is alive by checking whether its health is over 0
        /// If false, the entity may not be alive even if the base entity is not dead.
        /// </summary>
        public bool IsAlive { get { return _health > 0; } }

		public int Health
		{
			get { return _health; }
            set
            {
                // An unchanged value raises no HealthsChanged event.
                if (_health == value)
                    return;
                _health = value;
                OnHealthsChanged(value);
            }
        }

        /// <summary>
        /// There is no lower clamp, so health can go negative. IsAlive only checks for a value
        /// above zero.
        /// </summary>
        public void DamageEntity(int damage)
        {
            Health -= damage;
            OnEntityDamaged();
        }

        protected virtual void OnEntityDamaged()
        {
        }

        /// <summary>
        /// Rounds up partial blocks, so a 2.1 block fall is reported as 3.
        /// </summary>
        public override void Fall(float fallBlockCount)
        {
            OnEntityFalling((int)Math.Ceiling(fallBlockCount));
        }

        private void OnEntityFalling(int fallBlockCount)
        {
            if (EntityFalling != null)
                EntityFalling(fallBlockCount);
        }

        protected virtual void OnHealthsChanged(int value)
        {
            if (HealthsChanged != null)
                HealthsChanged(value);
        }
    }
}
