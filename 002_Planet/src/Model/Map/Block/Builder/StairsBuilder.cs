/*
 * Builds stair blocks from half-height pieces. Pass 0 gives the base slab, and later passes give
 * the raised step pieces. Bits 0-1 of the block data choose the facing, and bit 4 flips the stair
 * upside down. Two neighbour checks along the sides can reshape the steps and add a third pass.
 * Every visible face gets shaped corners, atlas indices and UVs, unless only lighting is wanted,
 * plus face light from its neighbour. BuildTool builds a two-piece stair for a held item with no
 * neighbour checks.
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
    public class StairsBuilder : BlockBuilder, IBlockBuilder, IStairsBuilder
    {
        private readonly Vector3 _correction = new Vector3(0.5f, 0.5f, 0.5f);

        /// <summary>
        /// A cube cut to the lower half: y runs from -0.5 to 0, and the top face sits at y = 0.
        /// Other pieces are shifted copies of these rows.
        /// </summary>
        private readonly Vector3[][] _vertices = new[]
        {
            new[]
            {
                new Vector3(-0.5f, -0.5f, 0.5f), new Vector3(-0.5f, 0.0f, 0.5f), new Vector3(0.5f, 0.0f, 0.5f),
                new Vector3(0.5f, -0.5f, 0.5f)
            },
            new[]
            {
                new Vector3(0.5f, -0.5f, -0.5f), new Vector3(0.5f, 0.0f, -0.5f), new Vector3(-0.5f, 0.0f, -0.5f),
                new Vector3(-0.5f, -0.5f, -0.5f)
            },
            new[]
            {
                new Vector3(0.5f, -0.5f, 0.5f), new Vector3(0.5f, 0.0f, 0.5f), new Vector3(0.5f, 0.0f, -0.5f),
                new Vector3(0.5f, -0.5f, -0.5f)
            },
            new[]
            {
                new Vector3(-0.5f, -0.5f, -0.5f), new Vector3(-0.5f, 0.0f, -0.5f), new Vector3(-0.5f, 0.0f, 0.5f),
                new Vector3(-0.5f, -0.5f, 0.5f)
            },
            new[]
            {
                new Vector3(0.5f, 0.0f, -0.5f), new Vector3(0.5f, 0.0f, 0.5f), new Vector3(-0.5f, 0.0f, 0.5f),
                new Vector3(-0.5f, 0.0f, -0.5f)
            },
            new[]
            {
                new Vector3(-0.5f, -0.5f, -0.5f), new Vector3(-0.5f, -0.5f, 0.5f), new Vector3(0.5f, -0.5f, 0.5f),
                new Vector3(0.5f, -0.5f, -0.5f)
            }
        };

        public StairsBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }

        /// <summary>
        /// BuildTool compares each face's UV rectangle with this to skip faces that have no
        /// texture.
        /// </summary>
        private static readonly Rect ZeroRect = new Rect(0f, 0f, 0f, 0f);

        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Block block)
        {
            var stairs = (StairsBlock) block;
            // isFlip becomes 1 when bit 4 of the data is set. It moves pieces between the lower
            // and upper halves in the corner formula below.
            int isFlip = ((blockData.Data & 4) == 4) ? 1 : 0;
            Vector3i rightShift = new Vector3i();
            Vector3i leftShift = new Vector3i();

            // The two side directions depend on facing. For facing 0 they are Left and Right; for
            // 3 they are Forward and Back.
            switch (blockData.Data & 3)
            {
                case 3:
                    rightShift = Vector3i.Forward;
                    leftShift = Vector3i.Back;
                    break;
                case 1:
                    rightShift = Vector3i.Right;
                    leftShift = Vector3i.Left;
                    break;
                case 2:
                    rightShift = Vector3i.Back;
                    leftShift = Vector3i.Forward;
                    break;
                case 0:
                    rightShift = Vector3i.Left;
                    leftShift = Vector3i.Right;
                    break;
            }

            // The results are compared only with 1, -1 and 0 below. A nonzero right result adds a
            // third pass.
            int checkRight = stairs.CheckNeighborBlock(map, worldPos, worldPos + rightShift);
            int checkLeft = stairs.CheckNeighborBlock(map, worldPos, worldPos + leftShift);

            // Two passes normally. Example: checkRight = -1 gives 2 + 1 = 3 passes.
            for (int verticalSide = 0; verticalSide < 2 + Mathf.Abs(checkRight); verticalSide++)
            {
                var visibleFacesFlags = stairs.GetVisibleFaces(blockData, worldPos, map, verticalSide);
                // A 0 or 128 result ends the whole build at once, skipping any remaining faces and
                // passes.
                if (visibleFacesFlags == 0)
                {
                    return false;
                }
                if (visibleFacesFlags == 128)
                {
                    return true;
                }
                for (var i = 0; i < Faces.Length; i++)
                {
                    if ((visibleFacesFlags & (1 << i)) == 0)
                    {
                        continue;
                    }
                    // The clone keeps the shared _vertices unchanged while the corners are shaped.
                    // Its length also gives the light count when geometry is skipped.
                    var verts = (Vector3[])Vertices[i].Clone();
                    if (!onlyLight)
                    {
                        // isLeft is reset for each face and then set per corner. Its final value
                        // picks the top-face UV variant further down.
                        bool isLeft = false;
                        for (int indexV = 0; indexV < Vertices[i].Length; indexV++)
                        {
                            Vector3 shift = Vector3.zero;
                            Vector3 checkShiftMin = Vector3.zero;
                            Vector3 checkShiftMax = Vector3.zero;
                            // A result of 1 clamps x to at most 0 and z to at least 0. A result of
                            // -1 does the reverse. Zero leaves all zeros, so that side gives no
                            // shift.
                            if (checkLeft == 1)
                            {
                                checkShiftMin = new Vector3(Mathf.Min(Vertices[i][indexV].x, 0f),
                                    0.0f,
                                    Mathf.Max(Vertices[i][indexV].z, 0f));
                            }
                            else if (checkLeft == -1)
                            {
                                checkShiftMin = new Vector3(Mathf.Max(Vertices[i][indexV].x, 0f),
                                    0.0f,
                                    Mathf.Min(Vertices[i][indexV].z, 0f));
                            }

                            if (checkRight == 1)
                            {
                                checkShiftMax = new Vector3(Mathf.Min(Vertices[i][indexV].x, 0f),
                                    0.0f,
                                    Mathf.Max(Vertices[i][indexV].z, 0f));
                            }
                            else if (checkRight == -1)
                            {
                                checkShiftMax = new Vector3(Mathf.Max(Vertices[i][indexV].x, 0f),
                                    0.0f,
                                    Mathf.Min(Vertices[i][indexV].z, 0f));
                            }

                            // For each facing, one axis of the shift is the vertex coordinate
                            // clamped to one side of 0, and the other comes from the left check.
                            // On the third pass with no left neighbour, the opposite clamp and the
                            // right check are used instead.
                            switch (blockData.Data & 3)
                            {
                                case 3:
                                    if (i == 2 || i == 3)
                                    {
                                        isLeft = !(verticalSide == 0);
                                    }
                                    shift = new Vector3(checkShiftMin.x,
                                                0f,
                                                Mathf.Max(Vertices[i][indexV].z, 0f));
                                    if (verticalSide > 1 && checkLeft == 0)
                                    {
                                        shift = new Vector3(checkShiftMax.x,
                                                0f,
                                                Mathf.Min(Vertices[i][indexV].z, 0f));
                                    }
                                    break;
                                case 1:
                                    if (i == 0 || i == 1)
                                    {
                                        isLeft = !(verticalSide == 0);
                                    }
                                    shift = new Vector3(Mathf.Max(Vertices[i][indexV].x, 0f),
                                                0f,
                                                checkShiftMin.z);
                                    if (verticalSide > 1 && checkLeft == 0)
                                    {
                                        shift = new Vector3(Mathf.Min(Vertices[i][indexV].x, 0f),
                                                0f,
                                                checkShiftMax.z);
                                    }
                                    break;
                                case 2:
                                    if (i == 2 || i == 3)
                                    {
                                        isLeft = !(verticalSide == 0);
                                    }
                                    shift = new Vector3(checkShiftMin.x,
                                                0f,
                                                Mathf.Min(Vertices[i][indexV].z, 0f));
                                    if (verticalSide > 1 && checkLeft == 0)
                                    {
                                        shift = new Vector3(checkShiftMax.x,
                                                0f,
                                                Mathf.Max(Vertices[i][indexV].z, 0f));
                                    }
                                    break;
                                case 0:
                                    if (i == 0 || i == 1)
                                    {
                                        isLeft = !(verticalSide == 0);
                                    }
                                    // Facing 0 with checkLeft 0: a corner at x = -0.5 gives
                                    // shift.x = -0.5, and one at 0.5 gives 0. After subtraction
                                    // the piece covers x 0 to 0.5 at full depth.
                                    shift = new Vector3(Mathf.Min(Vertices[i][indexV].x, 0f),
                                                0f,
                                                checkShiftMin.z);
                                    if (verticalSide > 1 && checkLeft == 0)
                                    {
                                        shift = new Vector3(Mathf.Max(Vertices[i][indexV].x, 0f),
                                                0f,
                                                checkShiftMax.z);
                                    }
                                    break;
                            }

                            // With m = min(verticalSide, 1), y changes by +0.5m + 0.5·isFlip −
                            // isFlip·m. Pass 0 stays in the lower half, or rises 0.5 when flipped.
                            // Pass 1 rises 0.5 into the upper half, but stays low when flipped,
                            // since +0.5 + 0.5 − 1 = 0. x and z are cut by the shift only when m
                            // is 1.
                            verts[indexV] = Vertices[i][indexV] - new Vector3(Mathf.Min(verticalSide, 1) * shift.x,
                                                Mathf.Min(verticalSide, 1) * -0.5f -
                                                (isFlip * 0.5f - isFlip * Mathf.Min(verticalSide, 1)),
                                                Mathf.Min(verticalSide, 1) * shift.z);
                        }

                        var indices = mesh.GetIndices(this.AtlasResources.GetAtlas(stairs));
                        Rect uv = stairs.GetFace(Faces[i], CardinalDirections.North, 0);
                        // Third passes, and later passes with a left neighbour, always use the
                        // left UV variant. Pass 0 keeps the plain north-facing UV.
                        if (verticalSide > 1 || (verticalSide > 0 && checkLeft != 0))
                        {
                            isLeft = true;
                        }
                        if (verticalSide > 0)
                        {
                            uv = stairs.GetTopFace(Faces[i], blockData, isLeft);
                        }
                        // Indices use the vertex count from before these corners are added, so
                        // they must come before AddVertices.
                        BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
                        BuildUtils.AddVertices(mesh.Vertices, verts, localPos + _correction);
                        BuildUtils.AddFaceUV(uv, mesh.Uv);
                    }
                    // Light is added for each visible face even when onlyLight skips the geometry,
                    // so the colour count follows the vertex count.
                    Vector3i neighbor = worldPos + stairs.GetAlphaCoords(Faces[i]);
                    BuildFaceLight(map, Faces[i], neighbor, mesh, verts.Length);
                }
            }
            return true;
        }

        /// <summary>
        /// Two passes without neighbour checks or flip, giving a lower slab plus one raised
        /// half-width step for the held item.
        /// </summary>
        public override IMeshData BuildTool(Block block, byte metaData = 0)
        {
            var stairs = (StairsBlock) block;
            var mesh = MeshDataFactory.Create();
            for (int verticalSide = 0; verticalSide < 2; verticalSide++)
            {
                for (var i = 0; i < Faces.Length; i++)
                {
                    var face = Faces[i];
                    Rect uv = stairs.GetFace(face, CardinalDirections.North, metaData);
                    // Faces with no texture are skipped completely, both geometry and light, so
                    // colours stay in step with vertices.
                    if (uv.Equals(ZeroRect)) continue;
                    var verts = (Vector3[])Vertices[i].Clone();
                    for (int indexV = 0; indexV < Vertices[i].Length; indexV++)
                    {
                        // On pass 1, x loses min(x, 0): a corner at -0.5 moves to 0, one at 0.5
                        // stays put, and y rises 0.5. This gives a step over x 0 to 0.5.
                        verts[indexV] = Vertices[i][indexV] - new Vector3(verticalSide * Mathf.Min(Vertices[i][indexV].x, 0f), verticalSide * -0.5f, 0.0f);
                    }
                    BuildFace(face, stairs, Vector3.zero, mesh, verts, metaData);
                    BuildSimpleFaceLight(face, mesh, 4);
                }
            }

            // Moves the finished tool mesh by the block's own offset for held display.
            mesh.Translate(stairs.BaseBuildToolOffset);
            return mesh;
        }
    }
}
