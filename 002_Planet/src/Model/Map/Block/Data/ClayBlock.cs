/*
 * Declares a block type with the clay material and no behaviour of its own.
 */
using System;
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class ClayBlock : Block
    {
        public ClayBlock(byte id): base (id, BlockMaterial.Clay)
        {

        }
    }
}
