/*
 * Pairs a settable Unity Material with a read-only AtlasType tag.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas {
    public interface IAtlas {
        Material Material { get; set; }
        AtlasType Type { get; }
    }
}
