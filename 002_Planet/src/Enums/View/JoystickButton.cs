/*
 * Internal enum, usable only inside this assembly, with Center 0 through Right 4.
 */
namespace Planet.Enums.View {
    enum JoystickButton {
        Center,
        Forward,
        Backward,
        Left,
        Right
    }
}
