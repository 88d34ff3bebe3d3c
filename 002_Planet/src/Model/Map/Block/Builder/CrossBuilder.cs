using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    /// <summary>
    /// Builds plants and torches as two diagonal quads through the cell, each drawn from both
    /// sides, textured with the block's front face and lit by the block's own cell.
    /// </summary>
    public class CrossBuilder : BlockBuilder, ICrossBuilder
    {
        /// <summary>
        /// Four quads in the unit cell: each diagonal, then the same diagonal reversed.
        /// </summary>
        private static readonly Vector3[] CrossVertices =
        {
            new Vector3(0, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 1, 1), new Vector3(1, 0, 1),
            new Vector3(1, 0, 1), new Vector3(1, 1, 1), new Vector3(0, 1, 0), new Vector3(0, 0, 0),
            new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 1), new Vector3(0, 0, 1),
            new Vector3(0, 0, 1), new Vector3(0, 1, 1), new Vector3(1, 1, 0), new Vector3(1, 0, 0)
        };

        public CrossBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }

        protected new Vector3[] Vertices
        {
            get { return CrossVertices; }
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
        {
            if (!onlyLight)
            {
                AddFaces(block, localPos, mesh, blockData);
            }
            BuildFaceLight(map, CubeFace.Top, worldPos, mesh, Vertices.Length);
            return true;
        }

        public override IMeshData BuildTool(Block block, byte metaData = 0)
        {
            IMeshData mesh = MeshDataFactory.Create();
            AddFaces(block, Vector3.zero, mesh, new BlockData(block, metaData));
            BuildSimpleFaceLight(CubeFace.Top, mesh, Vertices.Length);
            mesh.Translate(block.BaseBuildToolOffset);
            return mesh;
        }

        /// <summary>
        /// Adds the quads' corners at the cell position; TorchBuilder tilts them.
        /// </summary>
        protected virtual void AddVertices(Vector3 localPos, IMeshData mesh, BlockData blockData)
        {
            BuildUtils.AddVertices(mesh.Vertices, Vertices, localPos);
        }

        private void AddFaces(Block block, Vector3 localPos, IMeshData mesh, BlockData blockData)
        {
            var indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
            Rect uv = block.GetFace(CubeFace.Front, CardinalDirections.North, blockData.Metadata);
            for (int i = 0; i < Vertices.Length; i += 4)
            {
                BuildUtils.AddFaceIndices(mesh.Vertices.Count + i, indices);
                BuildUtils.AddFaceUV(uv, mesh.Uv);
            }
            AddVertices(localPos, mesh, blockData);
        }
    }
}
