/*
 * Contract for producing a single mesh from no inputs, returned by BuildTool.
 */
namespace Planet.Model.Map.Block.Builder
{
    public interface IHandBuilder
    {
        IMeshData BuildTool();
    }
}
