/*
 * Chat buttons: Show 0, Hide 1 and Clear 2.
 */
namespace Planet.Enums.View {
    public enum ChatButtonType {
        Show,
        Hide,
        Clear
    }
}
