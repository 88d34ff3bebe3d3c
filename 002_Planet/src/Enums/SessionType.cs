/*
 * Session kinds: None 0, Guest 1 and Facebook 2.
 */
namespace Planet.Enums {
    public enum SessionType {
        None, 
        Guest, 
        Facebook
    }
}
