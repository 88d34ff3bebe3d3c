/*
 * Four chunk rent states numbered 0 to 3, so SpawnZone is 3.
 */
namespace Planet.Enums.View {
    public enum ChunkRentStatus {
        AvailableForRent,
        RentedByCurrentPlayer,
        RentedByOtherPlayer,
        SpawnZone   //spawn chunk
    }
}
