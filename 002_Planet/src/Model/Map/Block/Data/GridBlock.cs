/*
 * An abstract non-cube, transparent block whose face comes from one rectangle supplied from
 * outside through SetFace. It always reports North as its direction and previews with GetFace(0).
 */
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public abstract class GridBlock : Block
    {
        protected GridBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsCube = false;
            IsTransparent = true;
        }
        private Rect _face;

        public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        {
            return GetFace(0);
        }

        public override CardinalDirections GetDirection(int direction)
        {
            return CardinalDirections.North;
        }

        /// <summary>
        /// Until this is called, GetFace returns a default Rect.
        /// </summary>
        public void SetFace(Rect face)
        {
            _face = face;
        }

        /// <summary>
        /// Subclasses can override this to vary the face by metadata. The base version ignores
        /// metadata.
        /// </summary>
        public virtual Rect GetFace(int metaData)
        {
            return _face;
        }

    }
}
