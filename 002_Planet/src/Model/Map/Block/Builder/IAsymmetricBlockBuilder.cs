/*
 * Declares the asymmetric block builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IAsymmetricBlockBuilder : IBlockBuilder
    {
    }
}
