/*
 * Declares the fence gate builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IFenceGateBuilder : IBlockBuilder
    {
    }
}
