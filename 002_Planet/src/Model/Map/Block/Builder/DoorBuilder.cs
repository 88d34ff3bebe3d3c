/*
 * Builds a door as a 0.125-thick slab, rotated and shifted by packed state bits: 0x04 means open,
 * 0x10 left-handed, and the low two bits give a rotation. Build skips invisible faces and has
 * BuildFace emit each quad. Separately, it finds the neighbouring cell to sample light from by
 * rotating the face's direction by a door angle. BuildFace decodes the same bits from its data
 * argument and picks a rotation and corner shift per case. Build returns true without testing for
 * zero or 128 visible sides.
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
    public class DoorBuilder : BlockBuilder, IDoorBuilder
    {
        /// <summary>
        /// Six quads of a slab filling x and y from 0 to 1 and z from 0 to 0.125, indexed by
        /// CubeFace value in BuildFace.
        /// </summary>
        private readonly Vector3[][] _vertices = new Vector3[][]
        {
            new[]   // Face none == 0 ->  |
            {
                new Vector3(0, 0, 0.125f),
                new Vector3(0, 1, 0.125f),
                new Vector3(1, 1, 0.125f),
                new Vector3(1, 0, 0.125f)
            },
            new[]   // Face none == 1 ->  _
            {
                new Vector3(1, 0, 0),
                new Vector3(1, 1, 0),
                new Vector3(0, 1, 0),
                new Vector3(0, 0, 0)
            },
            new[]   // Face Right -> |
            {
                new Vector3(1, 0, 0.125f),
                new Vector3(1, 1, 0.125f),
                new Vector3(1, 1, 0),
                new Vector3(1, 0, 0)
            },
            new[]   // Face Left -> |
            {
                new Vector3(0, 0, 0),
                new Vector3(0, 1, 0),
                new Vector3(0, 1, 0.125f),
                new Vector3(0, 0, 0.125f)
            },
            new[]   // Face Up -> _
            {
                new Vector3(1, 1, 0),
                new Vector3(1, 1, 0.125f),
                new Vector3(0, 1, 0.125f),
                new Vector3(0, 1, 0)
            },
            new[]   // Face Down -> _
            {
                new Vector3(0, 0, 0),
                new Vector3(0, 0, 0.125f),
                new Vector3(1, 0, 0.125f),
                new Vector3(1, 0, 0)
            },
        };

        public DoorBuilder(
            IAtlasResources atlasResources,
            ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory) : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }


        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Model.Map.Block.Block block)
        {

            DoorBlock doorBlock = (DoorBlock)block;

            byte visibleSides = doorBlock.GetVisibleFaces(blockData, worldPos, map);

            // is door open?
            bool isOpen        = (blockData.Data & 0x04) == 0x04;
            // is door left-handed?
            bool isLeft        = (blockData.Data & 0x10) == 0x10;
            // direction handling
            byte direction     = (byte)(((blockData.Data & 0x03) + 3) % 4);
            // extract the rotation direction
            int rotationDirection = blockData.Data & 0x03;
            
            
            if (isOpen)
            {
                // Opening adds a quarter turn; rotation 0 then reaches 4, giving 360°, which is
                // the same as 0°.
                direction++;
            }

            // Left-handed doors turn the other way. For example, a closed right-handed door with
            // rotation 2 gets direction 1 and angle 90.
            int angle = ((isLeft) ? -90 : 90) * direction;

            // This offset is added to every rotated vertex in BuildFace.
            var offset = doorBlock.GetOffset(blockData.Metadata);
            for (int i = 0; i < Faces.Length; i++)
            {
                // check if current side is visible
                if ((visibleSides & (1 << i)) == 0)
                    continue;

                CubeFace currentFace = Faces[i];
                
                if (!onlyLight)
                {
                    BuildFace(currentFace, doorBlock, (Vector3)localPos, mesh, blockData.Metadata, offset);
                }

                // determine emittance manually to shift it accordingly
                Vector3 emittanceDirection = (Vector3)Vector3i.Directions[i];
                // In short, Front is always zeroed, and Back is zeroed unless the door is closed
                // and right-handed; a zero vector samples light from the door's own cell.
                if ((isLeft && !isOpen && currentFace == CubeFace.Back) || (isOpen && currentFace == CubeFace.Front) || (!isOpen && currentFace == CubeFace.Front) || (isOpen && currentFace == CubeFace.Back))
                {
                    emittanceDirection = Vector3.zero;
                }
                // Rotate direction
                emittanceDirection = Quaternion.Euler(0, angle, 0) * emittanceDirection;
                
                // Rounding removes the float error of quarter turns (for example, (1,0,0) turned
                // 90° gives about (0,0,-1)); y is dropped, so only horizontal offsets remain.
                Vector3i emittanceTargetPosition = new Vector3i(MathU.RoundToInt(emittanceDirection.x), 0, MathU.RoundToInt(emittanceDirection.z));
                
                if (isLeft)
                {
                    // For left-handed doors at odd rotations, the light offset flips to the
                    // opposite side.
                    if (rotationDirection == 1 || rotationDirection == 3)
                    {
                        emittanceTargetPosition = -emittanceTargetPosition;
                    }
                }
                
                Vector3i lightBlockPosition = worldPos + emittanceTargetPosition;

                BuildFaceLight(map, currentFace, lightBlockPosition, mesh, 4);
            }
            return true;
        }


        /// <summary>
        /// Emits one door quad. The texture comes from the unrotated face, and the geometry is
        /// Vertices[(int)face] rotated by a per-case angle plus the shared offset. The quad is then
        /// placed at position plus a per-case faceOffset.
        /// </summary>
        private void BuildFace(CubeFace face, DoorBlock cube, Vector3 position, IMeshData mesh, byte data, Vector3 offset = default(Vector3))
        {
            System.Collections.Generic.List<int> atlasIndices = mesh.GetIndices(AtlasResources.GetAtlas(cube));
            Rect texture = cube.GetFace(face, CardinalDirections.None, data);
            int f = (int)face;
            var open = (data & 0x04) == 0x04;
            int angle = 0;
            Vector3 faceOffset = Vector3.zero;
            int rotationDirection = data & 0x03;
            bool isLeft = (data & 0x10) == 0x10;
            // Each of the four two-bit rotation values has a case, so angle and faceOffset are
            // always set; an open door with rotation 0 keeps angle 0.
            switch (rotationDirection)
            {
                case 3:
                    if (open)
                    {
                        // 0.875 is 1 minus the slab thickness of 0.125, which moves the slab to
                        // the far side of its cell along one axis.
                        faceOffset = !isLeft
                                         ? new Vector3(-0.875f, 0, 0)
                                         : new Vector3(0, 0, 0);
                        angle = -90;
                    }
                    else
                    {
                        faceOffset = !isLeft
                                         ? new Vector3(0, 0, 0)
                                         : new Vector3(0, 0, 0.875f);
                        angle = !isLeft ? 180 : 0;
                    }
                    break;
                case 2:
                    if (open)
                    {
                        angle = 180;
                        faceOffset = !isLeft
                                         ? new Vector3(0, 0, -0.875f)
                                         : new Vector3(0, 0, 0);
                    }
                    else
                    {
                        angle = !isLeft ? 90 : -90;
                        faceOffset = !isLeft
                                         ? new Vector3(0, 0, 0)
                                         : new Vector3(-0.875f, 0, 0);
                    }
                    break;
                case 0:
                    if (open)
                    {
                        faceOffset = !isLeft
                                         ? new Vector3(0, 0, 0.875f)
                                         : new Vector3(0, 0, 0);
                    }
                    else
                    {
                        angle = !isLeft ? -90 : 90;
                        faceOffset = !isLeft
                                         ? new Vector3(0, 0, 0)
                                         : new Vector3(-0.875f, 0, 0);
                    }
                    break;
                case 1:
                    if (open)
                    {
                        faceOffset = !isLeft
                                         ? new Vector3(0.875f, 0, 0)
                                         : new Vector3(0, 0, 0);
                        angle = 90;
                    }
                    else
                    {
                        angle = !isLeft ? 0 : -180;
                        faceOffset = !isLeft
                                         ? new Vector3(0, 0, 0)
                                         : new Vector3(0, 0, -0.875f);
                    }
                    break;
            }
            // Indices go first so they are based on the vertex count before this quad is added.
            BuildUtils.AddFaceIndices(mesh.Vertices.Count, atlasIndices);
            Vector3[] vertices = new Vector3[4];
            Quaternion quaternion = Quaternion.Euler(0, angle, 0);
            for (int i = 0; i < vertices.Length; i++)
            {
                Vector3 scaled = Vertices[f][i];
                // The rotation pivots on (0,0,0), the cell's corner, not its centre; for example,
                // -90° maps (1,0,0) to about (0,0,1).
                vertices[i] = quaternion * scaled + offset;
            }
            BuildUtils.AddVertices(mesh.Vertices, vertices, position + faceOffset);
            BuildUtils.AddFaceUV(texture, mesh.Uv);
        }
    }

}
