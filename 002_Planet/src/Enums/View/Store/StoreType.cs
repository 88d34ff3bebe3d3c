/*
 * Store kinds: Exchange 0 and Purchase 1, with None last at 2, so the default value is Exchange.
 */
namespace Planet.Enums.View.Store {
    public enum StoreType {
        Exchange,
        Purchase,
        None
    }
}
