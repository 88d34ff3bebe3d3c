/*
 * Builds the mesh for a flowing fluid block, and through BuildTool a standalone mesh of it. Build
 * reads the flow direction and the per-corner height drop once, then for each visible face calls
 * BuildFace. BuildFace picks an atlas, turns a cube quad centered on the origin to match the flow
 * and lowers its upper corners. BuildTool reuses BuildFace with no flow and no height drop, and
 * uses simple light instead of map light.
 */
using System.Collections.Generic;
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
	public class FlowingBuilder : BlockBuilder, IFlowingBuilder
	{
		/// <summary>
		/// The template cube is centered on the origin so rotations turn about the block center;
		/// this offset moves the result back into the cell.
		/// </summary>
		private readonly Vector3 _correction = new Vector3(0.5f, 0.5f, 0.5f);

		/// <summary>
		/// Unit cube quads from -0.5 to 0.5. BuildFace picks a row by the CubeFace value, while
		/// Build pairs row i with Faces[i], so both orders must agree.
		/// </summary>
		private readonly Vector3[][] _vertices =
		{
			new[] {
				new Vector3(-0.5f, 0.5f, 0.5f),
				new Vector3(0.5f, 0.5f, 0.5f),
				new Vector3(0.5f, -0.5f, 0.5f),
				new Vector3(-0.5f, -0.5f, 0.5f)
			},
			new[] {
				new Vector3(0.5f, 0.5f, -0.5f),
				new Vector3(-0.5f, 0.5f, -0.5f),
				new Vector3(-0.5f, -0.5f, -0.5f),
				new Vector3(0.5f, -0.5f, -0.5f)
			},
			new[] {
				new Vector3(0.5f, 0.5f, 0.5f),
				new Vector3(0.5f, 0.5f, -0.5f),
				new Vector3(0.5f, -0.5f, -0.5f),
				new Vector3(0.5f, -0.5f, 0.5f)
			},
			new[] {
				new Vector3(-0.5f, 0.5f, -0.5f),
				new Vector3(-0.5f, 0.5f, 0.5f),
				new Vector3(-0.5f, -0.5f, 0.5f),
				new Vector3(-0.5f, -0.5f, -0.5f)
			},
			new[] {
				new Vector3(-0.5f, 0.5f, 0.5f),
				new Vector3(-0.5f, 0.5f, -0.5f),
				new Vector3(0.5f, 0.5f, -0.5f),
				new Vector3(0.5f, 0.5f, 0.5f)
			},
			new[] {
				new Vector3(-0.5f, -0.5f, -0.5f),
				new Vector3(-0.5f, -0.5f, 0.5f),
				new Vector3(0.5f, -0.5f, 0.5f),
				new Vector3(0.5f, -0.5f, -0.5f)
			}
		};

		public FlowingBuilder(
			IAtlasResources atlasResources,
			ILightCalculationService lightCalcService,
			ISunLightService sunLightService,
			IMeshDataFactory meshDataFactory)
			: base(atlasResources, lightCalcService, sunLightService, meshDataFactory)
		{
		}

		public override Vector3[][] Vertices
		{
			get { return _vertices; }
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
			var flowingBlock = (FlowingBlock)block;

			var faces = block.GetVisibleFaces(blockData, worldPos, map);

			if (faces == 0)
			{
				return false;
			}

			if (faces == 128)
			{
				return true;
			}

			// The direction and corner drops are computed once and shared by every face of this
			// block.
			var flowingDirection = flowingBlock.GetFlowingDirection(map, worldPos, blockData.Metadata);
			var heightCorrection = flowingBlock.GetFluidHeightCorrection(map, worldPos);
			for (var i = 0; i < Faces.Length; i++)
			{
				if ((faces & (1 << i)) == 0)
					continue;

				var face = Faces[i];

				if (!onlyLight)
				{
					BuildFace(face, flowingBlock, localPos, mesh, heightCorrection, blockData.Metadata, flowingDirection);
				}

				var sideWorldPos = worldPos + block.GetAlphaCoords(face);
				BuildFaceLight(map, face, sideWorldPos, mesh, Vertices[i].Length);
			}

			return true;
		}

		private static readonly Rect ZeroRect = new Rect(0, 0, 0, 0);
		public override IMeshData BuildTool(Block block, byte metaData = 0)
		{
			var mesh = MeshDataFactory.Create();

			for (var i = 0; i < Faces.Length; i++)
			{
				var face = Faces[i];
				// A face whose UV rect is all zeros is left out of the mesh.
				if (block.GetFace(face, CardinalDirections.None, metaData).Equals(ZeroRect))
				{
					continue;
				}
				// An empty dictionary turns off height correction, and the default direction
				// selects the block's own atlas and North UVs.
				BuildFace(face, block, Vector3.zero, mesh, new Dictionary<Vector2i, float>(), metaData);
				BuildSimpleFaceLight(face, mesh);
			}

			mesh.Translate(block.BaseBuildToolOffset);

			return mesh;
		}

		private void BuildFace(
			CubeFace face,
			Block block,
			Vector3 localPos,
			IMeshData mesh,
			Dictionary<Vector2i, float> heightCorrection,
			byte metaData = 0,
			Vector3i flowingDirection = default(Vector3i))
		{
			var atlas = block.IsWater ? AtlasResources.WaterAtlas : AtlasResources.LavaAtlas;
			// A diagonal flow, with both X and Z set, uses the 45 atlases; no flow uses the
			// block's own atlas; a straight flow keeps the water or lava atlas.
			if (flowingDirection.X != 0 && flowingDirection.Z != 0)
			{
				atlas = block.IsWater ? AtlasResources.Water45Atlas : AtlasResources.Lava45Atlas;
			}
			else if (flowingDirection == Vector3i.Zero)
			{
				atlas = AtlasResources.GetAtlas(block);
			}

			var indices = mesh.GetIndices(atlas);
			var uv = block.GetFace(
				face,
				flowingDirection == Vector3i.Zero ? CardinalDirections.North : CardinalDirections.None,
				metaData);

			// Per flow direction, the top face turns 90 for Back and LeftBack, 180 for Left and
			// LeftForward, and 270 for Forward and RightForward, while the diagonals also tilt
			// some side faces. RightBack is set only by the next lines because no branch below
			// matches it; any other direction leaves every angle at 0.
			var globalRot = (Vector2i) flowingDirection;
			var xAngle = globalRot == Vector2i.RightBack && face == CubeFace.Left ? 180 : 0;
			var yAngle = 0;
			var zAngle = (globalRot == Vector2i.RightBack && (face == CubeFace.Front || face == CubeFace.Back)) ? 90 : 0;

			if (globalRot == Vector2i.Back || globalRot == Vector2i.LeftBack)
			{
				xAngle = globalRot == Vector2i.LeftBack && (face == CubeFace.Left || face == CubeFace.Right) ? 90 : 0;
				yAngle = face == CubeFace.Top ? 90 : 0;
				zAngle = globalRot == Vector2i.LeftBack && face == CubeFace.Front ? 180 : 0;
			}
			else if (globalRot == Vector2i.Left || globalRot == Vector2i.LeftForward)
			{
				xAngle = globalRot == Vector2i.LeftForward && face == CubeFace.Right ? 180 : 0;
				yAngle = face == CubeFace.Top ? 180 : 0;
				zAngle = globalRot == Vector2i.LeftForward && (face == CubeFace.Front || face == CubeFace.Back) ? -90 : 0;
			}
			else if (globalRot == Vector2i.Forward || globalRot == Vector2i.RightForward)
			{
				xAngle = globalRot == Vector2i.RightForward && (face == CubeFace.Left || face == CubeFace.Right) ? -90 : 0;
				yAngle = face == CubeFace.Top ? 270 : 0;
				zAngle = globalRot == Vector2i.RightForward && face == CubeFace.Back ? 180 : 0;
			}

			// The index base is the vertex count before this quad's vertices are appended below.
			BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
			var vertices = new Vector3[4];
			for (var i = 0; i < vertices.Length; i++)
			{
				var srcVertices = Vertices[(int)face][i];
				vertices[i] = Quaternion.Euler(xAngle, yAngle, zAngle) * srcVertices;
				// Only vertices above the center after rotation are lowered, by the entry for
				// their corner's x and z signs: (0.5, 0.5, -0.5) reads key (1, -1). An empty map
				// leaves the quad unchanged, and a missing key throws.
				if (heightCorrection.Count != 0 && vertices[i].y > 0f)
				{
					vertices[i] -= new Vector3(0, heightCorrection[new Vector2i((int)MathU.Sign(vertices[i].x), (int)MathU.Sign(vertices[i].z))], 0);
				}
			}

			BuildUtils.AddVertices(mesh.Vertices, vertices, localPos + _correction);
			BuildUtils.AddFaceUV(uv, mesh.Uv);
		}
	}
}
