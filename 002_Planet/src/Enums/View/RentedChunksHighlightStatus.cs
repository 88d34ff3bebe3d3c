/*
 * Two highlight states: HighlightHide is 0 and HighlightShow is 1.
 */
namespace Planet.Enums.View {
    public enum RentedChunksHighlightStatus {
        HighlightHide,
        HighlightShow
    }
}
