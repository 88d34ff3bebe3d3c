/*
 * The base contract that the player, enemy, droppable-item and map-entity interfaces here extend.
 * It holds id, position, rotation, motion, bounding box, collision and grounding flags, gravity,
 * fall tracking and body size.
 */
using Planet.Model.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Entity {
    public interface IEntity {
        long Id { get; set; }
        AABB BoundingBox { get;}
        Vector3 Rotation { get; set; }
        Vector3 Position { get; set; }
        /// <summary>
        /// Read-only integer forms of the location, kept beside the settable float Position.
        /// </summary>
        Vector3i Position3I { get; }
        Vector2i ChunkPosition { get; }
        bool Enabled { get; set; }
        Vector3 Motion { get; set; }
        IMap Map { get; set; }
        bool IsGrounded { get; set; }
        bool IsCollidedHorizontally { get; set; }
        bool IsCollidedVertically { get; set; }
        bool IsSneaking { get; set; }
        bool IsGravity { get; set; }
        /// <summary>
        /// Takes the fall height as a float count of blocks, while CalculateFallDistance takes
        /// vertical motion.
        /// </summary>
        void Fall(float fallBlockCount);
        float FallDistance { get; set; }
        bool CanBePushed { get; }
        bool CanBeCollidedWith { get; }
        float StepHeight { get; }
        float CollisionBorderSize { get; }
        float Height { get; }
        float Width { get; }

        void SetPositionAndBounds(Vector3 position);
        void CalculateFallDistance(float motionY);
    }
}
