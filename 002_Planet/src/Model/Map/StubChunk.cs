/*
 * Placeholder chunk that starts at Vector2i.Zero, always reports IsStub, and can be moved later
 * through SetPosition.
 */
using Planet.Tools.Map;

namespace Planet.Model.Map
{
    public class StubChunk : Chunk
    {
        public StubChunk() : base(Vector2i.Zero)
        {
        }

        public override bool IsStub
        {
            get
            {
                return true;
            }
        }

        public void SetPosition(Vector2i position)
        {
            Position = position;
        }
    }
}
