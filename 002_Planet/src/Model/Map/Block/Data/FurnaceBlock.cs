/*
 * A directional rock furnace that can be opened and is marked as a container. The isActive flag,
 * fixed at construction, picks the front texture and turns on fire particles placed just outside
 * the front face according to metadata 2 to 5. GetFace first rotates the requested face for the
 * direction through TransformFace, then chooses the front, top or side texture.
 */
#region using

using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Model.Particles;
using Planet.Tools.Map;
using UnityEngine;

#endregion

namespace Planet.Model.Map.Block.Data
{
    public class FurnaceBlock : DirectionalBlock
    {
        public FurnaceBlock(byte id, bool isActive) : base(id, BlockMaterial.Rock)
        {
            _isActive = isActive;
            BlockContainer = true;
        }

        private readonly bool _isActive;

        /// <summary>
        /// On top of the base checks, placement is refused on the bottom side and when the targeted
        /// block is itself a furnace. isContainer is true only when the hit block is not a
        /// FurnaceBlock.
        /// </summary>
        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            bool isContainer = !(map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z) is FurnaceBlock);
            return base.CanBePlaced(map, side, hitPosition) && side != CardinalDirections.Bottom && isContainer;
        }

        public override ParticleProperty GetParticleProperty(IMap map, Vector3i pos)
        {
            if (!_isActive) return null;

            Vector3 particlePos = new Vector3();
            int up = 0;

            // Metadata is read from the map, not passed in. Values 2 to 5 place the particle 0.55
            // from the block coordinate on one side, and 4 and 5 (the X sides) also set rotation
            // 90. Any other value leaves the position at (0, 0, 0) with rotation 0.
            byte metaData = map.GetBlockData(pos.X, pos.Y, pos.Z).Metadata;
            float x = pos.X, y = pos.Y - 0.16f, z = pos.Z;

            switch (metaData)
            {
                case 4:
                    particlePos.Set(x - 0.55f, y, z);
                    up = 90;
                    break;

                case 5:
                    particlePos.Set(x + 0.55f, y, z);
                    up = 90;
                    break;

                case 2:
                    particlePos.Set(x, y, z + 0.55f);
                    break;

                case 3:
                    particlePos.Set(x, y, z - 0.55f);
                    break;
            }

            return new ParticleProperty(particlePos, up, ParticleType.Furnace);
        }

        private Rect _furnaceSide;
        private Rect _furnaceFront;
        private Rect _furnaceTop;

        /// <summary>
        /// After the transform, Front gives the front texture and Top gives the top texture. Every
        /// other face, including Bottom, gets the side texture.
        /// </summary>
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            face = TransformFace(face, dir);
            return face == CubeFace.Front
                ? _furnaceFront
                : (face == CubeFace.Top ? _furnaceTop : _furnaceSide);
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _furnaceSide = atlasResources.GetBlockTextureRect("furnace_side");
            _furnaceFront = atlasResources.GetBlockTextureRect(_isActive ? "furnace_front_active" : "furnace_front");
            _furnaceTop = atlasResources.GetBlockTextureRect("furnace_top");
        }

        public override bool CanBeOpen { get { return true; } }
    }
}
