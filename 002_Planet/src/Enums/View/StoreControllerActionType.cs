/*
 * Store controller actions: Close is 0 and ShowRentChunk is 1.
 */
namespace Planet.Enums.View {
    public enum StoreControllerActionType {
        Close,
        ShowRentChunk,
    }
}
