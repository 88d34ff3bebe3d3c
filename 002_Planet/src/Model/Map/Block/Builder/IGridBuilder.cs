/*
 * Declares the grid builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IGridBuilder : IBlockBuilder
    {
    }
}
