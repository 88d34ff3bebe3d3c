/*
 * Iron-material block with no overrides, using the base Block behaviour throughout.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class OreStorageBlock : Block {

        public OreStorageBlock(byte id)
            : base(id, BlockMaterial.Iron) {
        }
    }
}
