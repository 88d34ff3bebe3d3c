/*
 * Ground block drawn as tilled soil, shown dry or wet depending on its metadata.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    public class FarmlandBlock : Block
    {
        private UnityEngine.Rect _farmlandDry;
        private UnityEngine.Rect _farmlandWet;
        private UnityEngine.Rect _dirt;

        public FarmlandBlock(byte id)
            : base(id, BlockMaterial.Ground)
        {
        }

        public override UnityEngine.Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North,
            byte metaData = 0)
        {
            // Only the top face changes: metadata 0 or 1 shows the dry texture, and 2 or more
            // shows the wet one. Every other face is plain dirt.
            return face == CubeFace.Top && metaData > 1
                ? _farmlandWet
                : face == CubeFace.Top ? _farmlandDry : _dirt;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // The textures are resolved once here and cached for GetFace.
            _farmlandDry = atlasResources.GetBlockTextureRect("farmland_dry");
            _farmlandWet = atlasResources.GetBlockTextureRect("farmland_wet");
            _dirt = atlasResources.GetBlockTextureRect("dirt");
        }
    }
}
