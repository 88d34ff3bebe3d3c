/*
 * Builds the mesh for one chunklet, a 16×16×16 section of a chunk. If the chunklet's chunk
 * position is invalid, the chunklet is not visible or it is not near the player, the callback gets
 * MeshData.Empty and false. Otherwise every cell is visited, and blocks flagged invisible or
 * unknown to the block set are skipped. Each remaining block builds into one shared mesh, and
 * blocks that produce no face have their visible flag cleared. Grayscale chunks switch materials,
 * and the prepared mesh goes to the callback with the priority flag.
 */
using System;
using Planet.Model.Atlas;
using Planet.Tools.Map;
using UnityEngine;

#region using

#endregion

namespace Planet.Model.Map.Block.Builder
{
    public class ChunkletBuilder : IChunkletBuilder
    {
        private readonly IMap _map;
        private readonly IMeshDataFactory _meshDataFactory;
        private readonly IAtlasResources _atlasResources;
        private readonly IBlockSet _blockSet;

        public ChunkletBuilder(IBlockSet blockSet, IMap map, IMeshDataFactory meshDataFactory, IAtlasResources atlasResources)
        {
            _blockSet = blockSet;
            _map = map;
            _meshDataFactory = meshDataFactory;
            _atlasResources = atlasResources;
        }

        public void Build(IChunklet chunklet, Action<IMeshData, IChunklet, bool> callback, bool onlyLight = false,
                          bool isPriority = false)
        {
            // Rejected chunklets still report back through the callback, so the caller learns the
            // build finished with an empty mesh.
            if (!_map.IsCorrectChunkPosition((Vector2i)chunklet.Position) || !_map.IsVisibleChunklet(chunklet) ||
                !chunklet.NearPlayer)
            {
                if (callback != null)
                {
                    callback(MeshData.Empty, chunklet, false);

                }
                return;
            }
            IChunk chunk = _map.GetChunk((Vector2i)chunklet.Position);
            // World position of the chunklet's corner. Its Y is the vertical offset added to each
            // local y when reading the chunk.
            Vector3i startPosition = Chunklet.ToWorldPosition(chunklet.Position, Vector3i.Zero);
            int dy = startPosition.Y;
            IMeshData mesh = _meshDataFactory.Create();

            for (int x = 0; x < 16; x++)
            {
                for (int y = 0; y < 16; y++)
                {
                    for (int z = 0; z < 16; z++)
                    {
                        // The loop's z is passed as the first chunk coordinate and x as the third,
                        // matching localPos (z, y, x).
                        BlockData blockData = chunk.GetBlockData(z, dy + y, x);
                        if (!blockData.IsBlockVisible)
                        {
                            continue;
                        }
                        Block block = _blockSet[blockData.Id];

                        if (block == null)
                        {
                            continue;
                        }
                        var localPos = new Vector3i(z, y, x);

                        // The block receives itself as an argument, and its builder adds to the
                        // shared mesh.
                        bool blockBuilded = block.Build(localPos, startPosition + localPos, _map, mesh, onlyLight, blockData, block);
                        if (!blockBuilded)
                        {
                            // Masking with 0xbf clears only bit 6 (0x40), so 0x4F becomes 0x0F.
                            // Writing the value back stores the cleared flag, so later builds skip
                            // this block at the IsBlockVisible check.
                            blockData.Data = (byte)(blockData.Data & 0xbf); //unset IsVisibleFlag
                            chunk.SetBlockLite(blockData, z, dy + y, x);
                        }
                    }
                }
            }
            if (chunk.IsGrayscale)
                mesh.SetGrayscaledMaterials(_atlasResources);
            // Prepare runs after all blocks and any grayscale switch, so the callback receives a
            // finished mesh.
            mesh.Prepare();
            if (callback != null)
            {
                callback(mesh, chunklet, isPriority);
            }
        }
    }
}
