/*
 * Builds a cube whose faces are rotated by a direction decoded from block metadata. Each visible
 * face, chosen by its unrotated bit, passes its own face to BuildFace but uses the quad of the
 * face that TransformFace maps it to. Light is sampled for that target face, and onlyLight skips
 * the quad but keeps the light.
 */
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class DirectionalBlockBuilder : BlockBuilder, IDirectionalBlockBuilder
    {
        public DirectionalBlockBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService, 
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Model.Map.Block.Block block)
        {
            var direction = block.GetDirection(blockData.Metadata);
            
            byte visibleSides = block.GetVisibleFaces(blockData, worldPos, map);
            if (visibleSides == 0)
                return false;

            // 128 means success with nothing to emit, unlike 0, which returns false.
            if (visibleSides == 128)
                return true;

            // iterate trough all six faces of cube
            for (int i = 0; i < Faces.Length; i++)
            {
                // check if current side is visible
                if ((visibleSides & (1 << i)) == 0)
                    continue;

                var currentFace = Faces[i];
                var targetFace = block.TransformFace(currentFace, direction);
                if (!onlyLight)
                {
                    // Vertices is indexed by the CubeFace value, so the enum order must match the
                    // template order.
                    BuildFace(currentFace, block, (Vector3)localPos, mesh, Vertices[(int)targetFace], blockData.Metadata);
                }
                
                Vector3i lightBlockPosition = worldPos + block.GetAlphaCoords(targetFace);
                BuildFaceLight(map, targetFace, lightBlockPosition, mesh, 4);
            }
            return true;
        }
    }
}
