/*
 * Window button roles: Positive 0, Negative 1 and Neutral 2.
 */
namespace Planet.Enums.View {
    public enum WindowButtonType {
        Positive,
        Negative,
        Neutral
    }
}
