/*
 * Ray tests against block boxes. One method returns a float for a box intersection, and the
 * raycasts return a hit block position or null, optionally limited by an interaction distance and
 * with fluid collision off by default. An out-parameter form also yields a second block position
 * and an intersection point, and two lookups return the cardinal side of a block.
 */
using Planet.Enums;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Service.Map
{
    public interface IRayBoxCollisionService
    {
        float RayBoxIntersection(Ray ray, Vector3 center, Vector3 size);

        Vector3i? Raycast(bool inside, Ray worldRay, bool checkFluidCollision = false);

        Vector3i? Raycast(bool inside, Ray worldRay, float interactionDistance, bool checkFluidCollision = false);

        void Raycast(Ray worldRay, out Vector3i? blockPos, out Vector3i? outBlockPos, out Vector3? intersectionPos);

        CardinalDirections GetBlockSide(Vector3 intersectionPos, Vector3i targetPos);

        CardinalDirections GetBlockSide(Ray worldRay);
    }
}
