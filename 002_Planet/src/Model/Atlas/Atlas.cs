/*
 * Pairs an atlas kind with the material that renders it; the kind is fixed once constructed, while
 * the material can be replaced later.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas
{
    public class Atlas : IAtlas
    {
        public Atlas(AtlasType type, Material material)
        {
            Type = type;
            Material = material;
        }

        public Material Material { get; set; }
        public AtlasType Type { get; private set; }
    }
}
