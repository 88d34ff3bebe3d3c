/*
 * Bit-flag task kinds stored in a ushort, one bit each from 1 to 512, so kinds combine with
 * bitwise or.
 */
using System;

namespace Planet.Enums.Thread {
    [Flags]
    public enum TaskType : ushort {
        Default = 1,
        ChunkData = 2,
        Connection = 4,
        BuildChunklet = 8,
        RebuildMap = 16,
        Dispose = 32,
        Critical = 64,
        Disconnect = 128,
        NetworkSend = 256,
        QuestList = 512,
        /// <summary>
        /// Equals 63; Critical, Disconnect, NetworkSend and QuestList fall outside it.
        /// </summary>
        All = (ushort)(Default | ChunkData | Connection | BuildChunklet | RebuildMap | Dispose),
        /// <summary>
        /// Equals 4 + 32 + 64 = 100.
        /// </summary>
        NotRemovableOnDisconnect = (ushort) (Connection | Dispose | Critical)
    }
}
