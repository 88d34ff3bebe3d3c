/*
 * System message kinds: Message 0, Warning 1 and Error 2.
 */
namespace Planet.Enums {
    public enum SystemMessagesType {
        Message,
        Warning,
        Error,
    }
}
