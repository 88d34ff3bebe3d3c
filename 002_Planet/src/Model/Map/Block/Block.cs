using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Model.Particles;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;


namespace Planet.Model.Map.Block {
    /// <summary>
    /// Base class for any blocks in game.
    /// </summary>
    public class Block
    {
        /// <summary>
        /// Particle offsets are in texture-atlas units, so 0.04 stays well within one tile.
        /// </summary>
        protected const float MinParticleFaceOffset = 0f;
        protected const float MaxParticleFaceOffset = 0.04f;
        protected const float ParticleFaceAdjustFactor = 0.03f;

        private Rect _texture;

        private string _keyName;

        /// <summary>
        /// Create a new block.
        /// </summary>
        public Block(byte id, BlockMaterial material)
        {
            // Defaults below describe an opaque, solid, collidable full cube; derived classes
            // override them after this constructor runs.
            Id = id;
            Material = material;
            IsTransparent = material.IsTransparent;
            // Liquids are translucent, so a neighbouring transparent face stays hidden against
            // water.
            IsTranslucent = material.IsLiquid;
            IsTransparentTexture = material.IsTransparent;
            Slipperiness = 0.6f;
            CanProvidePower = false;
            Collidable = true;
            BlockContainer = false;
            IsCube = true;
            IsSolid = true;
            IconLocalYScale = 1f;
            // Light opacity is 0 or 15 to match the 4-bit light channels in BlockData, where 15 is
            // the maximum.
            LightOpacity = (byte)(IsTransparent ? 0 : 15);
        }

        protected static readonly Vector3 DefaultCursorSize = new Vector3(0.05f, 0.05f, 0.05f);

        protected static readonly System.Random Rnd = new System.Random();

        protected virtual Vector3 DefaultSize { get { return Vector3.one; } }

        protected virtual Vector3 DefaultCenterOffset { get { return Vector3.zero; } }

        /// <summary>
        /// A block model defined as list of faces generates by BlockBuilder.
        /// </summary>
        protected IBlockBuilder BlockBuilder { get; set; }

        public Vector3[][] Vertices { get; protected set; }

        /// <summary>
        /// Block type ID.
        /// </summary>
        public byte Id { get; private set; }

        /// <summary>
        /// Block name for UI.
        /// </summary>
        protected string Name { get; private set; }

        /// <summary>
        /// Block's texture name from resources.
        /// </summary>
        protected string TextureName { get; private set; }

        /// <summary>
        /// Block's category for drop.
        /// </summary>
        public ItemCategory ItemCategory { get; private set; }

        /// <summary>
        /// Block's material.
        /// </summary>
        public BlockMaterial Material { get; private set; }

        /// <summary>
        /// Depict light reduction level.
        /// </summary>
        public byte LightOpacity { get; protected set; }

        /// <summary>
        /// Set if the block is parially transparent and other faces re rendered bu BlockBuilder.
        /// </summary>
        public bool IsTransparent { get; protected set; }

        /// <summary>
        /// Set if the block is parially transparent and neighbor faces won't be rendered by BlockBuilder.
        /// </summary>
        public bool IsTransparentTexture { get; protected set; }

        /// <summary>
        /// Set if other transparent blocks won't be rendered face near this block.
        /// </summary>
        public bool IsTranslucent { get; protected set; }

        /// <summary>
        /// Block reaction on breaking.
        /// </summary>
        public float BlockHardness { get; protected set; }

        /// <summary>
        /// Block reaction on explosion.
        /// </summary>
        public float BlockResistance { get; protected set; }

        /// <summary>
        /// Set if this is a container for items (e.g. a chest).
        /// </summary>
        public bool BlockContainer { get; protected set; }

        /// <summary>
        /// Block speed multiplier by default.
        /// </summary>
        public float Slipperiness { get; set; }

        /// <summary>
        /// Set if a collision box of this block is created.
        /// </summary>
        public bool Collidable { get; private set; }

        /// <summary>
        /// Set if this block can emit energy (for redstone).
        /// </summary>
        public bool CanProvidePower { get; protected set; }

        /// <summary>
        /// Set if this block is cube.
        /// </summary>
        public bool IsCube { get; protected set; }

        /// <summary>
        /// Set if this block is normal.
        /// </summary>
        public bool IsSolid { get; protected set; }

        /// <summary>
        /// Material's scale in local Y coordinates. Is needed to create a graphic effect for liquids.
        /// </summary>
        public float IconLocalYScale { get; protected set; }

        /// <summary>
        /// Set if this block shouldn't be added to a palette frame (like a planet sea).
        /// </summary>
        public bool DontAddToPalette { get; private set; }

