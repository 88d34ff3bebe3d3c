/*
 * Cursor cube that hides, or shows with a break flag and a break time.
 */
using Uniject;

namespace Planet.View.Game
{
    public interface ICubeCursor : ITestableComponent
    {
        void Hide();
        void Show( bool @break, float breakTime );
    }
}
