using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using Planet.Model.Map;
using Planet.Model.Map.Block;

namespace Planet.Service.Tutorial
{
public partial class TutorialChunksData  {
	/// <summary>
	/// Public parameterless constructor leaves every member at its default value.
	/// </summary>
	public TutorialChunksData() {
	}

	/// <summary>
	/// Blocks below this height are ground, so its top is y 50; the player joins the tutorial at y 51
	/// and the tutorial builds its log wall and ramp at y 51, on that top.
	/// </summary>
	private const int GroundHeight = 51;

	/// <summary>
	/// The spawn-ring chunks, and the centre chunks that LocalServer streams in place of its
	/// unreadable _chunkData, are all the same flat ground, packed as pChunkDataEvent.packed_tdls:
	/// GZip of three planes of Chunk.BLOCKS_COUNT bytes (block ids, block data, light with sky
	/// light in the low nibble), each ordered x, then z, then y (index x * 16 * SIZE_Y + z * SIZE_Y + y).
	/// </summary>
	internal static readonly byte[] FlatChunk = CreateFlatChunk();

	public static readonly byte[] chunk02 = FlatChunk, chunk03 = FlatChunk, chunk0_2 = FlatChunk, chunk0_3 = FlatChunk,
		chunk12 = FlatChunk, chunk13 = FlatChunk, chunk1_2 = FlatChunk, chunk1_3 = FlatChunk,
		chunk20 = FlatChunk, chunk21 = FlatChunk, chunk22 = FlatChunk, chunk23 = FlatChunk,
		chunk2_1 = FlatChunk, chunk2_2 = FlatChunk, chunk2_3 = FlatChunk,
		chunk30 = FlatChunk, chunk31 = FlatChunk, chunk32 = FlatChunk, chunk33 = FlatChunk,
		chunk3_1 = FlatChunk, chunk3_2 = FlatChunk, chunk3_3 = FlatChunk,
		chunk_12 = FlatChunk, chunk_13 = FlatChunk, chunk_1_2 = FlatChunk, chunk_1_3 = FlatChunk,
		chunk_20 = FlatChunk, chunk_21 = FlatChunk, chunk_22 = FlatChunk, chunk_23 = FlatChunk,
		chunk_2_1 = FlatChunk, chunk_2_2 = FlatChunk, chunk_2_3 = FlatChunk,
		chunk_30 = FlatChunk, chunk_31 = FlatChunk, chunk_32 = FlatChunk, chunk_33 = FlatChunk,
		chunk_3_1 = FlatChunk, chunk_3_2 = FlatChunk, chunk_3_3 = FlatChunk;

	/// <summary>
	/// Grass-topped dirt up to GroundHeight, air with full sky light above.
	/// </summary>
	private static byte[] CreateFlatChunk() {
		int count = Chunk.BLOCKS_COUNT;
		var planes = new byte[count * 3];
		for (int i = 0; i < count; i++) {
			bool ground = i % Chunk.SIZE_Y < GroundHeight;
			planes[i] = ground ? BlockFactory.DirtWithGrassId : BlockFactory.AirId;
			planes[i + count * 2] = (byte) (ground ? 0 : 15);
		}
		using (var output = new MemoryStream()) {
			using (var gzip = new GZipStream(output, CompressionMode.Compress)) {
				gzip.Write(planes, 0, planes.Length);
			}
			return output.ToArray();
		}
	}
}
}
