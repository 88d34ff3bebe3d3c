/*
 * Factory contract that hands out IBlockBuilder instances, with one parameterless method per
 * builder variant; every variant is used through the same Build and BuildTool calls, so callers
 * differ only in which method they call.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IBlockBuilderFactory
    {
        IBlockBuilder CreateSimpleBlockBuilder();
        IBlockBuilder CreateDoorBlockBuilder();
        IBlockBuilder CreateLogBlockBuilder();
        IBlockBuilder CreateTrapBlockBuilder();
        IBlockBuilder CreateCrossBuilder();
        IBlockBuilder CreateTorchBuilder();
        IBlockBuilder CreateFlowingBuilder();
        IBlockBuilder CreateFenceBuilder();
        IBlockBuilder CreateFenceGateBuilder();
        IBlockBuilder CreateAsymmetricBuilder();
        IBlockBuilder CreateGridBuilder();
        IBlockBuilder CreateDirectionalBlockBuilder();
        IBlockBuilder CreateStairsBlockBuilder();
        IBlockBuilder CreateCrossPaneBuilder();
    }
}
