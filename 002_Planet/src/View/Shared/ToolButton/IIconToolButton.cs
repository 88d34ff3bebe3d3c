/*
 * Tool button with an icon that can be shown, hidden and given a sprite by name.
 */
namespace Planet.View.Shared.ToolButton
{
    public interface IIconToolButton : IToolButton
    {
        void ShowIcon();
        void HideIcon();
        void SetIconSprite(string sprite);
    }
}
