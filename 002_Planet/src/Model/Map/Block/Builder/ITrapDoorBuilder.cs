/*
 * Declares the trap door builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface ITrapDoorBuilder : IBlockBuilder
    {
    }
}
