/*
 * Drives dig and selection effects from world rays; DigStop accepts a null ray.
 */
using UnityEngine;

namespace Planet.View.SFX
{
    public interface IBlockHitSfxView
    {
        void Select(bool state, Ray worldRay);
        void DigStart(Ray worldRay);
        void DigStop(Ray? ray);
        void ItemOnHitTargetBlock(Vector3 lookAt);
    }
}
