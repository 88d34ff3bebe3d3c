/*
 * Declares the directional block builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IDirectionalBlockBuilder : IBlockBuilder
    {
    }
}
