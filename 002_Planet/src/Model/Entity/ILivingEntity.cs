/*
 * Adds health to an entity: a settable Health, IsAlive, DamageEntity, and events carrying an int
 * for falling and health changes.
 */
using System;

namespace Planet.Model.Entity {
    public interface ILivingEntity : IEntity {
        event Action<int> EntityFalling;
        event Action<int> HealthsChanged;
        int Health { get; set; }
        bool IsAlive { get; }
        void DamageEntity(int damage);
    }
}
