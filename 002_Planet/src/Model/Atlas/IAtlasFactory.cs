/*
 * Builds an IAtlas from an AtlasType and a Unity Material.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas {
    public interface IAtlasFactory {
        IAtlas CreateAtlas(AtlasType atlasType, Material material);
    }
}
