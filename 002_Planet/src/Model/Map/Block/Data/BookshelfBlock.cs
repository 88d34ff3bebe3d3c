/*
 * Declares a block type that adds nothing to Block beyond fixing its material to wood.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public class BookshelfBlock : Block
    {
        public BookshelfBlock(byte id) : base(id, BlockMaterial.Wood)
        {

        }
    }
}
