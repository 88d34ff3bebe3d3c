// Stand-in for the game's server: the survival map's answers — health, falls, death and respawn, dropped and picked items, the inventory, crafting with the game's own recipes, chests, furnaces and workbenches, armour, hits and portals.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Planet.Controller;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using protocol;

namespace GameServer
{
    /// <summary>
    /// The survival map's actions, answered as the client's own offline LocalServer answers them,
    /// but from the state the server keeps: each player's health, inventory (36 slots, then 4 armour
    /// slots), hand slot and open block entity; the items lying on the map; the chests' and
    /// furnaces' contents.
    /// </summary>
    public partial class Connection
    {
        public const int MaxHealth = 20, InventorySlots = 36, Slots = 40;
        private const float SafeFallHeight = 3; // the client's own default when the settings leave it 0
        private const int TeleportScroll = 6000, PortalDistance = 10;
        private const byte Chest = 54, Workbench = 58, FurnaceOff = 61, FurnaceOn = 62, Stone = 1, Cobblestone = 4;
        private const int SmeltTicks = 200; // an item's time in the furnace, as the client's LocalServer takes it

        // The items lying on the maps, by entity id.
        private static long _nextEntityId = 1;
        private static readonly Dictionary<long, (World World, pMapEntity Entity)> Items = new Dictionary<long, (World, pMapEntity)>();

        // The game's own items and blocks by id: those its (internal) ItemFactory and its BlockFactory make.
        private static readonly Dictionary<int, Item> GameItems = Made<Item>(typeof(IItemFactory), Activator.CreateInstance(typeof(IItemFactory).Assembly.GetType("Planet.Model.Map.Item.ItemFactory"), true), item => item.Id);
        private static readonly Dictionary<int, Block> GameBlocks = Made<Block>(typeof(IBlockFactory), new BlockFactory(), block => block.Id);

        // The game's own recipes (002_Planet's CraftRecipesService), over its own items (ServerItems).
        private static readonly ICraftRecipesService Recipes = new CraftRecipesService(new ServerItems(), new ServerItems());

        // The game's own stack limits: those of its items; a block stacks to 64.
        private static readonly Dictionary<int, int> StackLimits = GameItems.ToDictionary(p => p.Key, p => (int)p.Value.MaxStackSize);

        // The game's own furnace recipes and burn times (002_Planet's FurnaceRecipesService).
        private static readonly FurnaceRecipesService FurnaceRecipes = new FurnaceRecipesService(new ServerItems(), new ServerItems(), new ServerItems());

        private static Dictionary<int, T> Made<T>(Type factoryType, object factory, Func<T, int> id)
        {
            return factoryType.GetMethods()
                .Where(m => m.GetParameters().Length == 0 && typeof(T).IsAssignableFrom(m.ReturnType))
                .Select(m => (T)m.Invoke(factory, null))
                .GroupBy(id)
                .ToDictionary(g => g.Key, g => g.First());
        }

        private static int MaxStack(int itemType)
        {
            return StackLimits.TryGetValue(itemType, out var limit) ? limit : 64;
        }

        private class ServerItem : Item
        {
            public ServerItem(short id) : base(id) { }
        }

        /// <summary>The game's own items (a block's item knows its block, as burn times ask), else bare ones.</summary>
        private class ServerItems : IItemStackFactory, IRecipeFactory, IBlockSet
        {
            public ItemStack CreateItemStack(int itemId, byte stackSize = 1, int itemDamage = 0)
            {
                var item = GameItems.TryGetValue(itemId, out var made) ? made : GameBlocks.ContainsKey(itemId) ? new ItemBlock((short)itemId, this) : new ServerItem((short)itemId);
                return new ItemStack(item, stackSize, itemDamage);
            }

            public Block this[int id] => GameBlocks.TryGetValue(id, out var block) ? block : null;
            public Block this[string name] => null;
            public int BlocksCount => 256;
            public bool IsPresent(int id) => GameBlocks.ContainsKey(id);
            public IAtlasResources AtlasResources => null;

            public IRecipe CreateSimpleRecipe(ItemStack result, CraftGroup craftGroup, int recipeId, bool checkMetadata, params ItemStack[] components)
            {
                return new Recipe(result, craftGroup, CraftingTool.Inventory, "CraftRecipe", recipeId, checkMetadata, components);
            }