        /// <summary>
        /// Set if this block has a texture with some transparent space.
        /// </summary>
        public bool IsPartlyTransparent { get { return Id == 44; } }

        /// <summary>
        /// Set if this block is a stub of an unloaded chunk.
        /// </summary>
        public bool IsStub { get { return Id == 255; } }

        /// <summary>
        /// Blocks with more than one sub block store the selected sub block in metadata; see
        /// GetMetaData.
        /// </summary>
        public virtual int SubBlocksCount { get { return 1; } }

        /// <summary>
        /// Set a block model and texture, load block's data from resources.
        /// </summary>
        public virtual void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateSimpleBlockBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public virtual Vector3 BaseBuildToolOffset { get { return new Vector3(0f, -0.8f, 0f); } }

        /// <summary>
        /// Set a block resistance and allow it to be harder than its hardness.
        /// </summary>
        public Block SetResistance(float resistance)
        {
            // Resistance is stored as three times the given value, so SetResistance(10) gives 30.
            BlockResistance = resistance * 3f;
            return this;
        }

        /// <summary>
        /// Set a hardness of a block to make its resistance more or equal than its hardened.
        /// </summary>
        public Block SetHardness(float hardness)
        {
            BlockHardness = hardness;
            // Resistance is raised to at least five times hardness and never lowered.
            // SetHardness(2) after SetResistance(1) gives 10, not 3. Calling SetResistance after
            // SetHardness overwrites this floor.
            if (BlockResistance < hardness * 5f)
            {
                BlockResistance = hardness * 5f;
            }
            return this;
        }

        public Block SetBlockUnbreakable()
        {
            // A hardness of -1 is the marker IsBlockBreakable checks, so BreakBlock will not
            // remove the block.
            SetHardness(-1f);
            return this;
        }

        /// <summary>
        /// Set key name for block's name localization.
        /// </summary>
        public Block SetKeyName(string name)
        {
            _keyName = name;
            return this;
        }

        /// <summary>
        /// Set a texture name of a block.
        /// </summary>
        public Block SetTextureName(string textureName)
        {
            TextureName = textureName;
            return this;
        }

        /// <summary>
        /// Set block's drop category.
        /// </summary>
        public Block SetItemCategory(ItemCategory itemCategory)
        {
            ItemCategory = itemCategory;
            return this;
        }

        /// <summary>
        /// Get a block name for server console output.
        /// </summary>
        public virtual string GetName(byte metaData = 0)
        {
            return Name;
        }

        /// <summary>
        /// Get localized block's name.
        /// </summary>
        public virtual string GetDisplayName(byte metaData = 0)
        {
            return Name;
        }

        public virtual bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // The new block goes into the cell next to the hit face, so that cell must be empty or
            // replaceable.
            Vector3i direction = hitPosition + (Vector3i) side;
            Block block = map.GetBlock(direction.X, direction.Y, direction.Z);
            // The data is read at the hit cell, not the target cell, so a cross block that is
            // clicked on cannot take a block against it.
            BlockData blockData = map.GetBlockData(hitPosition.X, hitPosition.Y, hitPosition.Z);
            // Placement is never allowed inside a spawn chunk.
            bool isSpawnChunk = map.GetChunk(Chunk.ToChunkPosition(direction)).IsSpawnChunk;
            return (block == null || block.Material.Replaceable) && !isSpawnChunk && !blockData.IsCrossBlock;
        }

