/*
 * Contract for turning a block into mesh geometry: Build appends into a mesh the caller supplies,
 * at a map position, and reports success as a bool, while BuildTool returns a separate mesh of its
 * own.
 */
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public interface IBlockBuilder
    {
        Vector3[][] Vertices { get; }
        bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block);

        IMeshData BuildTool(Block block, byte metaData = 0);
    }
}
