/*
 * Finds which block a view ray hits within reach and which face it hits. Intersection checks every
 * cell in the axis-aligned range spanned by the ray's start and end. It builds each candidate's
 * collision box from the block type's size and offset and keeps the nearest distance reported by
 * Bounds.IntersectRay. Raycast turns the hit point into a block coordinate and can step through
 * the hit face into the neighbouring cell. GetBlockSide tells the face by comparing the hit point
 * with the box's edges.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Options;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Tools
{
    public class RayBoxCollisionService : IRayBoxCollisionService
    {
        private readonly IBlockSet _blockSet;
        private readonly ISetupProtocolSettings _setupProtocolSettings;

        private readonly IMap _map;

        public RayBoxCollisionService(IMap map, IBlockSet blockSet, ISetupProtocolSettings setupProtocolSettings)
        {
            _map = map;
            _blockSet = blockSet;
            _setupProtocolSettings = setupProtocolSettings;
        }

        private Vector3? Intersection(Ray ray, float distance, 
            bool lockY = false, bool checkFluidCollision = false)
        {
            Vector3 startPos = ray.origin;
            Vector3 endPos = ray.origin + ray.direction*distance;

            var fromX = MathU.FloorToInt(startPos.x);
            var fromY = MathU.FloorToInt(startPos.y);
            var fromZ = MathU.FloorToInt(startPos.z);
            var toX = MathU.FloorToInt(endPos.x);
            var toY = MathU.FloorToInt(endPos.y);
            var toZ = MathU.FloorToInt(endPos.z);

            // With lockY only the starting row is scanned, whatever the ray's vertical direction.
            if (lockY == true)
                toY = fromY;

            // The corners are ordered so the loops always count upward; the scanned box is the
            // same for either ray direction.
            if (fromX > toX)
            {
                int temp = fromX;
                fromX = toX;
                toX = temp;
            }

            if (fromY > toY)
            {
                int temp = fromY;
                fromY = toY;
                toY = temp;
            }

            if (fromZ > toZ)
            {
                int temp = fromZ;
                fromZ = toZ;
                toZ = temp;
            }

            float minDistance = distance;

            // Every cell in the box is tested, not only those the ray passes through. A diagonal
            // ray spanning six cells on each axis tests 216 cells.
            for (var z = fromZ; z <= toZ; z++)
                for (var y = fromY; y <= toY; y++)
                    for (var x = fromX; x <= toX; x++)
                    {
                        BlockData data = _map.GetBlockData(x, y, z);

                        // A cell is tested only if it is destroyable, or if it is fluid and fluid
                        // collision was requested.
                        if ((!checkFluidCollision || !data.IsFluid) && !data.IsDestroyable)
                            continue;

                        Vector3 blockSize = GetBlockSize(data, new Vector3i(x, y, z));
                        // The box centre is the cell's minimum corner plus half the size plus the
                        // type's collision offset.
                        float newDist = RayBoxIntersection(ray, new Vector3(x, y, z) + blockSize/2 +
                                                                GetBlockCollisionCenterOffset(data, new Vector3i(x, y, z)),
                            blockSize);
                        
                        // Misses return float.MaxValue, so they never lower the running minimum.
                        minDistance = MathU.Min(minDistance, newDist);
                    }

            // If no hit came closer than the reach, there is no result; a hit at about the full
            // reach counts as none.
            if (!MathU.Approximately(minDistance, distance))
                return ray.origin + ray.direction*minDistance;

            return null;
        }

        public float RayBoxIntersection(Ray ray, Vector3 center, Vector3 size)
        {
            var bounds = new Bounds(center, size);
            // A zero direction is reported as a hit at distance 0 instead of being passed to
            // IntersectRay.
            if (ray.direction == Vector3.zero)
                return 0;
            float distance;
            bool intersects = bounds.IntersectRay(ray, out distance);
            return intersects ? distance : float.MaxValue;
        }

        public Vector3i? Raycast(bool inside, Ray worldRay, bool checkFluidCollision = false)
        {
            return Raycast(inside, worldRay, _setupProtocolSettings.InteractionDistance, checkFluidCollision);
        }

        public Vector3i? Raycast(bool inside, Ray worldRay, float interactionDistance, bool checkFluidCollision = false)
        {
            Vector3? hitPosition = Intersection(worldRay, interactionDistance, checkFluidCollision: checkFluidCollision);

            if (hitPosition != null)
            {
                Vector3 hitPos = hitPosition.Value;
                // Moving the point 0.01 along the ray takes a face hit into the struck block
                // rather than into the cell in front of it.
                Vector3i blockPos = Vector3i.Unity2MapPosition(hitPos + worldRay.direction*0.01f);
                // With inside false the cell in front of the hit face is returned, which is where
                // a new block would be placed.
                if (!inside)
                {
                    CardinalDirections cardinalDirection = GetBlockSide(hitPos, blockPos);
                    blockPos += cardinalDirection;
                }

                return blockPos;
            }

            return null;
        }

        /// <summary>
        /// Returns the hit block, the cell in front of its hit face and the exact hit point from
        /// one intersection; both cells stay null on a miss.
        /// </summary>
        public void Raycast(Ray worldRay, out Vector3i? blockPos, out Vector3i? outBlockPos,
            out Vector3? intersectionPos)
        {
            blockPos = null;
            outBlockPos = null;

            intersectionPos = Intersection(worldRay, _setupProtocolSettings.InteractionDistance);

            if (intersectionPos != null)
            {
                Vector3 hitPos = intersectionPos.Value;
                blockPos = Vector3i.Unity2MapPosition(hitPos + worldRay.direction*0.01f);
                CardinalDirections cardinalDirection = GetBlockSide(hitPos, blockPos.Value);
                outBlockPos = blockPos + cardinalDirection;
            }
        }

        public CardinalDirections GetBlockSide(Vector3 intersectionPos, Vector3i targetPos)
        {
            BlockData blockData = _map.GetBlockData(targetPos);
            Vector3 blockSize = GetBlockSize(blockData, targetPos);
            Vector3 collisionOffset = GetBlockCollisionCenterOffset(blockData, targetPos);
            // Subtracting the block position and collision offset makes diff relative to the box's
            // minimum corner, so faces lie at 0 and at the box size on each axis.
            Vector3 diff = intersectionPos - targetPos - collisionOffset;
            diff = RoundVec(diff, 4);

            // Faces are tested x first, then y, then z, so a hit on an edge or corner is reported
            // as the x face. For example, size (1, 0.5, 1) with diff.y 0.5 gives Top.
            if (MathU.Approximately(diff.x, blockSize.x))
                return CardinalDirections.East;
            if (MathU.Approximately(diff.x, 0))
                return CardinalDirections.West;
            if (MathU.Approximately(diff.y, blockSize.y))
                return CardinalDirections.Top;
            if (MathU.Approximately(diff.y, 0))
                return CardinalDirections.Bottom;
            if (MathU.Approximately(diff.z, blockSize.z))
                return CardinalDirections.North;
            if (MathU.Approximately(diff.z, 0))
                return CardinalDirections.South;

            Console.WriteLine("Can't determine cardinal direction");
            return CardinalDirections.None;
        }

        public CardinalDirections GetBlockSide(Ray worldRay)
        {
            // This overload runs the intersection twice, once directly and once inside Raycast
            // with inside true.
            Vector3? hitPositionRaycast = Intersection(worldRay, _setupProtocolSettings.InteractionDistance);
            Vector3i? hitBlockRaycast = Raycast(true, worldRay);

            if (!hitBlockRaycast.HasValue || !hitPositionRaycast.HasValue)
                return CardinalDirections.None;

            hitBlockRaycast = Vector3i.Unity2MapPosition(hitBlockRaycast.Value);

            return GetBlockSide(hitPositionRaycast.Value, hitBlockRaycast.Value);
        }

        private Vector3 GetBlockCollisionCenterOffset(BlockData blockData, Vector3i position)
        {
            Block blockType = _blockSet[blockData.Id];
            // Block types missing from the set get a zero offset; GetBlockSize below likewise
            // gives them a zero size.
            return blockType != null ? blockType.GetCollisionOffset(blockData.Metadata, _map, position) : Vector3.zero;
        }

        private Vector3 GetBlockSize(BlockData blockData, Vector3i position)
        {
            Block blockType = _blockSet[blockData.Id];
            return blockType != null  ? blockType.GetSize(blockData.Metadata, _map, position) : Vector3.zero;
        }

        /// <summary>
        /// Rounding to 4 digits absorbs float error in the hit point so the face comparisons in
        /// GetBlockSide can match.
        /// </summary>
        private static Vector3 RoundVec(Vector3 vec, int digits)
        {
            vec.x = (float) Math.Round(vec.x, digits);
            vec.y = (float) Math.Round(vec.y, digits);
            vec.z = (float) Math.Round(vec.z, digits);
            return vec;
        }
    }
}
