/*
 * Loads one mesh per weapon type from Resources when constructed, and serves them by type through
 * the indexer.
 */
namespace Planet.View.Entity
{
    using System.Collections.Generic;
    using Planet.Enums;
    using UnityEngine;
    
    public class WeaponModelFactory : IWeaponModelFactory
    {
        private readonly Dictionary<WeaponType, Mesh> _weaponsGameObject;

        public WeaponModelFactory()
        {
            var weaponsModel = new Dictionary<WeaponType, Mesh>();

            weaponsModel.Add(WeaponType.Sword, Resources.Load<Mesh>("Weapon/sword"));
            weaponsModel.Add(WeaponType.Axe, Resources.Load<Mesh>("Weapon/axe"));
            weaponsModel.Add(WeaponType.PickAxe, Resources.Load<Mesh>("Weapon/pickaxe"));
            weaponsModel.Add(WeaponType.Shovel, Resources.Load<Mesh>("Weapon/shovel"));
            weaponsModel.Add(WeaponType.Hoe, Resources.Load<Mesh>("Weapon/hoe"));
            _weaponsGameObject = weaponsModel;
        }

        public Mesh this[WeaponType type]
        {
            get
            {
                // A negative type returns null; a type with no entry makes the dictionary throw
                // KeyNotFoundException.
                if (type < 0)
                {
                    return null;
                }

                return _weaponsGameObject[type];
            }
        }
    }
}
