/*
 * Seventeen clickable options numbered 0 to 16 by position, from UserName at 0 to
 * EnableAutoHighlightMyChunks at 16; inserting a member renumbers every later one.
 */
namespace Planet.Enums.View {
    public enum ClickableOptionsItemType {
        UserName,
        Skin,
        EnableSound,
        DisableNight,
        EnableClouds,
        HighlightRentedChunks,
        InvertYAxis,
        EnableAutoJump,
        SplitControls,
        HorizontalMovementMode,
        HideMovePad,
        TutorialEnable,
        DefaultTexture,
        Pack1Texture,
        EnableNotifications,
        ShowClosestAvailableChunkAlert,
        EnableAutoHighlightMyChunks
    }
}
