/*
 * Declares the flowing block builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IFlowingBuilder : IBlockBuilder
    {
    }
}
