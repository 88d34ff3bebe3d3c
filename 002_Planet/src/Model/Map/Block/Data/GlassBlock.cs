/*
 * Declares a breakable block that is marked translucent, with the material chosen by the caller.
 */
using System;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class GlassBlock : BreakableBlock
    {
        public GlassBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsTranslucent = true;
        }
    }
}
