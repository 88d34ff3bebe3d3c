/*
 * Mutable container for one opponent's multiplayer state; its only behaviour is ordering by name.
 */
using System;
using protocol;
using UnityEngine;


namespace Planet.Model.Network.Multiplayer
{
    public class EnemyInfo : IComparable
    {
        public long Id;
        public string Name;
        public int SkinId;
        public EnemyPosition MpPosition;
        public int WeaponId;
        public pArmor Armor;
        public bool Alive;

        /// <summary>
        /// Names are compared ordinally and without case, so "bob" and "Bob" tie. Null sorts first,
        /// and any object that is not an EnemyInfo throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            EnemyInfo otherEnemyInfo = obj as EnemyInfo;
            if (otherEnemyInfo != null)
                return String.Compare(Name, otherEnemyInfo.Name, StringComparison.OrdinalIgnoreCase);
            else
                throw new ArgumentException("Object is not PlayerInfo");
        }
    }
}
