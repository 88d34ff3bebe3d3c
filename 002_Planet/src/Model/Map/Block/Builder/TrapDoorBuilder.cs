/*
 * Builds the mesh and lighting for a trap door: a thin slab whose six quads are rotated by the
 * block's metadata before being written into the mesh. Build reads the visible-face bitmask. For
 * each set bit it adds the face geometry through BuildFace, unless only light is being rebuilt,
 * and then lights that face from the neighbour cell it looks onto. BuildFace must read the current
 * vertex count before it appends vertices, because the new indices point at the vertices it is
 * about to add.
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
    public class TrapDoorBuilder : BlockBuilder, ITrapDoorBuilder
    {
        /// <summary>
        /// The vertex table is centred on the origin, so this half-unit shift is added to the block
        /// position handed to AddVertices.
        /// </summary>
        private readonly Vector3 _correction = new Vector3(0.5f, 0.5f, 0.5f);

        /// <summary>
        /// Six quads of four corners each, indexed by CubeFace value. The slab spans y from 0.3125
        /// to 0.5, so before rotation it is 0.1875 thick and sits at the top of the unit cell.
        /// </summary>
        private readonly Vector3[][] _vertices =
        {
            new[] {new Vector3(0.5f, 0.5f, 0.5f), new Vector3(0.5f, 0.3125f, 0.5f), new Vector3(-0.5f, 0.3125f, 0.5f), new Vector3(-0.5f, 0.5f, 0.5f)},
            new[] {new Vector3(-0.5f, 0.5f, -0.5f), new Vector3(-0.5f, 0.3125f, -0.5f), new Vector3(0.5f, 0.3125f, -0.5f), new Vector3(0.5f, 0.5f, -0.5f)},
            new[] {new Vector3(0.5f, 0.5f, -0.5f), new Vector3(0.5f, 0.3125f, -0.5f), new Vector3(0.5f, 0.3125f, 0.5f), new Vector3(0.5f, 0.5f, 0.5f)},
            new[] {new Vector3(-0.5f, 0.5f, 0.5f), new Vector3(-0.5f, 0.3125f, 0.5f), new Vector3(-0.5f, 0.3125f, -0.5f), new Vector3(-0.5f, 0.5f, -0.5f)},
            new[] {new Vector3(-0.5f, 0.5f, -0.5f), new Vector3(0.5f, 0.5f, -0.5f), new Vector3(0.5f, 0.5f, 0.5f), new Vector3(-0.5f, 0.5f, 0.5f)},
            new[] {new Vector3(0.5f, 0.3125f, -0.5f), new Vector3(-0.5f, 0.3125f, -0.5f), new Vector3(-0.5f, 0.3125f, 0.5f), new Vector3(0.5f, 0.3125f, 0.5f)}
        };

        public TrapDoorBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService, ISunLightService sunLightService, IMeshDataFactory meshDataFactory)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {

        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
        {
            var cube = (TrapDoorBlock)block;
            var position = block.GetOffset(blockData.Data);
            var visibleFaces = cube.GetVisibleFaces(blockData, worldPos, map);

            // With no visible faces, the method reports that nothing was built.
            if (visibleFaces == 0)
            {
                return false;
            }

            // A mask of 128 is reported as built without adding any geometry or light.
            if (visibleFaces == 128)
            {
                return true;
            }

            for (var i = 0; i < Faces.Length; i++)
            {
                // Bit i of the mask selects face i; for example, a mask of 17 (binary 010001)
                // builds faces 0 and 4 only.
                if ((visibleFaces & 1 << i) == 0)
                {
                    continue;
                }

                var cubeFace = Faces[i];

                // When only light is rebuilt, the geometry is skipped and only the light pass
                // below runs.
                if (!onlyLight)
                {
                    BuildFace(cubeFace, cube, (Vector3)localPos, mesh, blockData.Data, position);
                }

                // The face index is mapped through the block's own transform before it is turned
                // into the offset of the neighbour that supplies light.
                var transformFace = cube.GetTransformFace((CubeFace)i, blockData);
                var neighborNormal = worldPos + cube.GetAlphaCoords(transformFace, blockData.Data);

                // Light is taken from the cell the transformed face looks onto, with one value per
                // vertex of the quad.
                BuildFaceLight(map, cubeFace, neighborNormal, mesh, Vertices[i].Length);

            }

            return true;
        }

        private void BuildFace(CubeFace face, TrapDoorBlock cube, Vector3 position, IMeshData mesh, byte data, Vector3 offset = new Vector3())
        {
            var indices = mesh.GetIndices(AtlasResources.GetAtlas(cube));
            var textureRect = cube.GetFace(face, CardinalDirections.None, data);
            
            // Metadata bit 4 tips the slab 90 degrees about x. The low two bits turn it about y by
            // 270, 360, 450 or 540 degrees, which is 270, 0, 90 or 180. For data 6 the tilt is 90
            // and the turn is 270 + 90 * 2 = 450.
            var wRotation = (data & 4) == 4 ? 90 : 0;
            var hRotation = 270 + 90 * (data & 3);

            // Indices are added first, using the vertex count from before this face's four
            // vertices are appended.
            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);

            var correctPos = new Vector3[4];
            for (var i = 0; i < correctPos.Length; i++)
            {
                var point = Vertices[(int)face][i];
                correctPos[i] = Quaternion.Euler(wRotation, hRotation, 0) * point + offset;
            }

            BuildUtils.AddVertices(mesh.Vertices, correctPos, position + _correction);
            BuildUtils.AddFaceUV(textureRect, mesh.Uv);
        }

        public override Vector3[][] Vertices { get { return _vertices; } }
    }
}
