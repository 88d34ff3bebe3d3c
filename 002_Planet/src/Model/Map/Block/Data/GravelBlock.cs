/*
 * Gravel takes all its behaviour from SandBlock and passes only its id.
 */
namespace Planet.Model.Map.Block.Data
{
    public class GravelBlock : SandBlock
    {
        public GravelBlock(byte id) : base(id)
        {    }
    }
}
