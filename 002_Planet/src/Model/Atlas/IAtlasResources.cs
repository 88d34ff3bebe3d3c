/*
 * Gives access to texture atlases through thirteen named IAtlas properties. It maps a Block or an
 * AtlasType to its atlas or material, with a grayscale variant, and looks up named texture
 * rectangles in the block, weapon-armor and skin atlases.
 */
using Planet.Model.Map.Block;
using Planet.Model.Options;
using UnityEngine;
using System.Collections.Generic;

namespace Planet.Model.Atlas {
    public interface IAtlasResources {
        IAtlas CloudsAtlas { get; }
        IAtlas DamageAtlas { get; }
        IAtlas HandAtlas { get; }
        IAtlas ItemAtlas { get; }
        IAtlas Lava45Atlas { get; }
        IAtlas LavaAtlas { get; }
        IAtlas NGUIAtlas { get; }
        IAtlas OpaqueAtlas { get; }
        IAtlas TranslucentAtlas { get; }
        IAtlas TransparentAtlas { get; }
        IAtlas Water45Atlas { get; }
        IAtlas WaterAtlas { get; }
        IAtlas WeaponArmorAtlas { get; }
        IAtlas GetAtlas(Map.Block.Block block);
        Rect GetBlockTextureRect(string name);
        Rect GetWeaponArmorTextureRect(string name);
        /// <summary>
        /// Takes the texture pack chosen in options; LoadAtlases takes the atlas names as a list of
        /// strings.
        /// </summary>
        void SetTexturePack(TexturePack texturePack);
        void LoadAtlases(List<string> atlasList);
        /// <summary>
        /// Unlike the Rect lookups, this returns a Vector2 and needs the atlas name as well as the
        /// texture name.
        /// </summary>
        Vector2 GetSkinTextureRect(string name, string atlasName);
        Texture2D GetSkinTextureByName(string name);
        Material GetMaterialByAtlasType(Enums.AtlasType atlasType);
        Material GetGrayscaledMaterialsByAtlasType(Enums.AtlasType atlasType);
    }
}
