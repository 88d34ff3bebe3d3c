// Stand-in for the game's server: a generated flat world, its changed blocks, doors, rented chunks, the players on it, and the chunk encoder the client decodes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json.Serialization;
using protocol;

namespace GameServer
{
    /// <summary>
    /// One map (creative or survival). Chunks are 16 x Height x 16 columns of flat ground; blocks put
    /// by players are kept per chunk and laid over the ground when a chunk is sent. The chunks
    /// within SpawnRadius of 0,0 are the spawn area; on a rentable map the others can be rented.
    /// Its fields are kept in the state file (Program.Save).
    /// </summary>
    public class World
    {
        public const int Height = 256; // sent as chunk_height; the client assumes 16 chunklets of 16
        public const int Blocks = 16 * Height * 16;
        public const int GroundHeight = 50; // blocks below this y are ground
        // Block ids as the client's block table numbers them.
        private const byte Air = 0, Stone = 1, Grass = 2, Dirt = 3, Bedrock = 7, IronOre = 15;
        // Doors (two halves, 0x08 marks the upper one), trapdoors and fence gates: using one flips
        // its open bit 0x04 (DoorBlock, TrapDoorBlock and FenceGateBlock.OnBlockActivated).
        private static readonly byte[] Doors = { 64, 71, 193, 194, 195 };
        private static readonly byte[] Usable = { 96, 167, 107, 183, 184, 185 };
        public const int SpawnRadius = 1;
        // Changes in a chunk that is neither spawn nor rented are dropped this many rent days after the last one.
        public const int ChangesDays = 3;

        public string Name;
        public bool Rentable;
        public Dictionary<long, Session> Sessions = new Dictionary<long, Session>();
        public Dictionary<long, Player> Players = new Dictionary<long, Player>();
        // Per chunk (Key): stream index (x * 16 * Height + z * Height + y) -> block id and data.
        public Dictionary<long, ChunkChanges> Changes = new Dictionary<long, ChunkChanges>();
        public Dictionary<long, Rent> Rents = new Dictionary<long, Rent>();
        // The connections whose player is active on this map, by user id; not kept.
        [JsonIgnore] public readonly Dictionary<long, Connection> Present = new Dictionary<long, Connection>();
        // Survival: the stacks in chests and furnaces, by "chunkX,chunkZ,blockIndex".
        public Dictionary<string, pItemStack[]> Contents = new Dictionary<string, pItemStack[]>();
        // Survival: the furnaces' fuel and item burning, by the same key.
        public Dictionary<string, pFurnace> Furnaces = new Dictionary<string, pFurnace>();

        public World()
        {
        }

        public World(string name, bool rentable)
        {
            Name = name;
            Rentable = rentable;
        }

        public static long Key(int chunkX, int chunkZ)
        {
            return ((long)chunkX << 32) | (uint)chunkZ;
        }

        public static (int X, int Z) Position(long key)
        {
            return ((int)(key >> 32), (int)key);
        }

        public static bool IsSpawn(int chunkX, int chunkZ)
        {
            return Math.Abs(chunkX) <= SpawnRadius && Math.Abs(chunkZ) <= SpawnRadius;
        }

        /// <summary>The rent of a chunk, expired or not, or null.</summary>
        public Rent RentOf(int chunkX, int chunkZ)
        {
            return Rents.TryGetValue(Key(chunkX, chunkZ), out var rent) ? rent : null;
        }

        /// <summary>Who rents the chunk now (time left), else 0.</summary>
        public long Renter(int chunkX, int chunkZ)
        {
            var rent = RentOf(chunkX, chunkZ);
            return rent != null && rent.TimeLeft > 0 ? rent.Renter : 0;
        }

        public (byte Id, byte Data) GetBlock(int chunkX, int chunkZ, int blockIndex)
        {
            if (Changes.TryGetValue(Key(chunkX, chunkZ), out var changes) && changes.Blocks.TryGetValue(blockIndex, out var block))
                return block;
            return (GroundBlock(blockIndex % Height), 0);
        }

        public static byte GroundBlock(int y)
        {
            if (y == 0) return Bedrock;
            if (y == GroundHeight - 6) return IronOre; // a layer of iron ore just under the stone's top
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
            if (!Changes.TryGetValue(Key(chunkX, chunkZ), out var changes))
                Changes[Key(chunkX, chunkZ)] = changes = new ChunkChanges();
            changes.Blocks[blockIndex] = (id, data);
            changes.ChangedAt = Program.Now;
        }

        /// <summary>
        /// The blocks a put makes: the block, and for a door's lower half also its upper half
        /// (the client sends only the lower one, ItemDoor.Use). Each is (index, id, data).
        /// </summary>
        public List<(int Index, byte Id, byte Data)> Put(int chunkX, int chunkZ, int blockIndex, byte id, byte data)
        {
            var put = new List<(int Index, byte Id, byte Data)> { (blockIndex, id, data) };
            if (Doors.Contains(id) && (data & 0x08) == 0 && blockIndex % Height < Height - 1)
                put.Add((blockIndex + 1, id, (byte)(data | 0x08)));
            foreach (var block in put)
                PutBlock(chunkX, chunkZ, block.Index, block.Id, block.Data);
            return put;
        }

