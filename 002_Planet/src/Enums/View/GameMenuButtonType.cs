/*
 * Bit flags, each a distinct power of two, so for example Back | Map gives 3.
 */
using System;


namespace Planet.Enums.View {
    [Flags]
    public enum GameMenuButtonType {
        Back = 1,
        Map = 2,
        PlayerList = 4,
        Options = 8,
        Quit = 16,
        Suicide = 32,
        RentChunk = 64,
        ChunkList = 128
    }
}
