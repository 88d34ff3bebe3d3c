/*
 * Rock-material block that keeps every other behaviour of Block.
 */
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class OreBlock : Block {

        public OreBlock(byte id)
            : base(id, BlockMaterial.Rock) {
        }
    }
}
