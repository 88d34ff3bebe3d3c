/*
 * Captures an NGUI UIRect's four anchor targets, together with their absolute pixel offsets and
 * relative factors, so they can be copied and edited apart from the rect. Every constructor chains
 * into the six-argument one, which clones both arrays.
 */
using UnityEngine;

namespace Assets.Scripts.Tools.NGUIExtensions
{
    /// <summary>
    /// A target per edge; Absolute and Relative are in left, right, bottom, top order.
    /// </summary>
    public class AnchorAdvanced
    {
        public AnchorAdvanced(UIRect rect)
            : this(rect.leftAnchor.target, rect.rightAnchor.target, rect.bottomAnchor.target, rect.topAnchor.target,
                new[] {rect.leftAnchor.absolute, rect.rightAnchor.absolute, rect.bottomAnchor.absolute, rect.topAnchor.absolute},
                new[] {rect.leftAnchor.relative, rect.rightAnchor.relative, rect.bottomAnchor.relative, rect.topAnchor.relative})
        {
        }

        public AnchorAdvanced(AnchorAdvanced other)
            : this(other.Left, other.Right, other.Bottom, other.Top, other.Absolute, other.Relative)
        {
        }

        /// <summary>
        /// The absolute offsets start as four zeros.
        /// </summary>
        public AnchorAdvanced(Transform left, Transform right, Transform bottom, Transform top, float[] relative)
            : this(left, right, bottom, top, new int[4], relative)
        {
        }

        public AnchorAdvanced(Transform left, Transform right, Transform bottom, Transform top, int[] absolute, float[] relative)
        {
            Left = left;
            Right = right;
            Bottom = bottom;
            Top = top;
            // Cloning keeps the caller's arrays and this instance independent; a null array throws
            // here.
            Absolute = (int[])absolute.Clone();
            Relative = (float[])relative.Clone();
        }

        public Transform Left { get; set; }
        public Transform Right { get; set; }
        public Transform Bottom { get; set; }
        public Transform Top { get; set; }
        public int[] Absolute { get; private set; }
        public float[] Relative { get; private set; }

        /// <summary>
        /// Index 2 is bottom and index 3 is top. An array shorter than four throws on access.
        /// </summary>
        public int BottomAbsolute { get { return Absolute[2]; } set { Absolute[2] = value; } }
        public int TopAbsolute { get { return Absolute[3]; } set { Absolute[3] = value; } }
        public float BottomRelative { get { return Relative[2]; } }
        public float TopRelative { get { return Relative[3]; } }
    }
}
