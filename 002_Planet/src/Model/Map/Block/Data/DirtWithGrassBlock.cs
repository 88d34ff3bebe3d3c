/*
 * Grass-topped ground block whose sides switch to a snow-covered texture when snow lies on it.
 * Textures are looked up once in RegisterTexture and chosen per face by GetFace, where metadata
 * 0x01 selects the snowy side. OnNeighborBlockChange keeps that metadata in step with the material
 * of the block above.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class DirtWithGrassBlock : Block
    {
        private Rect _snowSide;
        private Rect _grassSide;
        private Rect _grassTop;
        private Rect _grassBottom;
        public DirtWithGrassBlock(byte id) : base(id,BlockMaterial.Ground)
        {
        }

        public override UnityEngine.Rect GetFace(CubeFace face, CardinalDirections dir, byte metaData)
        {
            // Top gives grass, bottom gives dirt, and the sides show snowy grass only when the
            // metadata is exactly 0x01.
            return face == CubeFace.Top ? _grassTop : face == CubeFace.Bottom ? _grassBottom : metaData == 0x01 ? _snowSide : _grassSide;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _snowSide = atlasResources.GetBlockTextureRect("snow_grass_side");
            _grassSide = atlasResources.GetBlockTextureRect("grass_side");
            _grassTop = atlasResources.GetBlockTextureRect("grass_top");
            _grassBottom = atlasResources.GetBlockTextureRect("dirt");
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction)
        {
            // Only the Down direction is handled. In that case position is the changed cell and
            // the grass block sits one cell below it.
            if (direction != Vector3i.Down) return;
            Block blockBottom = map.GetBlock(position.X, position.Y, position.Z);
            BlockData blockDataTop = map.GetBlockData(position + Vector3i.Down);
            // Snow or crafted snow above gives 0x01; anything else, including an empty cell, gives
            // 0x00.
            var metaData = (byte) (blockBottom != null && (ReferenceEquals(blockBottom.Material, BlockMaterial.Snow) || ReferenceEquals(blockBottom.Material, BlockMaterial.CraftedSnow)) ? 0x01 : 0x00);
            // The block is rewritten with its own id only when the flag differs, so unrelated
            // neighbour changes cause no put.
            if (metaData != blockDataTop.Metadata)
            {
                blockProcessService.PutBlock(blockDataTop.Id, metaData, position + Vector3i.Down, true);
            }
        }
    }
}
