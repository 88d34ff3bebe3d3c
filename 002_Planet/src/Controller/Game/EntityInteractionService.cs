/*
 * Finds the pooled enemies or dropped items whose bounding boxes overlap a query box, and picks
 * the enemy a screen touch points at. GetEntitiesWithinAABB turns the query box, widened by
 * MaxEntityRadius, into a range of chunklet positions. It hands each position to a per-kind
 * callback that tests the pool's entries there and appends hits to one shared list. The pick-up
 * query builds its box from the player's bounds and the pick-up radius. The touch query builds a
 * box along the camera ray and keeps the nearest collidable hit.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.EntityPool;
using Planet.Service.Map;
using Planet.Tools.Map;
using Planet.View.Entity;
using UnityEngine;

namespace Planet.Controller.Game
{
    public class EntityInteractionService : IEntityInteractionService
    {
        /// <summary>
        /// Margin added on every side of a query box before it is turned into chunklet bounds, so
        /// the scan reaches chunklets up to this far beyond the box.
        /// </summary>
        public const float MaxEntityRadius = 2f;

        private readonly IMap _map;
        private readonly ISurvivalEntityPoolService _survivalEntityPoolService;
        private readonly IPlayerController _playerController;
        private readonly ISetupProtocolSettings _protocolSettings;
        private readonly IRayBoxCollisionService _rayBoxCollisionService;

        /// <summary>
        /// The pool service is cast to ISurvivalEntityPoolService here, so passing any other
        /// implementation throws InvalidCastException at construction.
        /// </summary>
        public EntityInteractionService(IMap map, IEntityPoolService survivalEntityPoolService,
            IPlayerController playerController, ISetupProtocolSettings protocolSettings,
            IRayBoxCollisionService rayBoxCollisionService)
        {
            _map = map;
            _survivalEntityPoolService = (ISurvivalEntityPoolService) survivalEntityPoolService;
            _playerController = playerController;
            _protocolSettings = protocolSettings;
            _rayBoxCollisionService = rayBoxCollisionService;
        }

        /// <summary>
        /// Builds a new list on each call; entitiesGetter decides which pool is read and appends
        /// its matches, so one search loop serves both enemies and items.
        /// </summary>
        private List<IEntity> GetEntitiesWithinAABB(AABB entityAABB,
            System.Action<AABB, Vector3i, List<IEntity>> entitiesGetter)
        {
            var entitiesList = new List<IEntity>();
            // Example: MinX 5.3 and MaxX 6.1 give floored bounds 3 and 8 before conversion to
            // chunklet coordinates.
            var minChunkletX = MathU.FloorToInt(entityAABB.MinX - MaxEntityRadius);
            var maxChunkletX = MathU.FloorToInt(entityAABB.MaxX + MaxEntityRadius);
            var minChunkletZ = MathU.FloorToInt(entityAABB.MinZ - MaxEntityRadius);
            var maxChunkletZ = MathU.FloorToInt(entityAABB.MaxZ + MaxEntityRadius);
            var minChunkletY = MathU.FloorToInt(entityAABB.MinY - MaxEntityRadius);
            var maxChunkletY = MathU.FloorToInt(entityAABB.MaxY + MaxEntityRadius);

            var minChunkletPosition = Chunklet.ToChunkletPosition(minChunkletX, minChunkletY,
                minChunkletZ);
            var maxChunkletPosition = Chunklet.ToChunkletPosition(maxChunkletX, maxChunkletY,
                maxChunkletZ);

            for (var chunkletX = minChunkletPosition.X; chunkletX <= maxChunkletPosition.X; chunkletX++)
            {
                for (var chunkletZ = minChunkletPosition.Z; chunkletZ <= maxChunkletPosition.Z; chunkletZ++)
                {
                    var chunkPosition = new Vector2i(chunkletX, chunkletZ);
                    // A whole X/Z column is skipped when its chunk is absent, before any Y
                    // position in it is visited.
                    if (!_map.IsChunkPresent(chunkPosition))
                        continue;

                    for (var chunkletY = minChunkletPosition.Y; chunkletY <= maxChunkletPosition.Y; chunkletY++)
                    {
                        var chunkletPosition = new Vector3i(chunkPosition.X, chunkletY, chunkPosition.Z);
                        entitiesGetter(entityAABB, chunkletPosition, entitiesList);
                    }
                }
            }
            return entitiesList;
        }

        private void GetEnemiesInBoundingBox(AABB entityAABB, Vector3i chunkletPosition,
            List<IEntity> boundingBoxesList)
        {
            // A chunklet with no entry in the dictionary contributes nothing; only enabled enemies
            // whose boxes intersect the query box are added.
            if (_survivalEntityPoolService.Enemies.ContainsKey(chunkletPosition))
            {
                var enemies = _survivalEntityPoolService.Enemies[chunkletPosition];
                for (var i = 0; i < enemies.Count; i++)
                {
                    var enemy = enemies[i];
                    if (enemy.Enabled && enemy.Enemy.BoundingBox.IntersectWith(entityAABB))
                        boundingBoxesList.Add(enemy.Enemy);
                }
            }
        }

        private void GetDroppableItemsInBoundingBox(AABB entityAABB, Vector3i chunkletPosition,
            List<IEntity> boundingBoxesList)
        {
            // Same test as for enemies, against the droppable-item pool: only enabled items whose
            // boxes overlap the query box are added.
            if (_survivalEntityPoolService.DroppableItems.ContainsKey(chunkletPosition))
            {
                var droppableItems = _survivalEntityPoolService.DroppableItems[chunkletPosition];
                for (var i = 0; i < droppableItems.Count; i++)
                {
                    var droppableItem = droppableItems[i];
                    if (droppableItem.Enabled && droppableItem.DroppableItem.BoundingBox.IntersectWith(entityAABB))
                        boundingBoxesList.Add(droppableItem.DroppableItem);
                }
            }
        }

        public List<IEntity> GetDroppableItemEntitiesNearPlayer()
        {
            // The player's box grows by PickUpRadius on all three axes before the search.
            var pickUpBoundingBox = _playerController.BoundingBox.Expand(_protocolSettings.PickUpRadius,
                _protocolSettings.PickUpRadius, _protocolSettings.PickUpRadius);
            return GetEntitiesWithinAABB(pickUpBoundingBox, GetDroppableItemsInBoundingBox);
        }

        public void PickUpDropItem(long id, long sourcePlayerId)
        {
            // The id is removed under a lock on the shared set before the pool handles the
            // pick-up; an id that is not in the set is simply ignored.
            lock (_survivalEntityPoolService.DropItemsLockedForPickUp)
            {
                if (_survivalEntityPoolService.DropItemsLockedForPickUp.Contains(id))
                    _survivalEntityPoolService.DropItemsLockedForPickUp.Remove(id);
            }
            // The pick-up sound plays after the pool call, whether or not the id was locked.
            _survivalEntityPoolService.PickUpDropItem(id, sourcePlayerId);
            _playerController.PlayItemPickedUpSound();
        }

        public IEnemy FindEntityInteraction(Vector2 fingerPosition)
        {
            var ray = _playerController.ScreenPointToRay(fingerPosition);
            IEnemy resultEnemy = null;
            var rayOrigin = ray.origin;
            var rayDirection = ray.direction;
            var maxHitDistance = _protocolSettings.MaxHitDistance;

            // The search region is the player's box passed through AddCoord with the ray direction
            // scaled by MaxHitDistance, then expanded by 1 on each axis.
            var entitiesList = GetEntitiesWithinAABB(
                _playerController.BoundingBox.AddCoord(rayDirection.x * maxHitDistance,
                    rayDirection.y * maxHitDistance,
                    rayDirection.z * maxHitDistance).Expand(1.0f, 1.0f, 1.0f), GetEnemiesInBoundingBox);

            // maxHitDistance doubles as the best distance so far, so each accepted hit narrows
            // what later entities must beat.
            for (var i = 0; i < entitiesList.Count; i++)
            {
                var entity = entitiesList[i];
                // Entities that cannot be collided with are skipped; the rest are tested against
                // their box grown by their own CollisionBorderSize.
                if (!entity.CanBeCollidedWith)
                    continue;
                var collisionBorderSize = entity.CollisionBorderSize;
                var entityAABB = entity.BoundingBox.Expand(collisionBorderSize, collisionBorderSize,
                    collisionBorderSize);

                // An origin inside a box counts as distance 0. Once maxHitDistance is 0, a later
                // box that also holds the origin still passes the check and replaces the result,
                // while ray hits would then need a distance below 0.
                if (entityAABB.IsVec3Inside(rayOrigin))
                {
                    if (0 <= maxHitDistance)
                    {
                        resultEnemy = entity as IEnemy;
                        maxHitDistance = 0f;
                    }
                }

                else
                {
                    var dist = _rayBoxCollisionService.RayBoxIntersection(ray, entityAABB.Center, entityAABB.Size);
                    // A result of float.MaxValue is treated as no hit. Otherwise a hit wins only
                    // if it is strictly nearer than the current best; for example, with a limit of
                    // 5, hits at 3 and then 4 keep the entity at 3.
                    if (dist < float.MaxValue && dist < maxHitDistance)
                    {
                        resultEnemy = entity as IEnemy;
                        maxHitDistance = dist;
                    }
                }
            }
            return resultEnemy;
        }
    }
}
