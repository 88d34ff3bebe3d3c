/*
 * Exchange kinds numbered explicitly from 1 to 5, so zero, the default value, names no member.
 */
namespace Planet.Enums.Store {
    public enum ClientExchangeType {
        RemoveAds = 1,
        SkinPack = 2,
        Skin = 3,
        TeleportScroll = 4,
        RentChunk = 5,
    }
}
