/*
 * Placeholder chunklet fixed at Vector3i.Zero that always reports itself as both a stub and solid.
 */
using Planet.Tools.Map;

namespace Planet.Model.Map
{
    public class StubChunklet : Chunklet
    {
        public StubChunklet() : base(Vector3i.Zero)
        {
        }

        public override bool IsSolid
        {
            get
            {
                return true;
            }
        }

        public override bool IsStub
        {
            get
            {
                return true;
            }
        }
    }
}
