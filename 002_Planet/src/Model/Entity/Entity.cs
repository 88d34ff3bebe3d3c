/*
 * Holds the state shared by entities: position, bounding box, motion, collision flags and fall
 * data. Setting Position also derives the integer block position and the chunk position, and
 * SetPositionAndBounds moves the axis-aligned box with it. Subclasses override size, step height
 * and collision traits, and the constructor and SetPositionAndBounds read the virtual Width and
 * Height.
 */
namespace Planet.Model.Entity
{
    using Planet.Model.Map;
    using Planet.Tools;
    using Planet.Tools.Map;
    using UnityEngine;

    /// <summary>
    /// Base code for all entity types in game.
    /// </summary>
    public abstract class Entity : IEntity
    {
        /// <summary>
        /// Computed once in the constructor from the overriding Width, so that override must not
        /// depend on subclass fields, which are not yet set then; a 0.6 width gives 0.3.
        /// </summary>
        protected float HalfWidth;

        private Vector3 _position;

        protected Entity(IMap map)
        {
            Motion = new Vector3();
            Map = map;
            BoundingBox = AABB.NewBoundingBox(0f, 0f, 0f, 0f, 0f, 0f);
            HalfWidth = Width * 0.5f;
        }

        public virtual long Id { get; set; }

        /// <summary>
        /// Entity height in blocks.
        /// </summary>
        public virtual float Height { get { return 1f; } }

        /// <summary>
        /// When entity pushing out he can't take damage from suffocation in walls.
        /// </summary>
        public bool IsPushingOut { get; protected set; }
        
        public abstract bool CanBePushed { get; }

        public abstract bool CanBeCollidedWith { get;}

        /// <summary>
        /// Entity width in blocks.
        /// </summary>
        public virtual float Width { get { return 1f; } }

        public virtual void Fall(float fallBlockCount) {}

        public AABB BoundingBox { get; private set; }

        public Vector3 Rotation { get; set; }

        public virtual Vector3 Position
        {
            get { return _position; }
            set
            {
                // Every write refreshes Position3I and ChunkPosition so they match the float
                // position; assigning Position3I through its protected setter alone leaves
                // ChunkPosition unchanged.
                _position = value;
                Position3I = Vector3i.Unity2MapPosition(_position);
                ChunkPosition = Chunk.ToChunkPosition(Position3I);
            }
        }

        public Vector3i Position3I { get; protected set; }

        public Vector2i ChunkPosition { get; private set; }

        public virtual Vector3 Motion { get; set; }

        public IMap Map { get; set; }
        
        public bool Enabled { get; set; }
        
        public virtual bool IsGrounded { get; set; }
        
        /// <summary>
        /// True if entity is collided horizontally.
        /// </summary>
        public bool IsCollidedHorizontally { get; set; }

        /// <summary>
        /// True if entity is collided vertically.
        /// </summary>
        public bool IsCollidedVertically { get; set; }

        public float CollisionBorderSize
        {
            get { return 0.1f; }
        }

        public virtual bool IsSneaking { get; set; }
        
        public virtual bool IsGravity { get; set; }

        public float FallDistance { get; set; }

        public virtual float StepHeight
        {
            get { return 1f; }
        }

        public void SetPositionAndBounds(Vector3 position)
        {
            Position = position;
            // The box is centred on x and z and rises from the feet: a 0.6-wide, 1.8-high entity
            // at (10, 64, 5) spans 9.7 to 10.3, 64 to 65.8 and 4.7 to 5.3.
            BoundingBox.SetBounds(position.x - HalfWidth, position.y, position.z - HalfWidth, position.x + HalfWidth, position.y + Height, position.z + HalfWidth);
        }
        
        public virtual void CalculateFallDistance(float motionY)
        {
        }
    }
}
