/*
 * Declares the stairs builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IStairsBuilder : IBlockBuilder
    {
    }
}
