/*
 * Indexer that returns the Mesh for a given WeaponType.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.View.Entity
{
    public interface IWeaponModelFactory
    {
        Mesh this[ WeaponType type ] { get; }
    }
}
