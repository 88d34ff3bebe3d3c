/*
 * Builds the visible faces of a log block as a unit cube, with bits in its metadata turning the
 * texture on some faces. Build asks the block which faces show. For each one it adds geometry
 * through BuildFace, unless only lighting is wanted, and always adds face light from the
 * neighbouring cell. BuildFace turns a face's corners about the axis picked by the metadata before
 * adding them.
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
    public class LogBuilder : BlockBuilder, IBlockBuilder, ILogBuilder
    {
        /// <summary>
        /// Vertices span -0.5 to 0.5, so adding this puts the cube at localPos..localPos+1. A
        /// localPos of (2, 0, 3), for example, covers x 2 to 3 and z 3 to 4.
        /// </summary>
        private readonly Vector3 _correction = new Vector3(0.5f, 0.5f, 0.5f);

        public LogBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }

        private readonly Vector3[][] _vertices = new[]
        {
            new[]
            {
                new Vector3(-0.5f, -0.5f, 0.5f), new Vector3(-0.5f, 0.5f, 0.5f), new Vector3(0.5f, 0.5f, 0.5f),
                new Vector3(0.5f, -0.5f, 0.5f)
            },
            new[]
            {
                new Vector3(0.5f, -0.5f, -0.5f), new Vector3(0.5f, 0.5f, -0.5f), new Vector3(-0.5f, 0.5f, -0.5f),
                new Vector3(-0.5f, -0.5f, -0.5f)
            },
            new[]
            {
                new Vector3(0.5f, -0.5f, 0.5f), new Vector3(0.5f, 0.5f, 0.5f), new Vector3(0.5f, 0.5f, -0.5f),
                new Vector3(0.5f, -0.5f, -0.5f)
            },
            new[]
            {
                new Vector3(-0.5f, -0.5f, -0.5f), new Vector3(-0.5f, 0.5f, -0.5f), new Vector3(-0.5f, 0.5f, 0.5f),
                new Vector3(-0.5f, -0.5f, 0.5f)
            },
            new[]
            {
                new Vector3(0.5f, 0.5f, -0.5f), new Vector3(0.5f, 0.5f, 0.5f), new Vector3(-0.5f, 0.5f, 0.5f),
                new Vector3(-0.5f, 0.5f, -0.5f)
            },
            new[]
            {
                new Vector3(-0.5f, -0.5f, -0.5f), new Vector3(-0.5f, -0.5f, 0.5f), new Vector3(0.5f, -0.5f, 0.5f),
                new Vector3(0.5f, -0.5f, -0.5f)
            }
        };

        /// <summary>
        /// Returns the shared readonly array itself, not a copy.
        /// </summary>
        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Block block)
        {
            var log = (LogBlock) block;
            // Bit i of the result marks Faces[i] as visible.
            var visibleFacesFlags = log.GetVisibleFaces(blockData, worldPos, map);
            if (visibleFacesFlags == 0)
            {
                // 0 means no face shows; the block reports false and adds nothing.
                return false;
            }
            if (visibleFacesFlags == 128)
            {
                // 128 returns true at once without adding any geometry or light.
                return true;
            }
            for (var i = 0; i < Faces.Length; i++)
            {
                if ((visibleFacesFlags & (1 << i)) != 0)
                {
                    var face = Faces[i];
                    // With onlyLight set, geometry is skipped but BuildFaceLight still appends
                    // colours, so the lighting can be rebuilt on its own.
                    if (!onlyLight)
                    {
                        BuildFace(face, log, localPos, mesh, blockData.Metadata);
                    }
                    Vector3i neighbor = worldPos + block.GetAlphaCoords(face);
                    BuildFaceLight(map, face, neighbor, mesh, Vertices[i].Length);
                }
            }
            return true;
        }

        private void BuildFace(CubeFace face, LogBlock cube, Vector3 position, IMeshData mesh, byte metaData)
        {
            var indices = mesh.GetIndices(this.AtlasResources.GetAtlas(cube));
            var uv = cube.GetFace(face, CardinalDirections.None, metaData);
            int rotX = 0;
            int rotY = 0;
            int rotZ = 0;
            // Bits 4 and 8 (mask 12) choose the turn. A value of 8 turns the left and right faces
            // about X. A value of 4 turns the top and bottom faces about Y, and the face with
            // value 0 or Back about Z. 0 or 12 turn nothing.
            if ((metaData & 12) == 8)
            {
                if (face == CubeFace.Left || face == CubeFace.Right)
                {
                    rotX = 90;
                }
            } else  if ((metaData & 12) == 4)
            {
                if (face == CubeFace.Top || face == CubeFace.Bottom)
                {
                    rotY = 90;
                } else  if ((int)face == 0 || face == CubeFace.Back)
                {
                    rotZ = 90;
                }
            }

            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
            Vector3[] vert = new Vector3[4];
            for (int i = 0; i < vert.Length; i++)
            {
                Vector3 vertex = Vertices[(int) face][i];
                // Each chosen face turns 90 degrees about its own normal axis, so the square stays
                // in place but its corners trade places. The texture therefore appears rotated 90
                // degrees on that face.
                vert[i] = Quaternion.Euler(rotX, rotY, rotZ)*vertex; 
            }
            BuildUtils.AddVertices(mesh.Vertices, vert, position + _correction);
            BuildUtils.AddFaceUV(uv, mesh.Uv);
        }
    }
}
