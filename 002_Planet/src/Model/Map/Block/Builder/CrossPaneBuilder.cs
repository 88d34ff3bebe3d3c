/*
 * Builds chunk mesh geometry for a thin cross-shaped pane block: two crossing vertical quads plus
 * top and bottom strips, whose arms shrink to the cell centre unless a neighbouring pane lies on
 * that side. Build asks the block for its visible faces and its four horizontal neighbours, packs
 * the neighbours into a CrossPaneNeighbor, and emits each visible quad with texture and light. It
 * adds one end-cap quad when the neighbour count is exactly one. With onlyLight set, indices,
 * vertices and UVs are skipped and only per-face light is produced. BuildTool makes a single flat
 * slab for the preview mesh.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;
using MathU = UnityEngine.MathU;

namespace Planet.Model.Map.Block.Builder
{
    public class CrossPaneBuilder : BlockBuilder, ICrossPaneBuilder
    {
        /// <summary>
        /// Half the pane thickness: strips and the end cap span ±0.0625 around the centre line, so
        /// the pane is 0.125 wide.
        /// </summary>
        private const float HalfThicknessBlock = 0.0625f;

        /// <summary>
        /// Six quads in cell-centred coordinates (x and z in -0.5..0.5, y in 0..1), which Build
        /// shifts by (0.5, 0, 0.5). Entries 0 and 1 are the vertical planes along x and along z, 2
        /// and 3 the top strips, and 4 and 5 the bottom strips. The two strips of each pair sit at
        /// slightly different heights (0.999 vs 0.998, 0.001 vs 0.002), so where they cross at the
        /// centre they never share a plane.
        /// </summary>
        private readonly Vector3[][] _vertices = new Vector3[][]
        {
            new[]   // Face none == 0
            {
                new Vector3(-0.5f,  0f,      0f),
                new Vector3(-0.5f,  1f,      0f),
                new Vector3(0.5f, 1f,      0f),
                new Vector3(0.5f, 0f,      0f)
            },
            new[]   // Face none == 1
            {
                new Vector3(0f,       0f, -0.5f),
                new Vector3(0f,       1f, -0.5f),
                new Vector3(0f,       1f, 0.5f),
                new Vector3(0f,       0f,  0.5f),
            },        
            
            new[]   // Face Up
            {
                new Vector3(-0.5f,  0.999f, -0.0625f),
                new Vector3( 0.5f,   0.999f, -0.0625f),
                new Vector3( 0.5f,   0.999f,  0.0625f),
                new Vector3(-0.5f,  0.999f,  0.0625f),
            },
            new[]   // Face Up
            {
                new Vector3(-0.0625f, 0.998f, -0.5f),
                new Vector3(-0.0625f, 0.998f,  0.5f),
                new Vector3( 0.0625f, 0.998f,  0.5f),
                new Vector3( 0.0625f, 0.998f, -0.5f)
            },
            
            new[]   // Face Down
            {
                new Vector3(-0.5f, 0.001f, -0.0625f),
                new Vector3(0.5f,  0.001f, -0.0625f),
                new Vector3(0.5f,  0.001f,  0.0625f),
                new Vector3(-0.5f, 0.001f,  0.0625f),
            },
            new[]   // Face Down
            {
                new Vector3(-0.0625f, 0.002f,-0.5f),
                new Vector3(-0.0625f, 0.002f, 0.5f),
                new Vector3( 0.0625f, 0.002f, 0.5f),
                new Vector3( 0.0625f, 0.002f,-0.5f)
            }
        };

        /// <summary>
        /// Corner-based quads for the preview: one slab filling x and y from 0 to 1, with z from
        /// 0.4375 to 0.5625, which is 0.5 ± 0.0625.
        /// </summary>
        private readonly Vector3[][] _verticesForBuildTool = new Vector3[][]
        {
            new[]   // Face none == 0
            {
                new Vector3(1, 0, 0.4375f),
                new Vector3(1, 1, 0.4375f),
                new Vector3(0, 1, 0.4375f),
                new Vector3(0, 0, 0.4375f)
            },
            new[]   // Face none == 1
            {
                new Vector3(1, 0, 0.5625f),
                new Vector3(1, 1, 0.5625f),
                new Vector3(0, 1, 0.5625f),
                new Vector3(0, 0, 0.5625f),
            },        
            new[]   // Face Right
            {
                new Vector3(1, 0, 0.4375f),
                new Vector3(1, 1, 0.4375f),
                new Vector3(1, 1, 0.5625f),
                new Vector3(1, 0, 0.5625f),
            },
            new[]   // Face Left
            {
                new Vector3(0, 0, 0.5625f),
                new Vector3(0, 1, 0.5625f),
                new Vector3(0, 1, 0.4375f),
                new Vector3(0, 0, 0.4375f),
            },
            new[]   // Face Up
            {
                new Vector3(0, 1, 0.4375f),
                new Vector3(1, 1, 0.4375f),
                new Vector3(1, 1, 0.5625f),
                new Vector3(0, 1, 0.5625f),
            },
            new[]   // Face Down
            {
                new Vector3(0, 0, 0.4375f),
                new Vector3(1, 0, 0.4375f),
                new Vector3(1, 0, 0.5625f),
                new Vector3(0, 0, 0.5625f),
            },
        };

        /// <summary>
        /// Diagonal template for the end cap; BuildSideFace zeroes either its x or its z, turning
        /// it into a 0.125-wide quad across one arm's end.
        /// </summary>
        private readonly Vector3[] _sideVertices = new Vector3[]
        {
            new Vector3(-HalfThicknessBlock, 0.001f, -HalfThicknessBlock),
            new Vector3(-HalfThicknessBlock, 0.998f, -HalfThicknessBlock),
            new Vector3( HalfThicknessBlock, 0.998f,  HalfThicknessBlock),
            new Vector3( HalfThicknessBlock, 0.001f,  HalfThicknessBlock)
        };

        public CrossPaneBuilder(
            IAtlasResources atlasResources,
            ILightCalculationService lightCalcService,
            ISunLightService sunLightService,
            IMeshDataFactory meshDataFactory
            ) : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }


        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }


        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Model.Map.Block.Block block)
        {
            // The templates are centred on x/z 0, so this moves them into the cell's corner-based
            // space.
            Vector3 halfOffset = new Vector3(0.5f, 0f, 0.5f);

            CrossPaneBlock crossPaneBlock = (CrossPaneBlock)block;

            byte visibleSides = block.GetVisibleFaces(blockData, worldPos, map);
            // 0 reports that nothing was built, while 128 counts as success with no geometry.
            if (visibleSides == 0)
                return false;

            if (visibleSides == 128)
                return true;

            // The arguments Forward, Back, Left and Right fill North, South, West and East in that
            // order; the trimming below uses them as per-side multipliers.
            CrossPaneNeighbor neighbor = new CrossPaneNeighbor(crossPaneBlock.CheckNeighborBlock(map, worldPos + Vector3i.Forward), 
                                                               crossPaneBlock.CheckNeighborBlock(map, worldPos + Vector3i.Back), 
                                                               crossPaneBlock.CheckNeighborBlock(map, worldPos + Vector3i.Left), 
                                                               crossPaneBlock.CheckNeighborBlock(map, worldPos + Vector3i.Right));

            for (int i = 0; i < Vertices.Length; i++)
            {
                // Bit i of visibleSides gates template i, so bits 0 to 5 select the six quads.
                if ((visibleSides & (1 << i)) == 0)
                    continue;

                // The clone keeps the trimming from overwriting the shared template, which is
                // still read as Vertices[i][j]; in onlyLight mode only its length is used.
                Vector3[] vertices = (Vector3[])Vertices[i].Clone();
                CubeFace currentFace = Faces[i];

                if (!onlyLight)
                {
                    // Adjust vertices of cross pane if neighbor blocks are cross panes
                    if (neighbor.NeighborsCount > 0)
                    {
                        for (int j = 0; j < Vertices[i].Length; j++)
                        {
                            // Only arm ends (|coord| > 0.0625, so ±0.5) change. For x = -0.5:
                            // Min(West·-0.5, 0) is -0.5 with West 1 and 0 with West 0, and
                            // Max(East·-0.5, 0) is 0. The end therefore reaches out only toward a
                            // western neighbour, and x = 0.5 survives only with East 1. z works
                            // the same way, with South for the negative end and North for the
                            // positive end.
                            vertices[j] = new Vector3(
                                Mathf.Abs(Vertices[i][j].x) > 0.0625f
                                    ? MathU.Min((neighbor.West)*Vertices[i][j].x, 0f) + MathU.Max((neighbor.East)*Vertices[i][j].x, 0f)
                                    : Vertices[i][j].x,
                                Vertices[i][j].y,
                                Mathf.Abs(Vertices[i][j].z) > 0.0625f
                                    ? MathU.Min((neighbor.South)*Vertices[i][j].z, 0f) + MathU.Max((neighbor.North)*Vertices[i][j].z, 0f)
                                    : Vertices[i][j].z
                                );
                        }
                    }
                    System.Collections.Generic.List<int> atlasIndices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                    Rect texture = crossPaneBlock.GetTexture(currentFace, neighbor);
                    // Indices are added before the vertices, so they start at the current vertex
                    // count, which is this quad's base.
                    BuildUtils.AddFaceIndices(mesh.Vertices.Count, atlasIndices);
                    BuildUtils.AddVertices(mesh.Vertices, vertices, (Vector3)localPos + halfOffset);
                    BuildUtils.AddFaceUV(texture, mesh.Uv);
                }

                // Light is built in both modes and sampled from the cell that the block's alpha
                // coordinates give for this face.
                Vector3i lightBlockPosition = worldPos + block.GetAlphaCoords(currentFace);
                BuildFaceLight(map, currentFace, lightBlockPosition, mesh, vertices.Length);
            }
            // A single neighbour leaves the pane ending at the centre with an open edge, which the
            // cap closes. Other counts add no cap.
            if (neighbor.NeighborsCount == 1)
            {
                BuildSideFace((Vector3)localPos + halfOffset, worldPos, map, mesh, onlyLight, crossPaneBlock, neighbor);
            }
            return true;
        }

        /// <summary>
        /// Builds a side face if only one neighbor block is a cross pane.
        /// </summary>
        private void BuildSideFace(Vector3 localPos,
                                   Vector3i worldPos,
                                   IMap map, IMeshData mesh,
                                   bool onlyLight,
                                   CrossPaneBlock block,
                                   CrossPaneNeighbor neighbor)
        {
            Vector3[] vertices = (Vector3[])_sideVertices.Clone();

            if (!onlyLight)
            {
                for (int i = 0; i < _sideVertices.Length; i++)
                {
                    // With a North or South neighbour, x keeps ±0.0625 and z collapses to 0,
                    // giving a quad across z = 0; with West or East the roles swap.
                    vertices[i] = new Vector3((neighbor.North + neighbor.South) * vertices[i].x,
                                              vertices[i].y,
                                              (neighbor.West + neighbor.East) * vertices[i].z);
                }
                System.Collections.Generic.List<int> atlasIndices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                // The cap always uses the Right face's texture and, below, that face's light
                // position.
                Rect texture = block.GetTexture(CubeFace.Right, neighbor);
                BuildUtils.AddFaceIndices(mesh.Vertices.Count, atlasIndices);
                BuildUtils.AddVertices(mesh.Vertices, vertices, localPos);
                BuildUtils.AddFaceUV(texture, mesh.Uv);
            }
            Vector3i lightBlockPosition = worldPos + block.GetAlphaCoords(CubeFace.Right);

            BuildFaceLight(map, CubeFace.Right, lightBlockPosition, mesh, _sideVertices.Length);
        }


        /// <summary>
        /// Builds a standalone preview mesh with no map: each face takes the slab quad at its own
        /// index and gets simple light, and the whole mesh is then shifted by BaseBuildToolOffset.
        /// </summary>
        public override IMeshData BuildTool(Model.Map.Block.Block block, byte metaData = 0)
        {
            IMeshData meshData = MeshDataFactory.Create();
            Vector3[][] verticesToUse = _verticesForBuildTool;
            // Faces.Length must not exceed the six entries of _verticesForBuildTool.
            for (int i = 0; i < Faces.Length; i++)
            {
                CubeFace currentFace = Faces[i];
                BuildFace(currentFace, block, Vector3.zero, meshData, verticesToUse[i], metaData);
                BuildSimpleFaceLight(currentFace, meshData, 4);
            }
            meshData.Translate(block.BaseBuildToolOffset);
            return meshData;
        }
    }


    /// <summary>
    /// Per-side neighbour values from CheckNeighborBlock; the Is properties treat exactly 1 as
    /// present.
    /// </summary>
    public struct CrossPaneNeighbor
    {

        public CrossPaneNeighbor(byte north, byte south, byte west, byte east)
            : this()
        {
            
            North = north;
            South = south;
            West = west;
            East = east;

            // The count is the sum of the four values, so it equals the number of neighbours only
            // when each value is 0 or 1.
            NeighborsCount = (byte)(north + south + west + east);
        }

        public byte North { get; private set; }

        public byte South { get; private set; }

        public byte West { get; private set; }

        public byte East { get; private set; }

        public bool IsNorth { get { return North == 1; } }

        public bool IsSouth { get { return South == 1; } }

        public bool IsWest { get { return West == 1; } }

        public bool IsEast { get { return East == 1; } }

        public byte NeighborsCount { get; private set; }
    }
}
