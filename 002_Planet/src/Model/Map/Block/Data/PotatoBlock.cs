/*
 * Crop block that supplies CropsBlock with four box sizes and four textures through the Size and
 * Textures overrides, one of each per index.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class PotatoBlock : CropsBlock {

        public PotatoBlock(byte id)
           : base(id) {
        }

        /// <summary>
        /// All four entries are 0.9 wide and deep; only the height grows, from 0.22 to 0.95.
        /// </summary>
        private readonly Vector3[] _size = new[] {
            new Vector3(0.9f, 0.22f, 0.9f),
            new Vector3(0.9f, 0.38f, 0.9f),
            new Vector3(0.9f, 0.55f, 0.9f),
            new Vector3(0.9f, 0.95f, 0.9f),
        };

        protected override Vector3[] Size {
            get {
                return _size;
            }
        }

        private readonly Rect[] _textures = new Rect[4];

        protected override Rect[] Textures {
            get {
                return _textures;
            }
        }

        /// <summary>
        /// Loads textures "potatoes_0" to "potatoes_3".
        /// </summary>
        public override void RegisterTexture(IAtlasResources atlasResources) {
            for (var i = 0; i < _textures.Length; i++) {
                // Writes through Textures, which returns this same _textures array.
                Textures[i] = atlasResources.GetBlockTextureRect("potatoes_" + i);
            }
        }
    }
}
