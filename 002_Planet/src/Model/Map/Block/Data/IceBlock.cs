/*
 * Describes a breakable ice block that is marked transparent with a light opacity of 3, while its
 * texture is not flagged as transparent.
 */
using System;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class IceBlock : BreakableBlock
    {
        public IceBlock(byte id) : base(id, BlockMaterial.Ice)
        {
            LightOpacity = 3;
            IsTransparent = true;
            IsTransparentTexture = false;
        }
    }
}
