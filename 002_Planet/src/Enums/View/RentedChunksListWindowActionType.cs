/*
 * Eight actions of the rented chunks list window, numbered 0 to 7 in declared order.
 */
namespace Planet.Enums.View {
    public enum RentedChunksListWindowActionType {
        Close,
        RenewChunkRent,
        RentAllClicked,
        SetChunkTitle,
        TeleportToChunk,
        RemoveChunkRent,
        RentChunkClicked,
        GoToStore
    }
}
