/*
 * Five top buttons numbered 0 to 4, so TeleportToPlayer is 4.
 */
namespace Planet.Enums.View {
    public enum TopButtonsButtonType {
        Menu,
        Chat,
        ToggleChat,
        Store,
        TeleportToPlayer
    }
}
