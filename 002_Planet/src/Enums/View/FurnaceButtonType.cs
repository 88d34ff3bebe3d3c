/*
 * Furnace slot buttons stored as a byte: Source 0, Fuel 1 and Result 2.
 */
namespace Planet.Enums.View {
    public enum FurnaceButtonType : byte {
        Source,
        Fuel,
        Result
    }
}
