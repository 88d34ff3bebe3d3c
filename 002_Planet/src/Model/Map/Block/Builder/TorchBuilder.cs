/*
 * Builds a cross-shaped torch and tilts it for metadata values 1 to 4. Each tilt pairs a 30 degree
 * rotation about X or Z with a fixed shift. Any other value leaves the torch upright at localPos.
 */
using Planet.Model.Atlas;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{

    public class TorchBuilder : CrossBuilder, IBlockBuilder, ITorchBuilder
    {

        public TorchBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
        {
        }

        protected override void AddVertices(Vector3 localPos, IMeshData mesh, BlockData blockData)
        {
            Quaternion quaternion = Quaternion.identity;
            Vector3 torchShift = Vector3.zero;
            // Example: metadata 4 turns the torch -30 degrees about X and moves it by (0, -0.1,
            // 0.6). Values 4 and 3 tilt about X, and 2 and 1 tilt about Z.
            switch (blockData.Metadata)
            {
                case 4:
                    quaternion = Quaternion.Euler(-30f, 0f, 0f);
                    torchShift = new Vector3(0f, -0.1f, 0.6f);
                    break;
                case 3:
                    quaternion = Quaternion.Euler(30f, 0f, 0f);
                    torchShift = new Vector3(0f, 0.4f, -0.45f);
                    break;
                case 2:
                    quaternion = Quaternion.Euler(0f, 0f, 30f);
                    torchShift = new Vector3(0.6f, -0.1f, 0f);
                    break;
                case 1:
                    quaternion = Quaternion.Euler(0f, 0f, -30f);
                    torchShift = new Vector3(-0.45f, 0.4f, 0f);
                    break;
            }

            // The corners are copied first so the rotation does not change the shared Vertices
            // array. Rotation is about the origin, before localPos and the shift are added.
            Vector3[] verts = new Vector3[Vertices.Length];
            System.Array.Copy(Vertices, verts, Vertices.Length);
            for (int i = 0; i < Vertices.Length; i++)
            {
                verts[i] = quaternion * verts[i];
            }
            BuildUtils.AddVertices(mesh.Vertices, verts, localPos + torchShift);

        }

    }

}
