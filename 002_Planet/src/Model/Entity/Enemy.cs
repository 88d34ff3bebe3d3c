/*
 * Represents an enemy entity on the map, filled from an EnemyInfo. Initialize must run first,
 * because Id reads and writes go straight to Info. It copies name, skin and weapon, places a
 * 1.8-high box at the reported position and sets Dead to the inverse of Alive.
 */
namespace Planet.Model.Entity
{
    using Planet.Model.Map;
    using Planet.Model.Network.Multiplayer;

    public sealed class Enemy : MapEntity, IEnemy
    {
        public Enemy(IMap map) : base(map)
        {
        }

        public string Name { get; private set; }

        public override long Id
        {
            get { return Info.Id; }
            set { Info.Id = value; }
        }

        public int SkinId { get; private set; }

        public override float Height
        {
            get { return 1.8f; }
        }

        public override bool CanBePushed
        {
            get { return false; }
        }

        public override bool CanBeCollidedWith
        {
            get { return true; }
        }

        public int WeaponId { get; set; }

        public EnemyInfo Info { get; private set;
        }

        public bool Dead { get; set; }

        public void Initialize(EnemyInfo info)
        {
            Info = info;
            Name = info.Name;
            SkinId = info.SkinId;
            WeaponId = info.WeaponId;
            SetPositionAndBounds(info.MpPosition.Position);
            Dead = !info.Alive;
        }
    }
}
