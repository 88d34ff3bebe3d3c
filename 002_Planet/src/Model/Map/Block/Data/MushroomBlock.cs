/*
 * Mushroom plant whose box size and centering depend on its block id rather than on its metadata.
 */
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data {

    public class MushroomBlock : PlantBlock {

        public MushroomBlock(byte id)
            : base(id, BlockMaterial.Plants) {
        }

        private static readonly Vector3 RedMushroomSize = new Vector3(0.4f, 0.45f, 0.4f);
        private static readonly Vector3 RedMushroomHalfSize = RedMushroomSize / 2f;
        private static readonly Vector3 BrownMushroomSize = new Vector3(0.6f, 0.6f, 0.6f);
        private static readonly Vector3 BrownMushroomHalfSize = BrownMushroomSize / 2f;

        public override Vector3 GetSize(byte metaData) {
            // Id 40 uses the smaller RedMushroom size, and every other id uses the BrownMushroom
            // size.
            return Id == 40 ? RedMushroomSize : BrownMushroomSize;
        }

        public override Vector3 GetOffset(byte metaData) {
            // Centers the box on x and z: red gives 0.5 - 0.2 = 0.3 and brown gives 0.5 - 0.3 =
            // 0.2, while y stays 0.
            return Id == 40
                ? new Vector3(0.5f - RedMushroomHalfSize.x, 0f, 0.5f - RedMushroomHalfSize.z)
                : new Vector3(0.5f - BrownMushroomHalfSize.x, 0f, 0.5f - BrownMushroomHalfSize.z);
        }
    }
}
