/*
 * Loads the game's atlas materials from Resources once, in the constructor, and keeps them for the
 * mesh builders and UI. Seven block atlases are also registered by type, each with a grayscale
 * twin, so GetMaterialByAtlasType and the grayscale lookup work only for those seven types.
 * SetTexturePack later swaps the shared block texture into the materials that draw it. The
 * texture-rect methods map a sprite name from an NGUI layout to UV coordinates in the matching
 * texture.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Options;
using UnityEngine;

namespace Planet.Model.Atlas
{
    /// <summary>
    /// Atlas materials come from Resources/Materials/Atlas/&lt;Name&gt; (grayscale ones from
    /// &lt;Name&gt;Grayscale). Block and item textures share one layout, the NGUI atlas
    /// Atlases/Blocks, drawn from the texture pack's Textures/Atlas/Blocks&lt;Pack&gt;; skin packs
    /// are Textures/Skins/&lt;pack&gt; with their layout in Atlases/Skins/&lt;pack&gt;.
    /// </summary>
    public class AtlasResources : IAtlasResources
    {
        /// <summary>
        /// The atlas size in pixels when the texture gives none (FlowingService assumes it too).
        /// </summary>
        private const int DefaultAtlasSize = 512;

        private readonly IAtlasFactory _atlasFactory;
        /// <summary>
        /// Keyed only by the seven block atlas types registered in CreateBlockAtlas; indexing with
        /// another type, such as None, throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<AtlasType, IAtlas> _blockAtlases = new Dictionary<AtlasType, IAtlas>();
        private readonly Dictionary<AtlasType, Material> _grayscaled = new Dictionary<AtlasType, Material>();
        /// <summary>
        /// Either layout may be null if the resource is absent; GetRect then returns an empty rect.
        /// </summary>
        private readonly UIAtlas _blockLayout;
        private readonly UIAtlas _weaponArmorLayout;

        public AtlasResources(IAtlasFactory atlasFactory)
        {
            _atlasFactory = atlasFactory;
            OpaqueAtlas = CreateBlockAtlas(AtlasType.Opaque, "Opaque");
            TransparentAtlas = CreateBlockAtlas(AtlasType.Transparent, "Transparent");
            TranslucentAtlas = CreateBlockAtlas(AtlasType.Translucent, "Translucent");
            WaterAtlas = CreateBlockAtlas(AtlasType.Water, "Water");
            Water45Atlas = CreateBlockAtlas(AtlasType.DiagonalWater, "Water45");
            LavaAtlas = CreateBlockAtlas(AtlasType.Lava, "Lava");
            Lava45Atlas = CreateBlockAtlas(AtlasType.DiagonalLava, "Lava45");
            CloudsAtlas = Create(AtlasType.None, "Clouds");
            DamageAtlas = Create(AtlasType.None, "Damage");
            HandAtlas = Create(AtlasType.None, "Hand");
            ItemAtlas = Create(AtlasType.None, "Item");
            NGUIAtlas = Create(AtlasType.None, "NGUI");
            WeaponArmorAtlas = Create(AtlasType.None, "WeaponArmor");
            _blockLayout = Resources.Load<UIAtlas>("Atlases/Blocks");
            _weaponArmorLayout = Resources.Load<UIAtlas>("Atlases/WeaponArmor");
            // Must run after the atlases above exist, because it writes into their materials and
            // into the grayscale dictionary.
            SetTexturePack(TexturePack.Default);
        }

        public IAtlas CloudsAtlas { get; private set; }
        public IAtlas DamageAtlas { get; private set; }
        public IAtlas HandAtlas { get; private set; }
        public IAtlas ItemAtlas { get; private set; }
        public IAtlas Lava45Atlas { get; private set; }
        public IAtlas LavaAtlas { get; private set; }
        public IAtlas NGUIAtlas { get; private set; }
        public IAtlas OpaqueAtlas { get; private set; }
        public IAtlas TranslucentAtlas { get; private set; }
        public IAtlas TransparentAtlas { get; private set; }
        public IAtlas Water45Atlas { get; private set; }
        public IAtlas WaterAtlas { get; private set; }
        public IAtlas WeaponArmorAtlas { get; private set; }

        /// <summary>
        /// Translucent blocks (glass, liquids) first, then blocks with see-through texels.
        /// </summary>
        public IAtlas GetAtlas(Map.Block.Block block)
        {
            // Translucency wins: a translucent block whose texture also has see-through texels
            // still goes to TranslucentAtlas.
            if (block.IsTranslucent) return TranslucentAtlas;
            return block.IsTransparentTexture ? TransparentAtlas : OpaqueAtlas;
        }

        public Rect GetBlockTextureRect(string name)
        {
            // Block rects are scaled by the opaque material's texture size; SetTexturePack gives
            // the other block materials the same texture.
            return GetRect(_blockLayout, name, OpaqueAtlas.Material.mainTexture);
        }

        public Rect GetWeaponArmorTextureRect(string name)
        {
            return GetRect(_weaponArmorLayout, name, WeaponArmorAtlas.Material.mainTexture);
        }

        /// <summary>
        /// Swaps the block texture of every material that draws the shared block layout.
        /// </summary>
        public void SetTexturePack(TexturePack texturePack)
        {
            // The default pack loads Textures/Atlas/Blocks; any other pack appends its enum name
            // to that path.
            var texture = Resources.Load<Texture2D>("Textures/Atlas/Blocks" + (texturePack == TexturePack.Default ? string.Empty : texturePack.ToString()));
            foreach (var atlas in new[] {OpaqueAtlas, TransparentAtlas, TranslucentAtlas, ItemAtlas, NGUIAtlas})
            {
                atlas.Material.mainTexture = texture;
                // Atlases whose Type is None have no grayscale material, so the lookup is skipped
                // for them; any other type must be one of the seven registered types or the
                // indexer throws.
                if (atlas.Type != AtlasType.None) _grayscaled[atlas.Type].mainTexture = texture;
            }
        }

        public void LoadAtlases(List<string> atlasList)
        {
            for (int i = 0; i < atlasList.Count; i++)
            {
                // The returned texture and layout are not kept here; the calls only load each skin
                // pack's assets.
                GetSkinTextureByName(atlasList[i]);
                Resources.Load<UIAtlas>("Atlases/Skins/" + atlasList[i]);
            }
        }

        /// <summary>
        /// The skin's texture offset (its lower left corner) within the pack texture.
        /// </summary>
        public Vector2 GetSkinTextureRect(string name, string atlasName)
        {
            var rect = GetRect(Resources.Load<UIAtlas>("Atlases/Skins/" + atlasName), name, GetSkinTextureByName(atlasName));
            // Only the lower left corner in UV space is returned; the skin's width and height are
            // dropped.
            return new Vector2(rect.xMin, rect.yMin);
        }

        public Texture2D GetSkinTextureByName(string name)
        {
            return Resources.Load<Texture2D>("Textures/Skins/" + name);
        }

        public Material GetMaterialByAtlasType(AtlasType atlasType)
        {
            return _blockAtlases[atlasType].Material;
        }

        public Material GetGrayscaledMaterialsByAtlasType(AtlasType atlasType)
        {
            return _grayscaled[atlasType];
        }

        private IAtlas Create(AtlasType type, string name)
        {
            return _atlasFactory.CreateAtlas(type, Resources.Load<Material>("Materials/Atlas/" + name));
        }

        private IAtlas CreateBlockAtlas(AtlasType type, string name)
        {
            var atlas = Create(type, name);
            _blockAtlases[type] = atlas;
            // The grayscale material is stored under the same type, so both dictionaries always
            // hold the same keys.
            _grayscaled[type] = Resources.Load<Material>("Materials/Atlas/" + name + "Grayscale");
            return atlas;
        }

        /// <summary>
        /// NGUI sprite rects count pixels from the top left; the result is in UV space (origin
        /// bottom left, 0..1). An unknown name gives an empty rect.
        /// </summary>
        private static Rect GetRect(UIAtlas layout, string name, Texture texture)
        {
            var sprite = layout != null ? layout.GetSprite(name) : null;
            if (sprite == null) return new Rect(0, 0, 0, 0);
            // A null texture or one with zero size falls back to 512 pixels, so the division stays
            // finite.
            float width = texture != null && texture.width > 0 ? texture.width : DefaultAtlasSize;
            float height = texture != null && texture.height > 0 ? texture.height : DefaultAtlasSize;
            // Example: a 16 by 16 sprite at x 32, y 0 in a 512 pixel texture gives Rect(0.0625,
            // 0.96875, 0.03125, 0.03125), since y flips to 1 - 16 / 512.
            return new Rect(sprite.x / width, 1f - (sprite.y + sprite.height) / height, sprite.width / width, sprite.height / height);
        }
    }
}
