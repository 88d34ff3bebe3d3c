/*
 * A wooden container block whose top face uses the jukebox_top texture. All other faces, including
 * the bottom, use music_block, and both are looked up in RegisterTexture.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class JukeBoxBlock : ContainerBlock
    {
        public JukeBoxBlock(byte id) : base(id, BlockMaterial.Wood)
        { }

        private Rect _jukeboxSide;
        private Rect _jukeboxTop;

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return face == CubeFace.Top ? _jukeboxTop : _jukeboxSide;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _jukeboxSide = atlasResources.GetBlockTextureRect("music_block");
            _jukeboxTop = atlasResources.GetBlockTextureRect("jukebox_top");
        }
    }
}
