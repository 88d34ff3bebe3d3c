/*
 * Highlights a chunk at a Vector2i position, reports whether it is shown, and can be destroyed.
 */
using Planet.Tools.Map;

namespace Planet.View.Game.RentChunkHighlighter
{
    public interface IRentChunkHighlighter
    {
        void Show( Vector2i position );

        void Hide();

        void Destroy();

        bool IsDisplayed { get; }
    }
}