            public IRecipe CreateWorkbenchRecipe(ItemStack result, CraftGroup craftGroup, int recipeId, bool checkMetadata, params ItemStack[] components)
            {
                return new Recipe(result, craftGroup, CraftingTool.Workbench, "CraftRecipe", recipeId, checkMetadata, components);
            }

            public IRecipe CreateFurnaceRecipe(ItemStack result, ItemStack component)
            {
                return new Recipe(result, "FurnaceRecipe", component);
            }
        }

        /// <summary>
        /// A new player's inventory: four logs (17) in the first slot, since the flat world grows no
        /// trees and every recipe starts from wood.
        /// </summary>
        public static pItemStack[] StarterInventory()
        {
            var inventory = new pItemStack[Slots];
            inventory[0] = new pItemStack { item_type = 17, size = 4 };
            return inventory;
        }

        /// <summary>
        /// Answers a survival action on the map; returns false where the common answer in Handle
        /// still follows (a put block, a hand action, a teleport that is not a portal's).
        /// </summary>
        private bool Survive(pMessage action, List<pMessage> events)
        {
            var player = Player();
            var alive = player.Health > 0; // the dead only respawn
            switch (action.type)
            {
                case pMessage.Type.HAND_ACTION:
                    if (action.hand_action.gesture == HandGesture.CHANGE_ITEM && action.hand_action.item >= 0 && action.hand_action.item < InventorySlots)
                        player.HandSlot = action.hand_action.item;
                    return false;

                case pMessage.Type.PUT_BLOCK_ACTION:
                    return !alive || !PutOrDig(player, action.put_block_action, events);

                case pMessage.Type.FALL_DOWN_ACTION when alive:
                    var fall = action.fall_down_action;
                    player.Position = fall.landing_position ?? player.Position;
                    Damage(player, _account.Id, (int)Math.Ceiling(fall.fall_height - SafeFallHeight), 0, events);
                    return true;

                case pMessage.Type.SUICIDE_ACTION when alive:
                    Damage(player, _account.Id, player.Health, 0, events);
                    return true;

                case pMessage.Type.RESPAWN_ACTION:
                    if (alive)
                        return true;
                    // Full health on the ground of the spawn chunk 0,0; the inventory was dropped where the player died.
                    player.Health = MaxHealth;
                    player.Position = new pMapPosition { chunk_position = new pChunkPosition(), x = 8.5f, y = _world.SurfaceY(0, 0, 8, 8), z = 8.5f };
                    events.Add(PlayerInfoUpdated(PlayerInfo()));
                    return true;

                case pMessage.Type.PICK_ITEM_ACTION when alive:
                    var pick = action.pick_item_action;
                    if (!Items.TryGetValue(pick.entity_id, out var lying) || lying.World != _world)
                    {
                        events.Add(new pMessage { type = pMessage.Type.PICK_ITEM_FAILED_EVENT, pick_item_failed_event = new pPickItemFailedEvent { error_code = ActionError.INVALID_REQUEST, entity_id = pick.entity_id } });
                        return true;
                    }
                    var picked = lying.Entity.item_entity.item_stack;
                    var slots = Add(player.Inventory, picked.item_type, picked.metadata, picked.size, InventorySlots);
                    if (slots == null)
                    {
                        events.Add(new pMessage { type = pMessage.Type.PICK_ITEM_FAILED_EVENT, pick_item_failed_event = new pPickItemFailedEvent { error_code = ActionError.NOT_ENOUGH_INVENTORY_SPACE, entity_id = pick.entity_id } });
                        return true;
                    }
                    Items.Remove(pick.entity_id);
                    events.Add(InventoryUpdated(player.Inventory, slots, true));
                    var removed = new pMessage { type = pMessage.Type.MAP_ENTITY_REMOVED_EVENT, map_entity_removed_event = new pMapEntityRemovedEvent { id = pick.entity_id, player_id = _account.Id } };
                    events.Add(removed);
                    ToOthersWith(lying.Entity.position.chunk_position.x, lying.Entity.position.chunk_position.z, removed);
                    return true;

                case pMessage.Type.DROP_ITEM_ACTION when alive:
                    var drop = action.drop_item_action;
                    var dropped = drop.slot >= 0 && drop.slot < Slots ? player.Inventory[drop.slot] : null;
                    if (dropped == null || drop.count <= 0 || drop.count > dropped.size)
                        return true;
                    // Thrown from half a block above the player's feet.
                    var from = player.Position;
                    events.Add(Lay(new pMapPosition { chunk_position = from.chunk_position, x = from.x, y = from.y + 0.5f, z = from.z }, dropped.item_type, dropped.metadata, drop.count, _account.Id));
                    Take(player.Inventory, drop.slot, drop.count);
                    events.Add(InventoryUpdated(player.Inventory, new[] { drop.slot }, true));
                    return true;

                case pMessage.Type.MOVE_INVENTORY_ITEM_ACTION when alive:
                    MoveItem(player, action.move_inventory_item_action, events);
                    return true;

                case pMessage.Type.CRAFT_ITEM_ACTION when alive:
                    Craft(player, action.craft_item_action.recipe_id, events);
                    return true;

                case pMessage.Type.OPEN_BLOCK_ENTITY_ACTION when alive:
                    var open = action.open_block_entity_action;
                    var type = _world.GetBlock(open.chunk_position.x, open.chunk_position.z, open.block_index).Id;
                    if (type != Chest && type != Workbench && type != FurnaceOff && type != FurnaceOn)
                    {
                        events.Add(new pMessage { type = pMessage.Type.OPEN_BLOCK_ENTITY_FAILED_EVENT, open_block_entity_failed_event = new pOpenBlockEntityFailedEvent { error_code = ActionError.INVALID_REQUEST } });
                        return true;
                    }
                    if (type != Chest && type != Workbench)
                        Smelt((open.chunk_position.x, open.chunk_position.z, open.block_index), events);
                    player.Opened = (open.chunk_position.x, open.chunk_position.z, open.block_index);
                    events.Add(new pMessage { type = pMessage.Type.BLOCK_ENTITY_OPENED_EVENT, block_entity_opened_event = new pBlockEntityOpenedEvent { block_entity = BlockEntity(player.Opened.Value, type) } });
                    return true;

                case pMessage.Type.CLOSE_BLOCK_ENTITY_ACTION:
                    player.Opened = null;
                    events.Add(new pMessage { type = pMessage.Type.BLOCK_ENTITY_CLOSED_EVENT, block_entity_closed_event = new pBlockEntityClosedEvent() });
                    return true;

                case pMessage.Type.CHANGE_ARMOR_ACTION when alive:
                    ChangeArmor(player, action.change_armor_action.source_slot, events);
                    return true;

                case pMessage.Type.GET_PORTAL_STATUS_ACTION when alive:
                    events.Add(new pMessage { type = pMessage.Type.PORTAL_STATUS_EVENT, portal_status_event = new pPortalStatusEvent { is_available = Count(player.Inventory, TeleportScroll, 0, false) > 0 } });
                    return true;

                case pMessage.Type.TELEPORT_ACTION:
                    var direction = action.teleport_action.portal_direction;
                    if (direction == default(pDirection) || !alive)
                        return !alive;
                    var scroll = Array.FindIndex(player.Inventory, s => s != null && s.item_type == TeleportScroll);
                    if (scroll < 0 || scroll >= InventorySlots)
                    {
                        events.Add(new pMessage { type = pMessage.Type.TELEPORT_FAILED_EVENT, teleport_failed_event = new pTeleportFailedEvent { error_code = ActionError.PORTAL_IS_UNAVAILABLE } });
                        return true;
                    }
                    // A portal takes one teleport scroll and leads PortalDistance chunks on in its direction, onto the ground.
                    Take(player.Inventory, scroll, 1);
                    events.Add(InventoryUpdated(player.Inventory, new[] { scroll }, true));
                    var chunk = player.Position.chunk_position;
                    var x = chunk.x + (direction == pDirection.EAST ? PortalDistance : direction == pDirection.WEST ? -PortalDistance : 0);
                    var z = chunk.z + (direction == pDirection.NORTH ? PortalDistance : direction == pDirection.SOUTH ? -PortalDistance : 0);
                    player.Position = new pMapPosition { chunk_position = new pChunkPosition { x = x, z = z }, x = 8.5f, y = _world.SurfaceY(x, z, 8, 8), z = 8.5f };
                    events.Add(new pMessage { type = pMessage.Type.TELEPORT_SUCCEEDED_EVENT, teleport_succeeded_event = new pTeleportSucceededEvent { player_position = player.Position } });
                    return true;

                case pMessage.Type.HIT_ENTITY_ACTION when alive:
                    Hit(action.hit_entity_action.entity_id, events);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A put takes one item from the hand slot (false: none there, the put fails); a dig
        /// (air) drops the block's item where the block was (a stone's is cobblestone), and a dug
        /// chest or furnace drops its contents too.
        /// </summary>
        private bool PutOrDig(Player player, pPutBlockAction put, List<pMessage> events)
        {
            var chunk = put.chunk_position;
            var key = EntityKey((chunk.x, chunk.z, put.block_index));
            if ((byte)put.block_tdl != 0)
            {
                if (player.Inventory[player.HandSlot] == null)
                {
                    events.Add(new pMessage { type = pMessage.Type.PUT_BLOCK_FAILED_EVENT, put_block_failed_event = new pPutBlockFailedEvent { error_code = ActionError.PUT_BLOCK_FAILED } });
                    return false;
                }
                Take(player.Inventory, player.HandSlot, 1);
                events.Add(InventoryUpdated(player.Inventory, new[] { player.HandSlot }, true));
                return true;
            }
            var block = _world.GetBlock(chunk.x, chunk.z, put.block_index);
            if (block.Id == 0)
                return true;
            var at = new pMapPosition
            {
                chunk_position = new pChunkPosition { x = chunk.x, z = chunk.z },
                x = put.block_index / (16 * World.Height) + 0.5f,
                y = put.block_index % World.Height + 0.5f,
                z = put.block_index / World.Height % 16 + 0.5f
            };
            events.Add(Lay(at, block.Id == FurnaceOn ? FurnaceOff : block.Id == Stone ? Cobblestone : block.Id, 0, 1, 0));
            _world.Furnaces.Remove(key);
            if (_world.Contents.Remove(key, out var contents))
                foreach (var stack in contents.Where(s => s != null))
                    events.Add(Lay(at, stack.item_type, stack.metadata, stack.size, 0));
            return true;
        }

        /// <summary>
        /// An item entity laid on the map (thrown by thrower, else dropped); its MAP_ENTITY_UPDATED_EVENT,
        /// which the other players who have that chunk get at once.
        /// </summary>
        private pMessage Lay(pMapPosition at, int itemType, int metadata, int size, long thrower)
        {
            var entity = new pMapEntity
            {
                entity_id = _nextEntityId++,
                type = pMapEntityType.ITEM_ENTITY,
                position = at,
                born_at = Program.Tick,
                item_entity = new pItemEntity { item_stack = new pItemStack { item_type = itemType, metadata = metadata, size = size } }
            };
            Items[entity.entity_id] = (_world, entity);
            var laid = new pMessage { type = pMessage.Type.MAP_ENTITY_UPDATED_EVENT, map_entity_updated_event = new pMapEntityUpdatedEvent { entity = entity, source_entity_id = thrower } };
            ToOthersWith(at.chunk_position.x, at.chunk_position.z, laid);
            return laid;
        }

        /// <summary>The items lying in a chunk of this map, sent after its chunk data.</summary>
        private IEnumerable<pMessage> ItemsIn(int chunkX, int chunkZ)
        {
            return Items.Values.Where(i => i.World == _world && i.Entity.position.chunk_position.x == chunkX && i.Entity.position.chunk_position.z == chunkZ)
                .Select(i => new pMessage { type = pMessage.Type.MAP_ENTITY_UPDATED_EVENT, map_entity_updated_event = new pMapEntityUpdatedEvent { entity = i.Entity } });
        }

        /// <summary>
        /// Health less the damage, never below 0: ENTITY_DAMAGED_EVENT and the player's new health.
        /// At 0 the player is dead and the inventory drops where the player lies.
        /// </summary>
        private void Damage(Player player, long target, int damage, long striker, List<pMessage> events)
        {
            if (damage <= 0)
                return;
            player.Health = Math.Max(0, player.Health - damage);
            events.Add(new pMessage { type = pMessage.Type.ENTITY_DAMAGED_EVENT, entity_damaged_event = new pEntityDamagedEvent { target_id = target, source_id = striker } });
            var info = new pPlayerInfo { health = player.Health };
            if (player.Health == 0)
            {
                for (var slot = 0; slot < Slots; slot++)
                    if (player.Inventory[slot] != null)
                    {
                        events.Add(Lay(player.Position, player.Inventory[slot].item_type, player.Inventory[slot].metadata, player.Inventory[slot].size, 0));
                        player.Inventory[slot] = null;
                    }
                player.Opened = null;
                info.inventory = new pInventory();
                SurvivalInfo(player, info);
                info.hotbar.AddRange(player.Hotbar);
            }
            events.Add(PlayerInfoUpdated(info));
        }

        private static pMessage PlayerInfoUpdated(pPlayerInfo info)
        {
            return new pMessage { type = pMessage.Type.PLAYER_INFO_UPDATED_EVENT, player_info_updated_event = new pPlayerInfoUpdatedEvent { player_info = info } };
        }

        /// <summary>The player's survival state for JOIN_MAP_SUCCEEDED, MAP_REJOINED and PLAYER_INFO_UPDATED.</summary>
        private static void SurvivalInfo(Player player, pPlayerInfo info)
        {
            info.health = player.Health;
            info.hand_slot = player.HandSlot;
            info.inventory.item_stacks.AddRange(player.Inventory.Select(s => s ?? new pItemStack()));
        }

        private static pMessage InventoryUpdated(pItemStack[] inventory, IEnumerable<int> slots, bool isPlayerInventory)
        {
            var updated = new pInventoryUpdatedEvent { is_player_inventory = isPlayerInventory };
            foreach (var slot in slots.Distinct())
            {
                updated.slot.Add(slot);
                updated.item_stack.Add(inventory[slot] ?? new pItemStack());
            }
            return new pMessage { type = pMessage.Type.INVENTORY_UPDATED_EVENT, inventory_updated_event = updated };
        }

        private static int Count(pItemStack[] inventory, int itemType, int metadata, bool checkMetadata)
        {
            return inventory.Take(InventorySlots).Where(s => s != null && s.item_type == itemType && (!checkMetadata || s.metadata == metadata)).Sum(s => s.size);
        }

        private static void Take(pItemStack[] inventory, int slot, int count)
        {
            inventory[slot].size -= count;
            if (inventory[slot].size <= 0)
                inventory[slot] = null;
        }

        /// <summary>How many of that item the first `limit` slots still take: empty slots and its stacks' room.</summary>
        private static int Room(pItemStack[] inventory, int itemType, int metadata, int limit)
        {
            var max = MaxStack(itemType);
            return inventory.Take(limit).Sum(s => s == null ? max : s.item_type == itemType && s.metadata == metadata ? max - s.size : 0);
        }

        /// <summary>
        /// Puts size items into the first `limit` slots, onto stacks of the same item first, then
        /// into empty slots; returns the slots changed, or null (nothing changed) when they don't fit.
        /// </summary>
        private static List<int> Add(pItemStack[] inventory, int itemType, int metadata, int size, int limit)
        {
            var max = MaxStack(itemType);
            if (Room(inventory, itemType, metadata, limit) < size)
                return null;
            var slots = new List<int>();
            for (var pass = 0; pass < 2 && size > 0; pass++)
                for (var slot = 0; slot < limit && size > 0; slot++)
                {
                    var stack = inventory[slot];
                    if (pass == 0 ? stack == null || stack.item_type != itemType || stack.metadata != metadata || stack.size >= max : stack != null)
                        continue;
                    stack = inventory[slot] = stack ?? new pItemStack { item_type = itemType, metadata = metadata };
                    var moved = Math.Min(size, max - stack.size);
                    stack.size += moved;
                    size -= moved;
                    slots.Add(slot);
                }
            return slots;
        }

        /// <summary>
        /// CRAFT_ITEM_ACTION: the recipe's components leave the inventory and its result comes in
        /// (INVENTORY_UPDATED_EVENT, CRAFTING_SUCCEEDED_EVENT); a workbench recipe needs an open
        /// workbench.
        /// </summary>
        private void Craft(Player player, int recipeId, List<pMessage> events)
        {
            var recipe = Recipes.GetRecipeById(recipeId);
            var error = recipe == null ? ActionError.CRAFTING_FAILED
                : recipe.RequiresWorkbench && (player.Opened == null || _world.GetBlock(player.Opened.Value.X, player.Opened.Value.Z, player.Opened.Value.Index).Id != Workbench) ? ActionError.CRAFTING_REQUIRES_WORKBENCH
                : recipe.Components.Any(c => Count(player.Inventory, c.Item.Id, c.ItemDamage, recipe.CheckMetadata) < c.StackSize) ? ActionError.NOT_ENOUGH_INVENTORY_ITEMS
                : (ActionError?)null;
            var inventory = (pItemStack[])player.Inventory.Clone();
            for (var i = 0; i < inventory.Length; i++)
                inventory[i] = inventory[i] == null ? null : new pItemStack { item_type = inventory[i].item_type, metadata = inventory[i].metadata, size = inventory[i].size };
            var slots = new List<int>();
            if (error == null)
            {
                foreach (var component in recipe.Components)
                    for (int slot = 0, left = component.StackSize; slot < InventorySlots && left > 0; slot++)
                    {
                        var stack = inventory[slot];
                        if (stack == null || stack.item_type != component.Item.Id || (recipe.CheckMetadata && stack.metadata != component.ItemDamage))
                            continue;
                        var taken = Math.Min(left, stack.size);
                        Take(inventory, slot, taken);
                        left -= taken;
                        slots.Add(slot);
                    }
                var added = Add(inventory, recipe.CraftingResult.Item.Id, recipe.CraftingResult.ItemDamage, recipe.CraftingResult.StackSize, InventorySlots);
                if (added == null)
                    error = ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                else
                    slots.AddRange(added);
            }
            if (error != null)
            {
                events.Add(new pMessage { type = pMessage.Type.CRAFTING_FAILED_EVENT, crafting_failed_event = new pCraftingFailedEvent { error_code = error.Value } });
                return;
            }
            Array.Copy(inventory, player.Inventory, Slots);
            events.Add(InventoryUpdated(player.Inventory, slots, true));
            events.Add(new pMessage { type = pMessage.Type.CRAFTING_SUCCEEDED_EVENT, crafting_succeeded_event = new pCraftingSucceededEvent() });
        }

        /// <summary>
        /// The open block entity as the client reads it: a chest's 27 stacks, a furnace's 3 and its
        /// two processes (fuel and item burning), a workbench with none.
        /// </summary>
        private pBlockEntity BlockEntity((int X, int Z, int Index) at, byte block)
        {
            var entity = new pBlockEntity
            {
                type = block == Chest ? pBlockEntityType.CHEST : block == Workbench ? pBlockEntityType.WORKBENCH : pBlockEntityType.FURNACE,
                chunk_position = new pChunkPosition { x = at.X, z = at.Z },
                block_index = at.Index,
                inventory = new pInventory()
            };
            if (block != Workbench)
                entity.inventory.item_stacks.AddRange(EntityInventory(at, block).Select(s => s ?? new pItemStack()));
            if (entity.type == pBlockEntityType.FURNACE)
                entity.furnace = _world.Furnaces.TryGetValue(EntityKey(at), out var furnace) ? furnace : new pFurnace { fuel_burning_process = new pProcess(), item_burning_process = new pProcess() };
            return entity;
        }

        /// <summary>A block entity's key in the world's Contents and Furnaces: "chunkX,chunkZ,blockIndex".</summary>
        private static string EntityKey((int X, int Z, int Index) at)
        {
            return $"{at.X},{at.Z},{at.Index}";
        }

        private pItemStack[] EntityInventory((int X, int Z, int Index) at, byte block)
        {
            var key = EntityKey(at);
            if (!_world.Contents.TryGetValue(key, out var inventory))
                _world.Contents[key] = inventory = new pItemStack[block == Chest ? 27 : 3];
            return inventory;
        }

        /// <summary>
        /// MOVE_INVENTORY_ITEM_ACTION between the player and the open chest or furnace: count items
        /// leave the source slot and join the target (the given slot, else in a chest where they
        /// fit); an INVENTORY_UPDATED_EVENT for each side. The furnace then smelts on (Smelt).
        /// </summary>
        private void MoveItem(Player player, pMoveInventoryItemAction move, List<pMessage> events)
        {
            if (player.Opened == null)
                return;
            var block = _world.GetBlock(player.Opened.Value.X, player.Opened.Value.Z, player.Opened.Value.Index).Id;
            if (block == Workbench)
                return;
            var entity = EntityInventory(player.Opened.Value, block);
            var (source, target) = move.to_player_inventory ? (entity, player.Inventory) : (player.Inventory, entity);
            var stack = move.source_slot >= 0 && move.source_slot < source.Length ? source[move.source_slot] : null;
            if (stack == null || move.count <= 0 || move.count > stack.size || (!move.to_player_inventory && move.source_slot >= InventorySlots))
                return;
            List<int> slots;
            var into = !move.to_player_inventory && move.target_slot >= 0 && move.target_slot < target.Length ? target[move.target_slot] : null;
            if (!move.to_player_inventory && move.target_slot >= 0 && move.target_slot < target.Length
                && (into == null || (into.item_type == stack.item_type && into.metadata == stack.metadata && into.size + move.count <= MaxStack(stack.item_type))))
            {
                target[move.target_slot] = into ?? new pItemStack { item_type = stack.item_type, metadata = stack.metadata };
                target[move.target_slot].size += move.count;
                slots = new List<int> { move.target_slot };
            }
            else if ((block != Chest && !move.to_player_inventory) || (slots = Add(target, stack.item_type, stack.metadata, move.count, move.to_player_inventory ? InventorySlots : target.Length)) == null)
                return;
            Take(source, move.source_slot, move.count);
            events.Add(InventoryUpdated(player.Inventory, move.to_player_inventory ? slots : new List<int> { move.source_slot }, true));
            events.Add(InventoryUpdated(entity, move.to_player_inventory ? new List<int> { move.source_slot } : slots, false));
            if (block != Chest)
                Smelt(player.Opened.Value, events);
        }

        /// <summary>
        /// Runs the furnace there on to now, with the game's recipes and burn times: an item whose
        /// time is up leaves the source slot (0) and its result joins the output (2); a fuel whose
        /// time is up goes out, and the next fuel item (1) is lit while there is something to
        /// smelt; an item burns while the fuel does. Whoever has it open gets its slots and
        /// processes; everyone with its chunk sees it lit (62) while the fuel burns, else 61.
        /// This player's events go into events (from a timer, null: sent at once). Runs again,
        /// from a timer, when the next fuel or item is due.
        /// </summary>
        private void Smelt((int X, int Z, int Index) at, List<pMessage> events)
        {
            var key = EntityKey(at);
            var block = _world.GetBlock(at.X, at.Z, at.Index);
            if ((block.Id != FurnaceOff && block.Id != FurnaceOn) || !_world.Contents.TryGetValue(key, out var slots))
                return;
            if (!_world.Furnaces.TryGetValue(key, out var furnace))
                _world.Furnaces[key] = furnace = new pFurnace { fuel_burning_process = new pProcess(), item_burning_process = new pProcess() };
            var fuel = furnace.fuel_burning_process;
            var item = furnace.item_burning_process;
            var now = Program.Tick;
            var changed = false;
            while (true)
            {
                if (item.is_active && item.end_time <= now && item.end_time <= fuel.end_time)
                {
                    item.is_active = false;
                    if (Smeltable(slots))
                    {
                        var result = FurnaceRecipes.GetSmeltingResult(Stack(slots[0]));
                        Take(slots, 0, 1);
                        slots[2] = slots[2] ?? new pItemStack { item_type = result.Item.Id, metadata = result.ItemDamage };
                        slots[2].size += result.StackSize;
                    }
                }
                else if (fuel.is_active && fuel.end_time <= now)
                {
                    fuel.is_active = false;
                    if (item.is_active)
                        item.is_active = Smeltable(slots) && Burn(slots, fuel, fuel.end_time);
                }
                else
                    break;
                changed = true;
            }
            var smeltable = Smeltable(slots);
            if (!fuel.is_active && smeltable)
                changed |= Burn(slots, fuel, now);
            if (item.is_active != (fuel.is_active && smeltable))
            {
                (item.is_active, item.start_time, item.end_time) = (!item.is_active, now, now + SmeltTicks);
                changed = true;
            }
            if (!changed)
                return;
            var updated = new pMessage { type = pMessage.Type.BLOCK_ENTITY_UPDATED_EVENT, block_entity_updated_event = new pBlockEntityUpdatedEvent { entity = BlockEntity(at, block.Id) } };
            var lit = fuel.is_active ? FurnaceOn : FurnaceOff;
            if (lit != block.Id)
                _world.PutBlock(at.X, at.Z, at.Index, lit, block.Data);
            foreach (var (id, connection) in _world.Present.ToList())
            {
                var send = connection == this && events != null ? events.Add : (Action<pMessage>)connection.Send;
                if (_world.Players[id].Opened == at)
                {
                    send(InventoryUpdated(slots, new[] { 0, 1, 2 }, false));
                    send(updated);
                }
                if (lit != block.Id && connection._session.Subscribed.Contains((at.X, at.Z)))
                    send(Message(pMessage.Type.PUT_BLOCK_EVENT, m => m.put_block_event = new pPutBlockEvent { chunk_position = new pChunkPosition { x = at.X, z = at.Z }, block_index = at.Index, block_tdl = lit | block.Data << 16 }));
            }
            if (fuel.is_active)
                Task.Delay((int)Math.Max(0, (Math.Min(fuel.end_time, item.is_active ? item.end_time : long.MaxValue) - Program.Tick) * 50) + 50).ContinueWith(_ =>
                {
                    lock (Program.Gate)
                    {
                        Smelt(at, null);
                        Program.Save();
                    }
                });
        }

        /// <summary>Whether the source slot holds something the game smelts, and the output has room for its result.</summary>
        private static bool Smeltable(pItemStack[] slots)
        {
            if (slots[0] == null || !FurnaceRecipes.ItemIsSource(Stack(slots[0])))
                return false;
            var result = FurnaceRecipes.GetSmeltingResult(Stack(slots[0]));
            return slots[2] == null || (slots[2].item_type == result.Item.Id && slots[2].metadata == result.ItemDamage && slots[2].size + result.StackSize <= MaxStack(result.Item.Id));
        }

        /// <summary>Lights the next fuel item from the fuel slot (1) at that tick, for the game's burn time; false when it holds none.</summary>
        private static bool Burn(pItemStack[] slots, pProcess fuel, long from)
        {
            var time = slots[1] == null ? 0 : FurnaceRecipes.GetItemBurnTime(Stack(slots[1]));
            if (time <= 0)
                return false;
            Take(slots, 1, 1);
            (fuel.is_active, fuel.start_time, fuel.end_time) = (true, from, from + time);
            return true;
        }

        private static ItemStack Stack(pItemStack stack)
        {
            return new ServerItems().CreateItemStack(stack.item_type, (byte)stack.size, stack.metadata);
        }

        /// <summary>
        /// CHANGE_ARMOR_ACTION: armour (ids 298-317: helmet, chest plate, leggings, boots of each
        /// material; a pumpkin, 86, as a helmet) from an inventory slot swaps with what its armour
        /// slot holds; from an armour slot it goes back into the inventory.
        /// </summary>
        private void ChangeArmor(Player player, int slot, List<pMessage> events)
        {
            var stack = slot >= 0 && slot < Slots ? player.Inventory[slot] : null;
            if (stack == null)
                return;
            if (slot >= InventorySlots)
            {
                var free = Array.FindIndex(player.Inventory, 0, InventorySlots, s => s == null);
                if (free < 0)
                    return;
                player.Inventory[free] = stack;
                player.Inventory[slot] = null;
                events.Add(InventoryUpdated(player.Inventory, new[] { slot, free }, true));
                return;
            }
            if (stack.item_type != 86 && (stack.item_type < 298 || stack.item_type > 317))
                return;
            var armor = InventorySlots + (stack.item_type == 86 ? 0 : (stack.item_type - 298) % 4);
            (player.Inventory[slot], player.Inventory[armor]) = (player.Inventory[armor], stack);
            events.Add(InventoryUpdated(player.Inventory, new[] { slot, armor }, true));
        }

        /// <summary>
        /// HIT_ENTITY_ACTION on another player on this map: a heart off its health; both get
        /// ENTITY_DAMAGED_EVENT, the target its new health too. The damage is the target's
        /// connection's, so that its drops at death reach every other player with that chunk.
        /// </summary>
        private void Hit(long target, List<pMessage> events)
        {
            if (target == _account.Id || !_world.Players.TryGetValue(target, out var struck) || struck.Health <= 0
                || !_world.Present.TryGetValue(target, out var connection))
            {
                events.Add(new pMessage { type = pMessage.Type.ACTION_FAILED_EVENT, action_failed_event = new pActionFailedEvent { error_code = ActionError.INVALID_REQUEST } });
                return;
            }
            var damaged = new pMessage { type = pMessage.Type.ENTITY_DAMAGED_EVENT, entity_damaged_event = new pEntityDamagedEvent { target_id = target, source_id = _account.Id } };
            events.Add(damaged);
            var toTarget = new List<pMessage>();
            connection.Damage(struck, target, 2, _account.Id, toTarget);
            toTarget.ForEach(connection.Send);
        }
    }
}
