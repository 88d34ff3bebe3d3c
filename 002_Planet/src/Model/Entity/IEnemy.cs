/*
 * A map entity set up from an EnemyInfo through Initialize, which exposes a name, skin and weapon
 * ids and a settable Dead flag.
 */
using Planet.Model.Network.Multiplayer;

namespace Planet.Model.Entity {
    public interface IEnemy : IEntity, IMapEntity {
        int SkinId { get; }
        void Initialize(EnemyInfo info);
        string Name { get; }
        int WeaponId { get; }
        EnemyInfo Info { get; }
        bool Dead { get; set; }
    }
}
