/*
 * Builds IAtlas instances, and each call returns a new Atlas holding the given kind and material.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas
{
    public class AtlasFactory : IAtlasFactory
    {
        public IAtlas CreateAtlas(AtlasType atlasType, Material material)
        {
            return new Atlas(atlasType, material);
        }
    }
}
