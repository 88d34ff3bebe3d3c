/*
 * Builds mesh faces for blocks whose geometry depends on a facing stored in metadata. For each
 * visible face it copies the block's face vertices, rotates them by the quaternion for the block's
 * direction, shifts them by the metadata offset and appends them through the base BuildFace. It
 * then samples light from the neighbour on the face that TransformFace gives for that direction.
 * The return value follows the base builder: false when no face is visible, true otherwise.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

#region using

#endregion

namespace Planet.Model.Map.Block.Builder
{
    public class AsymmetricBlockBuilder : BlockBuilder, IAsymmetricBlockBuilder
    {
        /// <summary>
        /// Bit i of the visible-face mask selects _faces[i] and block.Vertices[i]. For example, a
        /// mask of 0x11 draws Front and Top.
        /// </summary>
        private readonly CubeFace[] _faces = new[]
                                                 {
                                                     CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left, CubeFace.Top, CubeFace.Bottom
                                                 };

        public AsymmetricBlockBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService, ISunLightService sunLightService, IMeshDataFactory meshDataFactory) :
            base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData,
                                   Block block)
        {
            CardinalDirections direction = block.GetDirection(blockData.Metadata);
            Vector3[][] vertices = block.Vertices;

            // A zero mask returns false, so the chunklet builder clears the block's visible flag.
            // The 0x80 value returns true without adding geometry or colours.
            byte visibleFaces = block.GetVisibleFaces(blockData, worldPos, map);
            if (visibleFaces == 0)
            {
                return false;
            }
            if (visibleFaces == 0x80)
            {
                return true;
            }
            Vector3 offset = block.GetOffset(blockData.Metadata);
            for (int i = 0; i < _faces.Length; i++)
            {
                if ((visibleFaces & (1 << i)) != 0)
                {
                    CubeFace face = _faces[i];
                    if (!onlyLight)
                    {
                        // Works on a copy so the rotation and offset never alter the block's
                        // shared vertex arrays. Vector3 is a struct, so the cloned array holds
                        // independent values.
                        var vertByFace = (Vector3[])vertices[i].Clone();
                        if (direction != CardinalDirections.None)
                        {

                            // A direction other than None requires the block to be an
                            // AsymmetricBlock, or the cast throws InvalidCastException.
                            Quaternion directionQuat = ((AsymmetricBlock)block).DirectionToRotation(direction);
                            for (int j = 0; j < vertByFace.Length; j++)
                            {
                                vertByFace[j] = directionQuat * vertByFace[j];
                            }
                        }
                        for (int j = 0; j < vertByFace.Length; j++)
                        {
                            vertByFace[j] += offset;
                        }
                        BuildFace(face, block, localPos, mesh, vertByFace, blockData.Metadata);
                    }
                    // Light is taken from the neighbour on the transformed face, so a rotated face
                    // is shaded from the cell it now points toward. This step also runs when
                    // onlyLight is set.
                    var innerFace = block.TransformFace(face, direction);

                    Vector3i alphaCoords = worldPos + block.GetAlphaCoords(innerFace);
                    // The default count of four colours is used here, one per corner of the face
                    // quad.
                    BuildFaceLight(map, innerFace, alphaCoords, mesh);
                }
            }
            return true;
        }
    }
}
