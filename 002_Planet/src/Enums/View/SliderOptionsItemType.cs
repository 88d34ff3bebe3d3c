/*
 * Three slider options, from ViewDistance 0 to AutoHideMyChunks 2.
 */
namespace Planet.Enums.View {
    public enum SliderOptionsItemType{
        ViewDistance,
        DarkAreaBrightness,
        AutoHideMyChunks
    }
}
