/*
 * Default mesh builder for full cubes. Build reads the block's visible-face bitmask and, for each
 * set bit, appends that face's triangle indices, vertices and atlas UVs, unless only light is
 * rebuilt. It then appends one colour per vertex, shaded by the light in the neighbouring cell.
 * BuildTool makes a standalone mesh of a single block, shaded with fixed per-face values instead
 * of map light. The Faces order, the vertex arrays and the visible-face bits must line up.
 * Subclasses override Build, Vertices or BaseFaceLight to change shape or shading.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

#region using

#endregion

namespace Planet.Model.Map.Block.Builder
{
    public class BlockBuilder : IBlockBuilder
    {
        protected ILightCalculationService LightCalcService;
        protected ISunLightService SunLightService;
        protected readonly IMeshDataFactory MeshDataFactory;
        protected IAtlasResources AtlasResources;

        /// <summary>
        /// Per-face brightness from 0 to 255. It is indexed by the numeric value of CubeFace, not
        /// by position in Faces, so its entries follow the enum's values.
        /// </summary>
        private readonly byte[] _baseFaceLight = {230, 230, 205, 205, 255, 205};

        /// <summary>
        /// Bit i of a visible-face mask and index i of every vertex array both refer to Faces[i].
        /// </summary>
        protected readonly CubeFace[] Faces = {
                                               CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left, CubeFace.Top, CubeFace.Bottom
                                           };

        /// <summary>
        /// Unit-cube quads with four corners per face, in the Faces order. Every coordinate is 0 or
        /// 1.
        /// </summary>
        private readonly Vector3[][] _simpleCubeVertices = new[]
                                                               {
                                                                   new[]
                                                                       {
                                                                           new Vector3(0, 0, 1), new Vector3(0, 1, 1), new Vector3(1, 1, 1), new Vector3(1, 0, 1)
                                                                       },
                                                                   new[]
                                                                       {
                                                                           new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 0)
                                                                       },
                                                                   new[]
                                                                       {
                                                                           new Vector3(1, 0, 1), new Vector3(1, 1, 1), new Vector3(1, 1, 0), new Vector3(1, 0, 0)
                                                                       },
                                                                   new[]
                                                                       {
                                                                           new Vector3(0, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 1, 1), new Vector3(0, 0, 1)
                                                                       },
                                                                   new[]
                                                                       {
                                                                           new Vector3(1, 1, 0), new Vector3(1, 1, 1), new Vector3(0, 1, 1), new Vector3(0, 1, 0)
                                                                       },
                                                                   new[]
                                                                       {
                                                                           new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1), new Vector3(1, 0, 0)
                                                                       }
                                                               };

        public BlockBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService, ISunLightService sunLightService,
                            IMeshDataFactory meshDataFactory)
        {
            LightCalcService = lightCalcService;
            SunLightService = sunLightService;
            MeshDataFactory = meshDataFactory;
            AtlasResources = atlasResources;
        }

        /// <summary>
        /// Same unit quads as the instance cube vertices, kept static as the template that
        /// Bounds2Vertices scales.
        /// </summary>
        public static readonly Vector3[][] VerticesTemplate = new[]
                                                                  {
                                                                      new[]
                                                                          {
                                                                              new Vector3(0, 0, 1), new Vector3(0, 1, 1), new Vector3(1, 1, 1),
                                                                              new Vector3(1, 0, 1)
                                                                          },
                                                                      new[]
                                                                          {
                                                                              new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0),
                                                                              new Vector3(0, 0, 0)
                                                                          },
                                                                      new[]
                                                                          {
                                                                              new Vector3(1, 0, 1), new Vector3(1, 1, 1), new Vector3(1, 1, 0),
                                                                              new Vector3(1, 0, 0)
                                                                          },
                                                                      new[]
                                                                          {
                                                                              new Vector3(0, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 1, 1),
                                                                              new Vector3(0, 0, 1)
                                                                          },
                                                                      new[]
                                                                          {
                                                                              new Vector3(1, 1, 0), new Vector3(1, 1, 1), new Vector3(0, 1, 1),
                                                                              new Vector3(0, 1, 0)
                                                                          },
                                                                      new[]
                                                                          {
                                                                              new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1),
                                                                              new Vector3(1, 0, 0)
                                                                          }
                                                                  };

        /// <summary>
        /// A face whose atlas rect equals this has no texture, and BuildTool skips it.
        /// </summary>
        private static readonly Rect ZeroRect = new Rect(0, 0, 0, 0);

        protected virtual byte[] BaseFaceLight
        {
            get { return _baseFaceLight; }
        }

        /// <summary>
        /// Build takes vertex positions from block.Vertices but takes the colour count from this
        /// property, so overrides should keep the two face lengths equal.
        /// </summary>
        public virtual Vector3[][] Vertices
        {
            get { return _simpleCubeVertices; }
        }


        /// <summary>
        /// Returns false when the block shows no face, which makes the chunklet builder clear its
        /// visible flag, and true otherwise. This includes the 0x80 case, which adds nothing.
        /// </summary>
        public virtual bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
        {
            Vector3[][] vertices = block.Vertices;
            
            byte visibleFaces = block.GetVisibleFaces(blockData, worldPos, map);

            if (visibleFaces == 0)
            {
                return false;
            }
            if (visibleFaces == 0x80)
            {
                return true;
            }

            for (int i = 0; i < Faces.Length; i++)
            {
                if ((visibleFaces & (1 << i)) != 0)
                {
                    CubeFace face = Faces[i];
                    // Geometry is skipped in light-only mode, but colours are still appended in
                    // the same face order.
                    if (!onlyLight)
                    {
                        BuildFace(face, block, localPos, mesh, vertices[i], blockData.Metadata);
                    }
                    // The neighbour cell offset for this face supplies the light used for its
                    // colour.
                    Vector3i alphaCoords = worldPos + block.GetAlphaCoords(face);

                    BuildFaceLight(map, face, alphaCoords, mesh, Vertices[i].Length);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds every textured face at the origin using the North direction and the given
        /// metadata. It shades each face with its base brightness and then shifts the whole mesh by
        /// the block's build-tool offset.
        /// </summary>
        public virtual IMeshData BuildTool(Block block, byte metaData = 0)
        {
            IMeshData mesh = MeshDataFactory.Create();
            Vector3[][] vertices = block.Vertices;
            for (int i = 0; i < Faces.Length; i++)
            {
                CubeFace face = Faces[i];
                if (block.GetFace(face, CardinalDirections.North, metaData).Equals(ZeroRect))
                    continue;
                BuildFace(face, block, Vector3.zero, mesh, vertices[i], metaData);
                BuildSimpleFaceLight(face, mesh);
            }
            mesh.Translate(block.BaseBuildToolOffset);
            return mesh;
        }

        #region static helpers

        /// <summary>
        /// Appends vertexCount copies of the face's base brightness as an opaque grey. For example,
        /// a shade of 205 gives (205, 205, 205, 255).
        /// </summary>
        protected void BuildSimpleFaceLight(CubeFace face, IMeshData mesh, int vertexCount = 4)
        {
            byte baseColor = BaseFaceLight[(int)face];
            var color32 = new Color32(baseColor, baseColor, baseColor, 255);
            for (int j = 0; j < vertexCount; j++)
            {
                mesh.Colors.Add(color32);
            }
        }

        protected void BuildFace(CubeFace face, Block block, Vector3 position, IMeshData mesh, Vector3[] vertices,
                                 byte metaData = 0)
        {
            // The index list is picked by the block's atlas. Indices are added using the vertex
            // count taken before AddVertices, so they point at the vertices this face is about to
            // append.
            var indexes = mesh.GetIndices(AtlasResources.GetAtlas(block));
            Rect rect = block.GetFace(face, CardinalDirections.North, metaData);
            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indexes);
            BuildUtils.AddVertices(mesh.Vertices, vertices, position);
            BuildUtils.AddFaceUV(rect, mesh.Uv);
        }

        /// <summary>
        /// Computes a 0–15 light value for a face and appends vertexCount grey colours of base
        /// brightness times LightCoef[light]. Full light 15 is used only when the sun offset is
        /// zero and the neighbour sees the sky. Otherwise the value is the largest of 0, sky light
        /// plus offset, and block light. For example, sky 12, offset -4 and block 9 give max(0, 8,
        /// 9) = 9. Returns the chosen light.
        /// </summary>
        protected int BuildFaceLight(IMap map, CubeFace face, Vector3i alphaCoord, IMeshData mesh, int vertexCount = 4)
        {
            int light = 15;
            if (SunLightService.CurrentLightLevelOffset != 0 || !LightCalcService.CanBlockSeeTheSky(alphaCoord))
            {
                var data = map.GetBlockData(alphaCoord.X, alphaCoord.Y, alphaCoord.Z);

                // When the neighbour is a slab, light is read from the cell above it instead.
                if (map.GetBlock(alphaCoord.X, alphaCoord.Y, alphaCoord.Z) is SlabBlock)
                {
                    data = map.GetBlockData(alphaCoord.X, alphaCoord.Y + 1, alphaCoord.Z);
                }

                light = MathU.Max(0, data.SkyLight + SunLightService.CurrentLightLevelOffset, data.BlockLight);
            }
            // The cast to byte truncates any fractional part of the scaled brightness.
            var lightVal = (byte)(BaseFaceLight[(int)face] * LightCalculationService.LightCoef[light]);

            var color32 = new Color32(lightVal, lightVal, lightVal, 255);
            for (int j = 0; j < vertexCount; j++)
            {
                mesh.Colors.Add(color32);
            }
            return light;
        }

        /// <summary>
        /// Returns fresh face arrays with every template corner scaled component-wise by size. For
        /// example, size (1, 0.5, 1) lowers the top face to y = 0.5.
        /// </summary>
        public static Vector3[][] Bounds2Vertices(Vector3 size)
        {
            var result = new Vector3[VerticesTemplate.GetLength(0)][];
            for (int i = 0; i < VerticesTemplate.Length; i++)
            {
                result[i] = new Vector3[VerticesTemplate[i].Length];
                for (int j = 0; j < VerticesTemplate[i].Length; j++)
                {
                    float x;
                    float y;
                    float z;
                    x = VerticesTemplate[i][j].x * size.x;
                    y = VerticesTemplate[i][j].y * size.y;
                    z = VerticesTemplate[i][j].z * size.z;
                    result[i][j] = new Vector3(x, y, z);
                }
            }
            return result;
        }

        #endregion
    }
}
