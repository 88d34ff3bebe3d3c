/*
 * Declares a block type that takes both its id and its material from the caller and adds nothing
 * else.
 */
using System;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class ContainerBlock : Block
    {
        public ContainerBlock(byte id, BlockMaterial material)
            : base(id, material)
        {

        }
    }
}
