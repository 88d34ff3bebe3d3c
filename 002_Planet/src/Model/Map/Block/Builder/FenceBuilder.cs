/*
 * Builds the mesh for a fence block: a thin central post whose faces follow the block's
 * visible-face mask, and pairs of horizontal rails toward each neighbor the block accepts. Build
 * draws the post quads and then calls BuildSides, which turns one rail template around the block
 * center for each of four directions. Indices, vertices and UVs are written only when onlyLight is
 * false, but face light is appended in both modes, over the same faces in the same order.
 */
using System.Linq;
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
	public class FenceBuilder : BlockBuilder, IFenceBuilder
	{
		/// <summary>
		/// Post quads spanning 0.375 to 0.625 on x and z over the full height. Row i pairs with
		/// Faces[i] and with bit i of the visible-face mask, so the rows must keep the order of
		/// Faces.
		/// </summary>
		private readonly Vector3[][] _vertices =
		{
			new[] {
				new Vector3(0.375f, 0, 0.625f),
				new Vector3(0.375f, 1, 0.625f),
				new Vector3(0.625f, 1, 0.625f),
				new Vector3(0.625f, 0, 0.625f)
			},
			new[] {
				new Vector3(0.625f, 0, 0.375f),
				new Vector3(0.625f, 1, 0.375f),
				new Vector3(0.375f, 1, 0.375f),
				new Vector3(0.375f, 0, 0.375f)
			},
			new[] {
				new Vector3(0.625f, 0, 0.625f),
				new Vector3(0.625f, 1, 0.625f),
				new Vector3(0.625f, 1, 0.375f),
				new Vector3(0.625f, 0, 0.375f)
			},
			new[] {
				new Vector3(0.375f, 0, 0.375f),
				new Vector3(0.375f, 1, 0.375f),
				new Vector3(0.375f, 1, 0.625f),
				new Vector3(0.375f, 0, 0.625f)
			},
			new[] {
				new Vector3(0.375f, 1, 0.375f),
				new Vector3(0.625f, 1, 0.375f),
				new Vector3(0.625f, 1, 0.625f),
				new Vector3(0.375f, 1, 0.625f)
			},
			new[] {
				new Vector3(0.375f, 0, 0.375f),
				new Vector3(0.375f, 0, 0.625f),
				new Vector3(0.625f, 0, 0.625f),
				new Vector3(0.625f, 0, 0.375f)
			}
		};

		/// <summary>
		/// Rail quads centered on z = 0 and running from x 0.125 to 0.5. Turning them about the y
		/// axis and then adding (0.5, 0, 0.5) lays them from the post edge to the block edge: at
		/// angle 0 the vertex (0.5, 0.75, -0.0625) lands at (1, 0.75, 0.4375). Only four sides
		/// exist, so the rail ends get no quads.
		/// </summary>
		private readonly Vector3[][] _sideVertices =
		{
			new[] {
				new Vector3(0.125f, 0.75f, -0.0625f),
				new Vector3(0.5f, 0.75f, -0.0625f),
				new Vector3(0.5f, 0.9375f, -0.0625f),
				new Vector3(0.125f, 0.9375f, -0.0625f)
			},
			new[] {
				new Vector3(0.125f, 0.9375f, 0.0625f),
				new Vector3(0.5f, 0.9375f, 0.0625f),
				new Vector3(0.5f, 0.75f, 0.0625f),
				new Vector3(0.125f, 0.75f, 0.0625f)
			},
			new[] {
				new Vector3(0.125f, 0.9375f, -0.0625f),
				new Vector3(0.5f, 0.9375f, -0.0625f),
				new Vector3(0.5f, 0.9375f, 0.0625f),
				new Vector3(0.125f, 0.9375f, 0.0625f)
			},
			new[] {
				new Vector3(0.125f, 0.75f, 0.0625f),
				new Vector3(0.5f, 0.75f, 0.0625f),
				new Vector3(0.5f, 0.75f, -0.0625f),
				new Vector3(0.125f, 0.75f, -0.0625f)
			}
		};

		private const float ThicknessVerticalBlock = 0.25f;
		private const float ValueA = 0.125f;
		private const float ValueB = 0.375f;
		private const float ValueC = 0.625f;
		private const float ValueD = 0.5f;
		private const float ValueE = -0.0625f;
		private const float ValueF = 0.0625f;

		public FenceBuilder(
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
			var fenceBlock = (FenceBlock)block;
			var faces = fenceBlock.GetVisibleFaces(blockData, worldPos, map);

			// An empty mask returns false and adds nothing.
			if (faces == 0)
			{
				return false;
			}

			// A mask equal to 128 returns true without adding geometry, light or rails.
			if (faces == 128)
			{
				return true;
			}

			for (var i = 0; i < Faces.Length; i++)
            {
                if ((faces & (1 << i)) == 0)
                    continue;

                var face = Faces[i];

                if (!onlyLight)
                {
                    var indices = mesh.GetIndices(AtlasResources.GetAtlas(fenceBlock));
                    var uv = fenceBlock.GetFace(face, CardinalDirections.North, 0);

                    // The vertex count is read before AddVertices appends this quad, so the
                    // indices point at the four vertices added next; swapping the two calls would
                    // offset them.
                    BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
                    BuildUtils.AddVertices(mesh.Vertices, Vertices[i], localPos);
                    BuildUtils.AddFaceUV(uv, mesh.Uv);
                }

                var sideWorldPos = worldPos + fenceBlock.GetAlphaCoords(face);
			    BuildFaceLight(map, face, sideWorldPos, mesh, Vertices[i].Length);
			}

			// Rails ignore the visible-face mask; only the neighbor check in BuildSides decides
			// them.
			BuildSides(localPos, worldPos, map, mesh, fenceBlock, onlyLight);

			return true;
		}

		private void BuildSides(
			Vector3 localPos,
			Vector3i worldPos,
			IMap map,
			IMeshData mesh,
			FenceBlock block,
			bool onlyLight)
		{
			var correct = new Vector3(0.5f, 0, 0.5f);

			// Each angle is paired in the switch with a neighbor direction, and the same angle
			// turns the rail template.
			for (var angle = 0; angle < 360; angle += 90)
			{
				var neighborDir = Vector3i.Zero;
				switch (angle)
				{
					case 000:
						neighborDir = Vector3i.Right;
						break;
					case 090:
						neighborDir = Vector3i.Back;
						break;
					case 180:
						neighborDir = Vector3i.Left;
						break;
					case 270:
						neighborDir = Vector3i.Forward;
						break;
				}

				var neighborWorldPos = worldPos + neighborDir;
				// A neighbor that fails the check gets neither rail geometry nor rail light.
				if (!block.CheckNeighborBlock(map, neighborWorldPos))
				{
					continue;
				}

				var angleRotate = Quaternion.Euler(0, angle, 0);

				for (var j = 0; j < 2; j++)
				{
					// j = 0 keeps the upper rail at y 0.75 to 0.9375; j = 1 lowers it by 0.375, to
					// 0.375 to 0.5625.
					var sizePixel = new Vector3(0f, j * ValueB, 0f);

					for (var f = 0; f < _sideVertices.Length; f++)
					{
						// The clone leaves the shared template untouched and still gives the light
						// call a count of four when onlyLight skips the transform.
						var vertices = (Vector3[])_sideVertices[f].Clone();
						var face = Faces[f];

						if (!onlyLight)
						{
							for (var i = 0; i < _sideVertices[f].Length; i++)
							{
								vertices[i] = _sideVertices[f][i] - sizePixel;
								vertices[i] = angleRotate * vertices[i];
							}

							var indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
							var uv = block.GetSideFace();

							BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
							BuildUtils.AddVertices(mesh.Vertices, vertices, localPos + correct);
							BuildUtils.AddFaceUV(uv, mesh.Uv);
						}

						var sideWorldPos = worldPos + block.GetAlphaCoords(face);
						BuildFaceLight(map, face, sideWorldPos, mesh, vertices.Length);
					}
				}
			}
		}
	}
}
