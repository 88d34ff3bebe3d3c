/*
 * Abstract slab that is either a full-height double slab or a half-height single slab, as fixed by
 * the constructor flag. That flag drives solidity, icon scale, vertices, size and face culling.
 * Subclasses supply BlockStepNames and SlabString for naming.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public abstract class SlabBlock : Block {

        protected SlabBlock(byte id, bool isDoubleSlab, BlockMaterial material)
            : base(id, material) {
            IsDoubleSlab = isDoubleSlab;
            // Only double slabs are solid, and a single slab's icon is drawn at half height.
            IsSolid = IsDoubleSlab;
            if (!IsDoubleSlab) {
                IconLocalYScale = 0.5f;
            }
        }

        protected string SlabString { get; set; }
        protected abstract string[] BlockStepNames { get; }
        private readonly Vector3 _size = new Vector3(1f, 0.5f, 1f);

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory) {
            base.InitBuilder(blockBuilderFactory);
            // Double slabs keep the builder's full vertices, while single slabs build theirs from
            // the 1 × 0.5 × 1 box.
            Vertices = IsDoubleSlab ? BlockBuilder.Vertices : Builder.BlockBuilder.Bounds2Vertices(_size);
        }

        public override string GetName(byte metaData = 0) {
            if (metaData >= BlockStepNames.Length) {
                metaData = 0;
            }
            return BlockStepNames[metaData];
        }

        public override string GetDisplayName(byte metaData = 0) {
            return string.Format("{0} {1}", GetName(metaData), SlabString);
        }

        public override Vector3 BaseBuildToolOffset {
            get { return new Vector3(0f, -0.2f); }
        }

        public bool IsDoubleSlab { get; set; }

        public override Vector3 GetSize(byte metaData) {
            return IsDoubleSlab ? base.GetSize(metaData) : _size;
        }

        public override Vector3 GetOffset(byte metaData) {
            return Vector3.zero;
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0) {
            // Double slabs cull like a full block; the loop below applies only to single slabs.
            if (IsDoubleSlab) {
                return base.GetVisibleFaces(blockData, worldPos, map, initResult);
            }
            var result = initResult;
            var localPos = Chunk.ToLocalPosition(worldPos);
            var chunkPos = Chunk.ToChunkPosition(worldPos);
            var chunk = map.GetChunk(chunkPos);

            for (var i = 0; i < 6; i++) {
                var b = (byte)(1 << i);
                // Bit i (1 << i, for example 8 for i = 3) pairs with Vector3i.Directions[i]. Bits
                // already set in initResult are kept and not rechecked.
                if ((result & b) == b) {
                    continue;
                }
                BlockData bd;
                var bp = localPos + Vector3i.Directions[i];
                // Neighbours inside this chunk (16 × SIZE_Y × 16) are read from the chunk
                // directly; the others are read from the map by world position.
                if (bp.X >= 0 && bp.X < 16 && bp.Y >= 0 && bp.Y < Chunk.SIZE_Y && bp.Z >= 0 && bp.Z < 16) {
                    bd = chunk.GetBlockData(bp);
                }
                else {
                    var wp = worldPos + Vector3i.Directions[i];
                    bd = map.GetBlockData(wp.X, wp.Y, wp.Z);
                }
                // A neighbour with id 255 leaves the face bit unset.
                if (bd.Id == 255) {
                    continue;
                }
                // Because && binds tighter than ||, the face is shown when the neighbour is empty
                // (id 0), when it is a different block with a transparent texture, always for
                // direction 4, and for direction 5 when the neighbour is partly transparent.
                if (bd.Id == 0 || bd.IsTransparentTexture && bd.Id != blockData.Id || i == 4 || i == 5 && bd.IsPartlyTransparent) {
                    result |= b;
                }
            }
            return result;
        }
    }
}
