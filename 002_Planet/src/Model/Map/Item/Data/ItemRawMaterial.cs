/*
 * Base for raw-material items; it only moves the held mesh 0.5 upward instead of the default 0.5
 * downward.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemRawMaterial : Item
    {
        public ItemRawMaterial(short id) : base(id)
        {
        }

        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0, 0.5f, 0); }
        }
    }
}