        /// <summary>
        /// Uses the block there: a door opens or closes (both halves), a trapdoor or fence gate
        /// too. Returns the blocks changed, or null when nothing there can be used.
        /// </summary>
        public List<(int Index, byte Id, byte Data)> Use(int chunkX, int chunkZ, int blockIndex)
        {
            if (blockIndex < 0 || blockIndex >= Blocks) return null;
            var block = GetBlock(chunkX, chunkZ, blockIndex);
            var used = new List<(int Index, byte Id, byte Data)>();
            if (Usable.Contains(block.Id))
                used.Add((blockIndex, block.Id, (byte)(block.Data ^ 0x04)));
            else if (Doors.Contains(block.Id))
            {
                var lower = (block.Data & 0x08) == 0 ? blockIndex : blockIndex - 1;
                var open = (GetBlock(chunkX, chunkZ, lower).Data & 0x04) == 0;
                foreach (var index in new[] { lower, lower + 1 })
                {
                    var half = GetBlock(chunkX, chunkZ, index);
                    if (Doors.Contains(half.Id))
                        used.Add((index, half.Id, (byte)(open ? half.Data | 0x04 : half.Data & ~0x04)));
                }
            }
            else
                return null;
            foreach (var change in used)
                PutBlock(chunkX, chunkZ, change.Index, change.Id, change.Data);
            return used;
        }

        /// <summary>
        /// Survival's portal: two portal blocks (90) on the ground of the spawn chunk 0,0, four
        /// blocks east of where a player appears (x 12, z 8); their metadata, 3, is the way they
        /// lead, east (the client's PortalActivationService).
        /// </summary>
        public void PutPortal()
        {
            for (var y = GroundHeight; y < GroundHeight + 2; y++)
                PutBlock(0, 0, 12 * 16 * Height + 8 * Height + y, 90, 3);
        }

        /// <summary>
        /// The y just above the highest non-air block of a column: where a player stands.
        /// </summary>
        public float SurfaceY(int chunkX, int chunkZ, int x, int z)
        {
            var column = x * 16 * Height + z * Height;
            var y = Height - 1;
            while (y > 0 && GetBlock(chunkX, chunkZ, column + y).Id == Air) y--;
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

        /// <summary>
        /// A chunk's blocks and rent fields; with blocks false only the rent fields (the client
        /// then updates the chunk's metadata alone, ChunkContentProvider).
        /// </summary>
        public pChunkDataEvent ChunkData(int chunkX, int chunkZ, bool blocks = true)
        {
            var rent = RentOf(chunkX, chunkZ);
            var spawn = IsSpawn(chunkX, chunkZ);
            Changes.TryGetValue(Key(chunkX, chunkZ), out var changes);
            long ttl = 0;
            if (changes != null && !spawn && Renter(chunkX, chunkZ) == 0)
            {
                ttl = changes.ChangedAt + ChangesDays * Program.DayMillis - Program.Now;
                if (ttl <= 0)
                {
                    Changes.Remove(Key(chunkX, chunkZ));
                    changes = null;
                    ttl = 0;
                }
            }
            var data = new pChunkDataEvent
            {
                chunk_position = new pChunkPosition { x = chunkX, z = chunkZ },
                is_spawn = spawn,
                is_rentable = Rentable && !spawn,
                renter_id = rent?.Renter ?? 0,
                rent_time_left = rent?.TimeLeft ?? 0,
                changes_ttl = ttl
            };
            if (blocks)
                data.packed_tdls = changes != null ? Compress(Planes(changes.Blocks)) : FlatChunk;
            return data;
        }
    }

    /// <summary>The blocks players changed in one chunk, and when last (Program.Now).</summary>
    public class ChunkChanges
    {
        public Dictionary<int, (byte Id, byte Data)> Blocks = new Dictionary<int, (byte, byte)>();
        public long ChangedAt;
    }

    /// <summary>A rented chunk: its renter, when the rent ends (Program.Now) and its title.</summary>
    public class Rent
    {
        public long Renter;
        public long Until;
        public string Title;

        [JsonIgnore] public long TimeLeft => Math.Max(0, Until - Program.Now);
    }

    /// <summary>A logged-in user's state on one map, kept across reconnects until logout.</summary>
    public class Session
    {
        public long Secret;
        public bool OnMap;
        public HashSet<(int X, int Z)> Subscribed = new HashSet<(int, int)>();
    }

    /// <summary>A user's last position, hotbar and item in hand on one map; on survival also health, inventory and the open block entity.</summary>
    public class Player
    {
        public pMapPosition Position;
        public List<int> Hotbar = new List<int>();
        public int HandItem;
        public int Health = Connection.MaxHealth, HandSlot;
        public pItemStack[] Inventory = Connection.StarterInventory();
        [JsonIgnore] public (int X, int Z, int Index)? Opened;
    }
}
