/*
 * Waiting states: None 0, Connecting 1, Teleporting 2 and Respawning 3.
 */
namespace Planet.Enums {
    public enum WaitingType {
        None,
        Connecting,
        Teleporting,
        Respawning
    }
}
