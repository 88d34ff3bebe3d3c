/*
 * Lookup contract for blocks by numeric id or by name, plus a count, an id presence check and the
 * atlas resources.
 */
using Planet.Model.Atlas;

namespace Planet.Model.Map.Block
{
    public interface IBlockSet
    {
        Block this[int id] { get; }
        Block this[string name] { get; }
        int BlocksCount { get; }
        bool IsPresent(int id);

        IAtlasResources AtlasResources { get; }
    }
}
