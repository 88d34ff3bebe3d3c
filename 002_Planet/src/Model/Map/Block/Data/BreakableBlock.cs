/*
 * Declares a plain block type that takes its id and material from the caller.
 */
using System;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class BreakableBlock : Block
    {
        public BreakableBlock(byte id, BlockMaterial material) : base(id, material)
        {

        }
    }
}
