/*
 * Chat states of the top button: ShowChat is 0 and HideChat is 1.
 */
namespace Planet.Enums.View {
    public enum TopButtonChatStatus {
        ShowChat, 
        HideChat
    }
}
