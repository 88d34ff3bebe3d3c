/*
 * Game mode buttons: Survival is 0 and Creative is 1.
 */
namespace Planet.Enums.View {
    public enum GameModeButtonType {
        Survival,
        Creative
    }
}
