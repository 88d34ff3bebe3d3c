/*
 * Builds a block from four vertical quads that cross inside the cell, two in planes of constant z
 * at 0.75 and 0.25 and two in planes of constant x at the same offsets, each inset 0.05 from the
 * cell edges. Build draws all four every time with no visibility check, and adds their light even
 * when onlyLight skips the geometry.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class GridBuilder : BlockBuilder, IGridBuilder
    {
        /// <summary>
        /// Row i of _vertices is drawn as _faces[i] and lit from that face's neighbor; the top and
        /// bottom get no quads.
        /// </summary>
        private readonly CubeFace[] _faces =
        {
            CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left
        };

        private readonly Vector3[][] _vertices =
        {
            new []
            {
                new Vector3(0.05f, 0.05f, 0.75f),
                new Vector3(0.05f, 0.95f, 0.75f),
                new Vector3(0.95f, 0.95f, 0.75f),
                new Vector3(0.95f, 0.05f, 0.75f)
            },
            new []
            {
                new Vector3(0.95f, 0.05f, 0.25f),
                new Vector3(0.95f, 0.95f, 0.25f),
                new Vector3(0.05f, 0.95f, 0.25f),
                new Vector3(0.05f, 0.05f, 0.25f)
            },
            new []
            {
                new Vector3(0.75f, 0.05f, 0.95f),
                new Vector3(0.75f, 0.95f, 0.95f),
                new Vector3(0.75f, 0.95f, 0.05f),
                new Vector3(0.75f, 0.05f, 0.05f)
            },
            new []
            {
                new Vector3(0.25f, 0.05f, 0.05f),
                new Vector3(0.25f, 0.95f, 0.05f),
                new Vector3(0.25f, 0.95f, 0.95f),
                new Vector3(0.25f, 0.05f, 0.95f)
            }
        };

        /// <summary>
        /// Four light values, one more than needed for none of the cube's top or bottom, replacing
        /// the base class's table for this builder.
        /// </summary>
        private readonly byte[] _baseFaceLight =
        {
            230, 230, 205, 205
        };

        public GridBuilder(
            IAtlasResources atlasResources,
            ILightCalculationService lightCalcService,
            ISunLightService sunLightService,
            IMeshDataFactory meshDataFactory)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        { }

        protected override byte[] BaseFaceLight
        {
            get
            {
                return _baseFaceLight;
            }
        }

        public override bool Build(
            Vector3i localPos,
            Vector3i worldPos,
            IMap map,
            IMeshData mesh,
            bool onlyLight,
            BlockData blockData,
            Block block)
        {
            // Quads are built in the order of _faces, so _vertices and _faces must keep the same
            // order.
            for (var i = 0; i < _faces.Length; i++)
            {
                var face = _faces[i];

                if (!onlyLight)
                {
                    BuildFace(face, block, localPos, mesh, _vertices[i], blockData.Metadata);
                }

                var sideWorldPos = worldPos + block.GetAlphaCoords(face);
                BuildFaceLight(map, face, sideWorldPos, mesh, _vertices[i].Length);
            }

            // Always true, since the quads are drawn regardless of neighbors.
            return true;
        }
    }
}