        public virtual Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService, 
                                                  Vector3i position, BlockData blockData)
        {
            return null;
        }

        /// <summary>
        /// Call if a neighbor block has been changed.
        /// </summary>
        public virtual void OnNeighborBlockChange(IBlocksProcessService blockProcessService,
                                                  IMap map, Vector3i position, Vector3i direction)
        {
            
        }

        public virtual void BreakBlock(IMap map, IBlocksProcessService blockProcessService,
                                       Vector3i position, float? particlesLight = null, bool sendEvent = true)
        {
            if (IsBlockBreakable)
            {
                blockProcessService.RemoveBlock(position, sendEvent);
            }
        }

        public virtual ParticleProperty GetParticleProperty(IMap map, Vector3i pos)
        {
            return null;
        }

        /// <summary>
        /// Transform direction of a face if an axis is rotated.
        /// The block is rendered directed into BlockMetaData direction.
        /// So an axis-parallel face is rendered too.
        /// </summary>
        public virtual CubeFace TransformFace(CubeFace localFace, CardinalDirections dir)
        {
            return localFace;
        }

        /// <summary>
        /// Get block's direction in relation to cube normal.
        /// e.g., we need AlphaCoords to get texture coordinates near light.
        /// AlphaCoords affect on texture's position, not direction.
        /// AlphaCoords are calculated by neighbor blocks. The result is unrelated to block's metadata.
        /// </summary>
        public virtual Vector3i GetAlphaCoords(CubeFace face)
        {
            // A transparent block returns zero so its faces are not shifted toward the neighbour.
            return IsTransparent ? Vector3i.Zero : Vector3i.Directions[(int)face];
        }
    
        public virtual Vector3 GetSize(byte metaData)
        {
            return Vector3.one;
        }

        public virtual Vector3 GetSize(byte metaData, IMap map, Vector3i position)
        {
            return GetSize(metaData);
        }

        public virtual Vector3 GetCursorSize(byte metaData)
        {
            return GetSize(metaData) + DefaultCursorSize;
        }

        public virtual Vector3 GetCursorSize(byte metaData, IMap map, Vector3i position)
        {
            return GetCursorSize(metaData);
        }

        public virtual Vector3 GetCenterOffset(byte metaData, IMap map, Vector3i position)
        {
            // The centre is half the size plus the cursor offset. For a full cube with no offset
            // this is (0.5, 0.5, 0.5).
            return GetSize(metaData) / 2 + GetCursorOffset(metaData, map, position);
        }

        public virtual Vector3 GetOffset(byte metaData)
        {
            return Vector3.zero;
        }

        public virtual Vector3 GetCollisionOffset(byte metaData, IMap map, Vector3i position)
        {
            return GetCollisionOffset(metaData);
        }

        public virtual Vector3 GetCollisionOffset(byte metaData)
        {
            return GetOffset(metaData);
        }

        public virtual Vector3 GetCursorOffset(byte metaData)
        {
            return GetOffset(metaData);
        }

        public virtual Vector3 GetCursorOffset(byte metaData, IMap map, Vector3i position)
        {
            return GetCursorOffset(metaData);
        }

        public virtual BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos, byte currentSubBlock)
        {
            // Blocks with more than one sub block encode the chosen sub block directly and ignore
            // direction.
            return SubBlocksCount > 1 ? new BlockMetaData(currentSubBlock, 0) : GetMetaData(direction, map, cursorPos);
        }

        public virtual BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            return new BlockMetaData();
        }

        public bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
        {
            // A block whose builder is not set yet adds no geometry and returns false.
            return BlockBuilder != null && BlockBuilder.Build(localPos, worldPos, map, mesh, onlyLight, blockData, block);
        }

        public IMeshData BuildTool(byte metaData = 0)
        {
            return BlockBuilder == null ? MeshData.Empty : BlockBuilder.BuildTool(this, metaData);
        }

        /// <summary>
        /// Set a dropped item scale of a block.
        /// </summary>
        public virtual Vector3 DroppableItemScale()
        {
            return new Vector3(0.3f, 0.3f, 0.3f);
        }

        /// <summary>
        /// Get a block's texture face for preview. The preview position is near a block and differs
        /// from common face drawing. E.g., furnace top looks different from other sides' tops.
        /// </summary>
        public virtual Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        {
            return GetFace(face, CardinalDirections.North, metaData);
        }

        /// <summary>
        /// Get a block's texture face, selected by a face and a direction.
        /// </summary>
        public virtual Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _texture;
        }

        /// <summary>
        /// Store a block's texture rect for quick handling.
        /// </summary>
        public virtual void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
        }

        /// <summary>
        /// Get a block's direction from its metadata.
        /// </summary>
        public virtual CardinalDirections GetDirection(int direction)
        {
            return CardinalDirections.North;
        }

        /// <summary>
        /// A shortcut for check if this block is water (for liquid's render algorithms).
        /// </summary>
        public bool IsWater { get { return Id == 8 || Id == 9; } }

        /// <summary>
        /// Check if a block should be placed in a cursor direction or selected direction by player's orientation.
        /// </summary>
        public virtual bool IsPlacedRelativePlayer()
        {
            return true;
        }

        /// <summary>
        /// Check if this block can be destroyed.
        /// </summary>
        public bool IsBlockBreakable
        {
            // A tolerance is used because hardness is a float. Any hardness other than -1,
            // including 0, counts as breakable.
            get { return !MathU.Approximately(BlockHardness, -1f, 1e-06f); }
        }

        public virtual bool IsInteractive
        {
            get { return false; }
        }

        public virtual bool CanBeOpen
        {
            get { return false; }
        }

        /// <summary>
        /// Get visible faces of this block (hide, if near a boring block).
        /// </summary>
        public virtual byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            // Bits already set in initResult are kept and their neighbours are not checked again.
            byte result = initResult;
            Vector3i localPos = Chunk.ToLocalPosition(worldPos);
            Vector2i chunkPos = Chunk.ToChunkPosition(worldPos);
            IChunk chunk = map.GetChunk(chunkPos);

            for (int i = 0; i < Vector3i.Directions.Length; i++)
            {
                // Bit i matches Vector3i.Directions[i]. Bit 128 is reserved for a stub neighbour,
                // so this assumes no more than seven directions.
                byte mask = (byte)(1 << i);
                if ((result & mask) == mask)
                    continue;

                BlockData neighbourData;
                Vector3i localTestPos = localPos + Vector3i.Directions[i];

                // The x and z bounds of 16 are the chunk width. Neighbours outside the chunk go
                // through the map, which can cross into another chunk.
                if (localTestPos.X >= 0 && localTestPos.X < 16 &&
                    localTestPos.Y >= 0 && localTestPos.Y < Chunk.SIZE_Y &&
                    localTestPos.Z >= 0 && localTestPos.Z < 16)
                {
                    neighbourData = chunk.GetBlockData(localTestPos);
                }
                else
                {
                    Vector3i worldTestPos = worldPos + Vector3i.Directions[i];

                    neighbourData = map.GetBlockData(worldTestPos.X, worldTestPos.Y, worldTestPos.Z);
                }

                // A stub neighbour is an unloaded chunk. It sets only the 128 flag and leaves the
                // face bit clear, so the face is not drawn yet.
                if (neighbourData.Id == 255)
                {
                    result |= 128;
                }
                else if (neighbourData.Id == 0 || 
                        neighbourData.IsTransparentTexture && neighbourData.Id != blockData.Id)
                {
                    result |= mask;
                }
            }

            return result;
        }

        public Block SetDontAddToPalette(bool dontAdd = true)
        {
            DontAddToPalette = dontAdd;
            return this;
        }

        public virtual void AddCollisionBoxesToList(IMap map, int x, int y, int z, 
                                                    AABB entityAABB, 
                                                    System.Collections.Generic.List<AABB> collisionList)
        {
            BlockData blockData = map.GetBlockData(x, y, z);
            AABB collisionBoundingBox = GetCollisionBoundingBox(blockData, x, y, z, map);
            // A box is added only if the block data marks it as an obstacle. Fluids, ladders and
            // cross blocks still produce a box, but it is not added to the list.
            if (collisionBoundingBox != null && entityAABB.IntersectWith(collisionBoundingBox) && blockData.IsObstacle)
            {
                collisionList.Add(collisionBoundingBox);
            }
        }

        public AABB GetCollisionBoundingBox(BlockData blockData, int x, int y, int z, IMap map)
        {
            Vector3i position = new Vector3i(x, y, z);
            Vector3 c = GetCollisionOffset(blockData.Metadata, map, position);
            // Size is added to the offset to get the far corner, so the box runs from
            // position+offset to position+offset+size.
            Vector3 sizes = GetCollisionSize(blockData.Metadata, map, position) + c;
            // Boxes come from a shared pool. Callers must not keep them beyond the pool's reuse
            // cycle.
            return AABB.AABBPool.GetAABB(x + c.x, y + c.y, z + c.z, x + sizes.x, y + sizes.y, z + sizes.z);
        }

        public virtual Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            return GetSize(metaData);
        }

        public virtual void OnEntityCollidedWithBlock(Map map, int x, int y, int z, IEntity entity)
        {
            
        }

        public AABB GetCollisionBoundingBox(BlockData blockData, Vector3i pos, IMap map)
        {
            return GetCollisionBoundingBox(blockData, pos.X, pos.Y, pos.Z, map);
        }

        public virtual Vector2 GetCrashParticleFace(byte metaData = 0)
        {
            // NextDouble()/10 - 0.03 covers -0.03 to 0.07. Clamping to 0..0.04 means about 30% of
            // results are 0 and about 30% are 0.04.
            float offset = MathU.Clamp((float)Rnd.NextDouble() / 10 - ParticleFaceAdjustFactor, MinParticleFaceOffset, MaxParticleFaceOffset);
            return new Vector2(GetPreviewFace(CubeFace.Left, metaData).x + offset,
                               GetPreviewFace(CubeFace.Left, metaData).y + offset);
        }

        public virtual void UpdateLocalization()
        {
            // Name stays null until this runs, so GetName and GetDisplayName return null before
            // localization.
            Name = LangResources.Get(_keyName, "Blocks");
        }

        public virtual void DependentPut(IBlocksProcessService blockProcessService, byte blockData, Vector3i blockPos)
        {
            
        }
    }
}
