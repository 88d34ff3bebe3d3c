using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// One target for all four edges; Absolute and Relative are in left, right, bottom, top order.
    /// </summary>
    public class AnchorAbsolute
    {
        public AnchorAbsolute(UIRect rect)
            : this(rect.leftAnchor.target, rect.leftAnchor.absolute, rect.rightAnchor.absolute, rect.bottomAnchor.absolute,
                rect.topAnchor.absolute, new[] {rect.leftAnchor.relative, rect.rightAnchor.relative, rect.bottomAnchor.relative, rect.topAnchor.relative})
        {
        }

        /// <summary>
        /// The target may be a Transform or a widget (its transform is used).
        /// </summary>
        public AnchorAbsolute(Component target, int left, int right, int bottom, int top, float[] relative)
        {
            Target = target != null ? target.transform : null;
            Absolute = new[] {left, right, bottom, top};
            Relative = (float[])relative.Clone();
        }

        public Transform Target { get; set; }
        public int[] Absolute { get; private set; }
        public float[] Relative { get; private set; }

        public int LeftAbsolute { get { return Absolute[0]; } set { Absolute[0] = value; } }
        public int RightAbsolute { get { return Absolute[1]; } set { Absolute[1] = value; } }
        public int BottomAbsolute { get { return Absolute[2]; } set { Absolute[2] = value; } }
        public int TopAbsolute { get { return Absolute[3]; } set { Absolute[3] = value; } }
        public float BottomRelative { get { return Relative[2]; } set { Relative[2] = value; } }
        public float TopRelative { get { return Relative[3]; } set { Relative[3] = value; } }
    }
}
