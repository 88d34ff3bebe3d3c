/*
 * Declares the fence builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IFenceBuilder : IBlockBuilder
    {
    }
}
