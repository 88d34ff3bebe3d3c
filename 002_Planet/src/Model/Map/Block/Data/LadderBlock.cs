/*
 * Models a thin ladder panel that has to hang on the side of a supporting block. GetMetaData turns
 * the clicked side into a metadata value, and GetDirection reads that value back as a facing.
 * GetSize, GetCursorOffset, GetCollisionOffset and GetOffset all switch on the facing to orient
 * the 0.125-thick box. GetFace draws nothing on top and bottom and a narrow strip on the sides,
 * which RegisterTexture prepares. OnNeighborBlockChange breaks the ladder once the cell it leans
 * on becomes empty.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class LadderBlock : AsymmetricBlock {

        private Rect _sideTexture;

        public LadderBlock(byte id)
            : base(id, BlockMaterial.Ladder) {
            IsCube = false;
        }

        protected override Vector3 DefaultSize {
            get { return new Vector3(0.998f, 1f, 0.125f); }
        }

        public override Vector3 BaseBuildToolOffset {
            get { return new Vector3(-0.2f, -0.5f); }
        }

        public override Rect GetPreviewFace(CubeFace face, byte metaData = 0) {
            return base.GetPreviewFace(CubeFace.Front, metaData);
        }

        public override Vector3 GetSize(byte metaData) {
            switch (GetDirection(metaData)) {
                case CardinalDirections.East:
                case CardinalDirections.West:
                    return new Vector3(0.125f, 1f, 1f);

                case CardinalDirections.North:
                case CardinalDirections.South:
                    return new Vector3(1f, 1f, 0.125f);

                default:
                    return new Vector3(1f, 1f, 0.125f);
            }
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition) {
            // Placement needs a side face, never top or bottom. The hit block must exist, be
            // opaque, and be neither leaves nor one of the ids 60 and 44; the base check runs
            // last.
            bool isSideFace = (side != CardinalDirections.Bottom && side != CardinalDirections.Top);

            var hitBlock = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            var hitBlockCanHold = !(hitBlock == null || hitBlock.IsTransparent || hitBlock.Material == BlockMaterial.Leaves || hitBlock.Id == 60 || hitBlock.Id == 44);

            return isSideFace && hitBlockCanHold && base.CanBePlaced(map, side, hitPosition);
        }

        /// <summary>
        /// Reads back what GetMetaData stored: 2 North, 3 South, 4 East, 5 West. Any other value
        /// reads as North.
        /// </summary>
        public override CardinalDirections GetDirection(int direction) {
            switch (direction) {
                case 2:
                    return CardinalDirections.North;

                case 3:
                    return CardinalDirections.South;

                case 4:
                    return CardinalDirections.East;

                case 5:
                    return CardinalDirections.West;

                default:
                    return CardinalDirections.North;
            }
        }

        /// <summary>
        /// Collision uses the same box position as the selection cursor, so both follow the facing.
        /// </summary>
        public override Vector3 GetCollisionOffset(byte metaData) {
            return GetCursorOffset(metaData);
        }

        public override Vector3 GetCursorOffset(byte metaData) {
            // East and North push the 0.125-thick box to the far edge at 0.875, since 0.875 +
            // 0.125 = 1; West and South keep it at the near edge.
            switch (GetDirection(metaData)) {
                case CardinalDirections.East:
                    return new Vector3(0.875f, 0f, 0f);

                case CardinalDirections.West:
                    return new Vector3(0f, 0f, 0f);

                case CardinalDirections.South:
                    return new Vector3(0f, 0f, 0f);

                case CardinalDirections.North:
                    return new Vector3(0f, 0f, 0.875f);

                default:
                    return base.GetCursorOffset(metaData);
            }
        }

        /// <summary>
        /// Render offsets per facing. West and North take the inherited BuildOffset on one axis,
        /// and the others use fixed values just inside the cell edges.
        /// </summary>
        public override Vector3 GetOffset(byte metaData) {
            switch (GetDirection(metaData)) {
                case CardinalDirections.East:
                    return new Vector3(0.874f, 0f, 0.999f);

                case CardinalDirections.West:
                    return new Vector3(0.126f, 0f, BuildOffset);

                case CardinalDirections.South:
                    return new Vector3(0.999f, 0f, 0.126f);

                case CardinalDirections.North:
                    return new Vector3(BuildOffset, 0f, 0.874f);

                default:
                    return base.GetOffset(metaData);
            }
        }

        public override bool IsPlacedRelativePlayer() {
            return false;
        }

        /// <summary>
        /// Front and back both reuse the base front texture, so the ladder shows the same image
        /// from either side.
        /// </summary>
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0) {
            if (face == CubeFace.Top || face == CubeFace.Bottom) {
                return new Rect(0f, 0f, 0f, 0f);
            }

            if (face == CubeFace.Left || face == CubeFace.Right) {
                return _sideTexture;
            }

            return base.GetFace(CubeFace.Front, dir, metaData);
        }

        public override void RegisterTexture(IAtlasResources atlasResources) {
            base.RegisterTexture(atlasResources);

            // The side strip is the block texture rect passed through Scale(0.125f, 1f), matching
            // the panel's 0.125 thickness. Until this runs, _sideTexture is an all-zero Rect.
            _sideTexture = atlasResources.GetBlockTextureRect(TextureName).Scale(0.125f, 1f);
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0) {
            // 51 is 0b110011, so bits 0, 1, 4 and 5 are set before the base check; 207 is
            // 0b11001111, which clears bits 4 and 5 afterwards. For example, initResult 0 goes in
            // as 51, and if the base returns 51 the result is 3.
            byte num = (byte)(initResult | 51);

            num = base.GetVisibleFaces(blockData, worldPos, map, num);

            num &= 207;

            return num;
        }

        public override Vector3i GetAlphaCoords(CubeFace face) {
            return Vector3i.Zero;
        }

        /// <summary>
        /// Stores the reverse of the clicked side: West stores 4, which GetDirection reads as East,
        /// and North stores 3, read as South. Top and bottom leave DataLo as the new BlockMetaData
        /// holds it.
        /// </summary>
        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos) {
            BlockMetaData result;
            result = new BlockMetaData();
            switch (direction) {
                case CardinalDirections.West:
                    result.DataLo = 4;
                    break;

                case CardinalDirections.East:
                    result.DataLo = 5;
                    break;

                case CardinalDirections.North:
                    result.DataLo = 3;
                    break;

                case CardinalDirections.South:
                    result.DataLo = 2;
                    break;
            }
            return result;
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction) {
            if (direction == Vector3i.Up || direction == Vector3i.Down) {
                return;
            }

            // The block examined is at position + direction. Its metadata gives the facing, and
            // the cell one step further along that facing is its support; if the support cell is
            // empty, the block at position + direction is broken.
            position += direction;
            var data = map.GetBlockData(position).Metadata;

            var pos = position + (Vector3i)GetDirection(data);
            var supportMissing = map.GetBlock(pos.X, pos.Y, pos.Z) == null;
            if (supportMissing) {
                BreakBlock(map, blockProcessService, position);
            }
        }
    }
}
