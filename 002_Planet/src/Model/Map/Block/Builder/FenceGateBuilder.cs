/*
 * Builds the mesh for a fence gate from two mirrored halves, each made of an end post, an inner
 * upright and two rails. Bits 0 and 1 of the block data pick one of two orientations and bit 2
 * opens the gate. Every quad is turned about the cell's origin corner by the half's mirror turn,
 * then the orientation turn, then the opening turn, and is shifted by a per-half bias plus an
 * opening offset. Post and upright quads follow the visible-face mask and rails do not; light is
 * appended whether or not onlyLight skips the geometry.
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
	public class FenceGateBuilder : BlockBuilder, IFenceGateBuilder
	{
		/// <summary>
		/// End post quads: x 0 to 0.125, y 0.3125 to 1, z 0.4375 to 0.5625. Row f pairs with
		/// Faces[f] and with bit f of the mask.
		/// </summary>
		private readonly Vector3[][] _vertices =
		{
			new[] {
				new Vector3(0, 0.3125f, 0.5625f),
				new Vector3(0, 1, 0.5625f),
				new Vector3(0.125f, 1, 0.5625f),
				new Vector3(0.125f, 0.3125f, 0.5625f)
			},
			new[] {
				new Vector3(0.125f, 0.3125f, 0.4375f),
				new Vector3(0.125f, 1, 0.4375f),
				new Vector3(0, 1, 0.4375f),
				new Vector3(0, 0.3125f, 0.4375f)
			},
			new[] {
				new Vector3(0.125f, 0.3125f, 0.5625f),
				new Vector3(0.125f, 1, 0.5625f),
				new Vector3(0.125f, 1, 0.4375f),
				new Vector3(0.125f, 0.3125f, 0.4375f)
			},
			new[] {
				new Vector3(0, 0.3125f, 0.4375f),
				new Vector3(0, 1, 0.4375f),
				new Vector3(0, 1, 0.5625f),
				new Vector3(0, 0.3125f, 0.5625f)
			},
			new[] {
				new Vector3(0, 1, 0.4375f),
				new Vector3(0.125f, 1, 0.4375f),
				new Vector3(0.125f, 1, 0.5625f),
				new Vector3(0, 1, 0.5625f)
			},
			new[] {
				new Vector3(0, 0.3125f, 0.4375f),
				new Vector3(0, 0.3125f, 0.5625f),
				new Vector3(0.125f, 0.3125f, 0.5625f),
				new Vector3(0.125f, 0.3125f, 0.4375f)
			}
		};

		/// <summary>
		/// Upper rail quads between the post at x 0.125 and the inner upright at x 0.375, spanning
		/// y 0.75 to 0.9375.
		/// </summary>
		private readonly Vector3[][] _sideVertices =
		{
			new[] {
				new Vector3(0.125f, 0.9375f, 0.5625f),
				new Vector3(0.375f, 0.9375f, 0.5625f),
				new Vector3(0.375f, 0.75f, 0.5625f),
				new Vector3(0.125f, 0.75f, 0.5625f)
			},
			new[] {
				new Vector3(0.125f, 0.75f, 0.4375f),
				new Vector3(0.375f, 0.75f, 0.4375f),
				new Vector3(0.375f, 0.9375f, 0.4375f),
				new Vector3(0.125f, 0.9375f, 0.4375f)
			},
			new[] {
				new Vector3(0.125f, 0.9375f, 0.4375f),
				new Vector3(0.375f, 0.9375f, 0.4375f),
				new Vector3(0.375f, 0.9375f, 0.5625f),
				new Vector3(0.125f, 0.9375f, 0.5625f)
			},
			new[] {
				new Vector3(0.125f, 0.75f, 0.5625f),
				new Vector3(0.375f, 0.75f, 0.5625f),
				new Vector3(0.375f, 0.75f, 0.4375f),
				new Vector3(0.125f, 0.75f, 0.4375f)
			}
		};

		private const float SizePixel = 1f / 16;

		public FenceGateBuilder(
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
			var gateBlock = (FenceGateBlock)block;

			var faces = gateBlock.GetVisibleFaces(blockData, worldPos, map);

			if (faces == 0)
			{
				return false;
			}

			if (faces == 128)
			{
				return true;
			}

			var rotateAngle = -90;
			// For example, Data 6 gives meta 2 and open true, so the gate keeps angle 0 and swings
			// open.
			var meta = blockData.Data & 3;
			var open = (blockData.Data & 4) == 4;

			// Meta 0 and 2 set angle 0; meta 1 and 3 keep -90, which turns the gate to run along
			// z. The post center (0.0625, 0.5) becomes (-0.5, 0.0625), and half 0's bias of (1, 0,
			// 0) brings it to (0.5, 0.0625).
			switch (meta)
			{
				case 0:
				case 2:
					rotateAngle = 0;
					break;
			}

			for (var n = 0; n < 2; n++)
			{
				// Half 1 is turned 180 degrees about the origin corner, and a bias of (1, 0, 1)
				// brings it back: at angle 0 its post, x 0 to 0.125, ends up at x 0.875 to 1. At
				// -90 the biases become (1, 0, 0) and (0, 0, 1).
				var bias = new Vector3(n, 0, n);
				if (rotateAngle == -90)
				{
					bias += new Vector3(1 - (n * 2), 0, 0);
				}

				var openDirAngle = Quaternion.Euler(0, 0, 0);
				var openAngle = new Vector3(0, 0, 0);
				if (open)
				{
					// When open, half 0 swings by -90 and half 1 by +90. At angle 0, openAngle
					// then moves them by (0.5625, 0, 0.4375) and (0.4375, 0, -0.5625).
					openDirAngle = Quaternion.Euler(0, -90 + (180 * n), 0);
					openAngle = rotateAngle == 0
						? new Vector3(0.5625f - (n * (1f / 8)), 0, 0.4375f - n)
						: new Vector3(n - 0.5f + SizePixel, 0, 0.5625f - (n * (1f / 8)));
				}

				var dirAngle = Quaternion.Euler(0, n * 180, 0);
				var rotateAngleQuaternion = Quaternion.Euler(0, rotateAngle, 0);

				for (var h = 0; h < 2; h++)
				{
					// h = 1 lowers the rail by 6/16 = 0.375, to y 0.375 to 0.5625.
					var sizePixel = new Vector3(0f, h * SizePixel * 6f, 0f);

					for (var f = 0; f < _sideVertices.Length; f++)
					{
						// The rail faces lie inside the block, so, as the fence rails, they skip
						// the visible-face mask.
						var vertices = (Vector3[])_sideVertices[f].Clone();
						var face = Faces[f];

						if (!onlyLight)
						{
							for (var i = 0; i < _sideVertices[f].Length; i++)
							{
								vertices[i] = _sideVertices[f][i] - sizePixel;
								vertices[i] = dirAngle * vertices[i];
								vertices[i] = rotateAngleQuaternion * vertices[i];
								vertices[i] = openDirAngle * vertices[i];
							}

							var indices = mesh.GetIndices(AtlasResources.GetAtlas(gateBlock));
							var uv = gateBlock.GetSideFace();

							BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
							BuildUtils.AddVertices(mesh.Vertices, vertices, localPos + bias + openAngle);
							BuildUtils.AddFaceUV(uv, mesh.Uv);
						}

						var sideWorldPos = worldPos + gateBlock.GetAlphaCoords(face);
						BuildFaceLight(map, face, sideWorldPos, mesh, vertices.Length);
					}
				}

				// h = 0 draws the end post and h = 1 the inner upright, both limited by the
				// visible-face mask.
				for (var h = 0; h < 2; h++)
				{
					for (var f = 0; f < Faces.Length; f++)
					{
						if ((faces & (1 << f)) == 0)
							continue;

						var vertices = (Vector3[])Vertices[f].Clone();
						var face = Faces[f];

						if (!onlyLight)
						{
							for (var i = 0; i < Vertices[f].Length; i++)
							{
								// For h = 1 the quad moves 0.375 along x while top vertices drop
								// and bottom vertices rise by 1/16. That gives x 0.375 to 0.5 and
								// y 0.375 to 0.9375, from the lower rail's bottom to the upper
								// rail's top.
								var hasher = 1;
								if (MathU.Approximately(Vertices[f][i].y, 1f))
								{
									hasher = -1;
								}
								vertices[i] = Vertices[f][i] + new Vector3(h * SizePixel * 6f, h * SizePixel * hasher, 0f);
								vertices[i] = dirAngle * vertices[i];
								vertices[i] = rotateAngleQuaternion * vertices[i];
								vertices[i] = openDirAngle * vertices[i];
							}

							var indices = mesh.GetIndices(AtlasResources.GetAtlas(gateBlock));
							var uv = gateBlock.GetFace(face, CardinalDirections.North, 0);

							BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
							BuildUtils.AddVertices(mesh.Vertices, vertices, localPos + bias + openAngle);
							BuildUtils.AddFaceUV(uv, mesh.Uv);
						}

						var sideWorldPos = worldPos + gateBlock.GetAlphaCoords(face);
						BuildFaceLight(map, face, sideWorldPos, mesh, vertices.Length);
					}
				}
			}

			// Both halves are built, or only their light is added, before returning.
			return true;
		}
	}
}
