/*
 * A translucent cross pane that uses the one texture named by TextureName for every face and every
 * neighbour layout. Both GetFace and GetTexture return that texture once RegisterTexture has run.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class GlassPane : CrossPaneBlock
    {
        public GlassPane(byte id, BlockMaterial material) : base(id, material)
        {
            IsTranslucent = true;
        }

        private Rect _texture;

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _texture;
        }

        public override Rect GetTexture(CubeFace face, CrossPaneNeighbor neighbor)
        {
            return _texture;
        }
    }
}
