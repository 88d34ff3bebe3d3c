/*
 * Wood-material block that takes all of its behaviour from ContainerBlock.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class NoteBlock : ContainerBlock {

        public NoteBlock(byte id)
            : base(id, BlockMaterial.Wood) {
        }
    }
}
