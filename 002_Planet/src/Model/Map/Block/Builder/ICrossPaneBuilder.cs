/*
 * Declares the cross pane builder type, which adds nothing to IBlockBuilder.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface ICrossPaneBuilder : IBlockBuilder
    {
    }
}
