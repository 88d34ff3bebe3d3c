// Stand-in for the game's server: a generated flat world, its changed blocks, and the chunk encoder the client decodes.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.Json.Serialization;
using protocol;

namespace GameServer
{
    /// <summary>
    /// One map (creative or survival). Chunks are 16 x Height x 16 columns of flat ground; blocks put
    /// by players are kept per chunk and laid over the ground when a chunk is sent.
    /// </summary>
    public class World
    {
        public const int Height = 256; // sent as chunk_height; the client assumes 16 chunklets of 16
        public const int Blocks = 16 * Height * 16;
        public const int GroundHeight = 50; // blocks below this y are ground
        // Block ids as the client's block table numbers them.
        private const byte Air = 0, Stone = 1, Grass = 2, Dirt = 3, Bedrock = 7;

        public readonly string Name;
        public readonly Dictionary<long, Session> Sessions = new Dictionary<long, Session>();
        public readonly Dictionary<long, Player> Players = new Dictionary<long, Player>();
        // Survival: the stacks in chests and furnaces, by "chunkX,chunkZ,blockIndex".
        public Dictionary<string, pItemStack[]> Contents = new Dictionary<string, pItemStack[]>();
        // Per chunk: stream index (x * 16 * Height + z * Height + y) -> block id and data.
        private readonly Dictionary<(int, int), Dictionary<int, (byte Id, byte Data)>> _changes = new Dictionary<(int, int), Dictionary<int, (byte, byte)>>();

        public World(string name)
        {
            Name = name;
        }

        public (byte Id, byte Data) GetBlock(int chunkX, int chunkZ, int blockIndex)
        {
            if (_changes.TryGetValue((chunkX, chunkZ), out var changes) && changes.TryGetValue(blockIndex, out var block))
                return block;
            return (GroundBlock(blockIndex % Height), 0);
        }

        public static byte GroundBlock(int y)
        {
            if (y == 0) return Bedrock;
            if (y < GroundHeight - 4) return Stone;
            if (y < GroundHeight - 1) return Dirt;
            return y == GroundHeight - 1 ? Grass : Air;
        }

        /// <summary>
        /// Records a block put in a chunk; blockIndex is the client's packed position (y, then z,
        /// then x), which is also the index in the chunk's planes.
        /// </summary>
        public void PutBlock(int chunkX, int chunkZ, int blockIndex, byte id, byte data)
        {
            if (blockIndex < 0 || blockIndex >= Blocks) return;
            if (!_changes.TryGetValue((chunkX, chunkZ), out var changes))
                _changes[(chunkX, chunkZ)] = changes = new Dictionary<int, (byte, byte)>();
            changes[blockIndex] = (id, data);
        }

        /// <summary>
        /// The y just above the highest non-air block of a column: where a player stands.
        /// </summary>
        public float SurfaceY(int chunkX, int chunkZ, int x, int z)
        {
            _changes.TryGetValue((chunkX, chunkZ), out var changes);
            var column = x * 16 * Height + z * Height;
            var y = Height - 1;
            while (y > 0 && (changes != null && changes.TryGetValue(column + y, out var change) ? change.Id : GroundBlock(y)) == Air) y--;
            return y + 1;
        }

        /// <summary>
        /// Three planes of Blocks bytes: block ids, block data, light (sky light in the low nibble,
        /// block light in the high one), each ordered x, then z, then y.
        /// </summary>
        private static byte[] Planes(Dictionary<int, (byte Id, byte Data)> changes)
        {
            var planes = new byte[Blocks * 3];
            for (var i = 0; i < Blocks; i++)
                planes[i] = GroundBlock(i % Height);
            if (changes != null)
                foreach (var change in changes)
                {
                    planes[change.Key] = change.Value.Id;
                    planes[change.Key + Blocks] = change.Value.Data;
                }
            // Full sky light down each column until the first non-air block, none below.
            for (var column = 0; column < Blocks; column += Height)
                for (var y = Height - 1; y >= 0 && planes[column + y] == Air; y--)
                    planes[column + y + Blocks * 2] = 15;
            return planes;
        }

        private static byte[] Compress(byte[] planes)
        {
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionLevel.Fastest))
                    gzip.Write(planes, 0, planes.Length);
                return output.ToArray();
            }
        }

        // The ground is the same in every chunk: a chunk nobody changed is sent this, compressed once.
        private static readonly byte[] FlatChunk = Compress(Planes(null));

        public pChunkDataEvent ChunkData(int chunkX, int chunkZ)
        {
            return new pChunkDataEvent
            {
                chunk_position = new pChunkPosition { x = chunkX, z = chunkZ },
                is_spawn = false,
                packed_tdls = _changes.TryGetValue((chunkX, chunkZ), out var changes) ? Compress(Planes(changes)) : FlatChunk
            };
        }
    }

    /// <summary>A logged-in user's state on one map, kept across reconnects until logout.</summary>
    public class Session
    {
        public long Secret;
        public bool OnMap;
        public readonly HashSet<(int X, int Z)> Subscribed = new HashSet<(int, int)>();
    }

    /// <summary>A user's last position and hotbar on one map; on survival also health, inventory and the open block entity.</summary>
    public class Player
    {
        public pMapPosition Position;
        public readonly List<int> Hotbar = new List<int>();
        public int Health = Connection.MaxHealth, HandSlot;
        public pItemStack[] Inventory = Connection.StarterInventory();
        [JsonIgnore] public (int X, int Z, int Index)? Opened;
        [JsonIgnore] public readonly List<pMessage> Pending = new List<pMessage>(); // events for this player from others' actions
    }
}
