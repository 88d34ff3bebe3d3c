/*
 * Five options groups stored as a byte, from Profile 0 to TexturePack 4.
 */
namespace Planet.Enums.View {
    public enum OptionsGroupType : byte {
        Profile,
        GraphicsAndSound,
        Controls,
        RentChunk,
        TexturePack
    }
}
