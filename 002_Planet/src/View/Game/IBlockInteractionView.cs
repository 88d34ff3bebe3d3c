/*
 * Highlights a block position, with a break time of 1 and no break shown when those arguments are
 * left out.
 */
using Planet.Tools.Map;

namespace Planet.View.Game
{
    public interface IBlockInteractionView
    {
        void HighlightBlock( Vector3i position, float breakTime = 1, bool showBreak = false );
        void HideBlockHighlighting();
    }
}
