/*
 * Defines protobuf-net message contracts for the game's wire and storage data, all plain property
 * bags with no logic of their own. pChunkExtraData is the largest tree: its lists hold
 * pBlockEntity records, which can carry a pInventory of pItemStack and a pFurnace with two
 * pProcess timers, and pMapEntity records, which carry a position, a type and optional per-kind
 * sub-messages such as pItemEntity or pSheep. pPlayerInfo and pArmor hold player state, while the
 * event classes carry one player or block change each. Every class keeps an extension object, so
 * fields that its contract does not declare survive a read-then-write cycle.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace protocol {
/// <summary>
/// The contract Name is used by protobuf-net when it describes the schema, while the binary format
/// identifies each property only by its member number; renaming a C# property is therefore
/// harmless, but changing a number breaks data written earlier.
/// </summary>
[ProtoContract (Name = @"pRentedChunk")]
[global::System.Serializable]
public class pRentedChunk : global::ProtoBuf.IExtensible {
/// <summary>
/// The deserializer builds instances through this parameterless constructor before filling
/// properties, so it has to stay public and free of side effects.
/// </summary>
public pRentedChunk() {}
    
/// <summary>
/// Starts as null because the constructor creates no pChunkPosition, so code that builds a message
/// assigns one itself; being required, it is written on every serialization.
/// </summary>
private pChunkPosition _position;
[ProtoMember (1, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
public pChunkPosition position {
  get { return _position; }
  set { _position = value; }
}
private long _rent_time_left;
/// <summary>
/// TwosComplement encodes the value as a plain varint, so small positives are short but any
/// negative value costs the full ten bytes; because the member is required, a value of 0 is still
/// written.
/// </summary>
[ProtoMember (2, IsRequired = true, Name = @"rent_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public long rent_time_left {
  get { return _rent_time_left; }
  set { _rent_time_left = value; }
}
/// <summary>
/// The initializer and the DefaultValue below must agree: an empty title equals the default, is
/// left off the wire, and a reader that finds no field 3 keeps this same empty string, so the value
/// round-trips unchanged.
/// </summary>
private string _title = "";
[global::System.ComponentModel.DefaultValue("")]
[ProtoMember (3, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
public string title {
  get { return _title; }
  set { _title = value; }
}
/// <summary>
/// Holds fields the reader met but this contract does not declare, so a newer sender's extra data
/// is kept and written back out instead of being dropped.
/// </summary>
private global::ProtoBuf.IExtension extensionObject;
/// <summary>
/// Explicit interface implementation used by protobuf-net; the helper creates the extension store
/// lazily, only when createIfMissing is true, so messages without unknown fields never allocate
/// one.
/// </summary>
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pExchangedItem")]
[global::System.Serializable]
public class pExchangedItem : global::ProtoBuf.IExtensible {
public pExchangedItem() {}
    
/// <summary>
/// Required, so it is written even when 0.
/// </summary>
private int _exchange_id;
[ProtoMember (1, IsRequired = true, Name = @"exchange_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int exchange_id {
  get { return _exchange_id; }
  set { _exchange_id = value; }
}
/// <summary>
/// A count of 0 matches the default and is omitted; a reader that sees no field 2 leaves 0 here,
/// which gives the same value, though the wire cannot tell an explicit 0 from an absent count.
/// </summary>
private int _count = default;
[ProtoMember (2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int count {
  get { return _count; }
  set { _count = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pItemStack")]
[global::System.Serializable]
public class pItemStack : global::ProtoBuf.IExtensible {
public pItemStack() {}
    
/// <summary>
/// Both item_type and size are required, so each is written even when 0; metadata below is
/// optional.
/// </summary>
private int _item_type;
[ProtoMember (1, IsRequired = true, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int item_type {
  get { return _item_type; }
  set { _item_type = value; }
}
private int _size;
[ProtoMember (2, IsRequired = true, Name = @"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int size {
  get { return _size; }
  set { _size = value; }
}
/// <summary>
/// Defaults to 0, so only non-zero metadata costs bytes on the wire.
/// </summary>
private int _metadata = default;
[ProtoMember (3, IsRequired = false, Name = @"metadata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int metadata {
  get { return _metadata; }
  set { _metadata = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pInventory")]
[global::System.Serializable]
public class pInventory : global::ProtoBuf.IExtensible {
public pInventory() {}
    
/// <summary>
/// The list is readonly and has no setter, so the deserializer adds decoded stacks to this existing
/// instance; merging into an object that already holds stacks appends rather than replaces. An
/// empty list writes nothing, and reading such a message yields an empty list, not null.
/// </summary>
private readonly global::System.Collections.Generic.List<pItemStack> _item_stacks = new global::System.Collections.Generic.List<pItemStack>();
[ProtoMember (1, Name = @"item_stacks", DataFormat = global::ProtoBuf.DataFormat.Default)]
public global::System.Collections.Generic.List<pItemStack> item_stacks {
  get { return _item_stacks; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pProcess")]
[global::System.Serializable]
public class pProcess : global::ProtoBuf.IExtensible {
public pProcess() {}
    
/// <summary>
/// Required, so false is still written; the two time fields after it are optional and disappear
/// from the wire when left at 0.
/// </summary>
private bool _is_active;
[ProtoMember (1, IsRequired = true, Name = @"is_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
public bool is_active {
  get { return _is_active; }
  set { _is_active = value; }
}
/// <summary>
/// Holds a long in the same varint form as the other time values; 0 is the default and is not
/// written, so a reader sees 0 whether the sender set it or not.
/// </summary>
private long _start_time = default;
[ProtoMember (2, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(long))]
public long start_time {
  get { return _start_time; }
  set { _start_time = value; }
}
private long _end_time = default;
[ProtoMember (3, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(long))]
public long end_time {
  get { return _end_time; }
  set { _end_time = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pFurnace")]
[global::System.Serializable]
public class pFurnace : global::ProtoBuf.IExtensible {
public pFurnace() {}
    
/// <summary>
/// Null means the sub-message is omitted; after a read it stays null unless the data contained
/// field 1, so readers check for null before touching it.
/// </summary>
private pProcess _fuel_burning_process = default;
[ProtoMember (1, IsRequired = false, Name = @"fuel_burning_process", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pProcess fuel_burning_process {
  get { return _fuel_burning_process; }
  set { _fuel_burning_process = value; }
}
/// <summary>
/// Independent of the fuel process: either, both or neither may be present.
/// </summary>
private pProcess _item_burning_process = default;
[ProtoMember (2, IsRequired = false, Name = @"item_burning_process", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pProcess item_burning_process {
  get { return _item_burning_process; }
  set { _item_burning_process = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pBlockEntity")]
[global::System.Serializable]
public class pBlockEntity : global::ProtoBuf.IExtensible {
public pBlockEntity() {}
    
private pBlockEntityType _type;
[ProtoMember (1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public pBlockEntityType type {
  get { return _type; }
  set { _type = value; }
}
/// <summary>
/// Optional here, unlike in pRentedChunk and pPutBlockEvent where the chunk position is required; a
/// null value is simply not written.
/// </summary>
private pChunkPosition _chunk_position = default;
[ProtoMember (2, IsRequired = false, Name = @"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pChunkPosition chunk_position {
  get { return _chunk_position; }
  set { _chunk_position = value; }
}
/// <summary>
/// Required, so index 0 is still written.
/// </summary>
private int _block_index;
[ProtoMember (3, IsRequired = true, Name = @"block_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int block_index {
  get { return _block_index; }
  set { _block_index = value; }
}
/// <summary>
/// Null when absent on the wire; a present inventory with no stacks comes back as a non-null object
/// with an empty list.
/// </summary>
private pInventory _inventory = default;
[ProtoMember (4, IsRequired = false, Name = @"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pInventory inventory {
  get { return _inventory; }
  set { _inventory = value; }
}
private pFurnace _furnace = default;
/// <summary>
/// Numbers 5 to 9 are unused in this contract; any new member has to take a number not already
/// taken here, because a reused number would be read by older data as this furnace.
/// </summary>
[ProtoMember (10, IsRequired = false, Name = @"furnace", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pFurnace furnace {
  get { return _furnace; }
  set { _furnace = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pChunkExtraData")]
[global::System.Serializable]
public class pChunkExtraData : global::ProtoBuf.IExtensible {
public pChunkExtraData() {}
    
/// <summary>
/// Both lists follow the getter-only pattern of pInventory: items are appended by the reader, and
/// an empty list writes nothing.
/// </summary>
private readonly global::System.Collections.Generic.List<pBlockEntity> _block_entity = new global::System.Collections.Generic.List<pBlockEntity>();
[ProtoMember (1, Name = @"block_entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
public global::System.Collections.Generic.List<pBlockEntity> block_entity {
  get { return _block_entity; }
}
    
private readonly global::System.Collections.Generic.List<pMapEntity> _map_entity = new global::System.Collections.Generic.List<pMapEntity>();
[ProtoMember (2, Name = @"map_entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
public global::System.Collections.Generic.List<pMapEntity> map_entity {
  get { return _map_entity; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pMapEntity")]
[global::System.Serializable]
public class pMapEntity : global::ProtoBuf.IExtensible {
public pMapEntity() {}
    
/// <summary>
/// Required, and like other required references it starts as null until assigned.
/// </summary>
private pMapPosition _position;
[ProtoMember (1, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
public pMapPosition position {
  get { return _position; }
  set { _position = value; }
}
private pMapEntityType _type;
[ProtoMember (2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public pMapEntityType type {
  get { return _type; }
  set { _type = value; }
}
/// <summary>
/// 0 is the default, so entities whose id is 0 carry no id field at all.
/// </summary>
private long _entity_id = default;
[ProtoMember (3, IsRequired = false, Name = @"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(long))]
public long entity_id {
  get { return _entity_id; }
  set { _entity_id = value; }
}
private long _born_at = default;
[ProtoMember (4, IsRequired = false, Name = @"born_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(long))]
public long born_at {
  get { return _born_at; }
  set { _born_at = value; }
}
/// <summary>
/// The default is -1, not 0, and the initializer matches it: a color of -1 is skipped when writing,
/// and on reading a missing field 5 leaves -1, so -1 round-trips; a 0 color, by contrast, is
/// written as one varint byte.
/// </summary>
private int _color = -1;
[global::System.ComponentModel.DefaultValue(-1)]
[ProtoMember (5, IsRequired = false, Name = @"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int color {
  get { return _color; }
  set { _color = value; }
}
private pItemEntity _item_entity = default;
/// <summary>
/// The kind-specific sub-messages use numbers 21 to 26; nothing in this class stops several of them
/// being set at once, so that choice rests with the code that fills it.
/// </summary>
[ProtoMember (21, IsRequired = false, Name = @"item_entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pItemEntity item_entity {
  get { return _item_entity; }
  set { _item_entity = value; }
}
/// <summary>
/// pPig has no fields, so a non-null value is written as an empty sub-message; whether the property
/// is null is the only information it carries.
/// </summary>
private pPig _pig = default;
[ProtoMember (22, IsRequired = false, Name = @"pig", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pPig pig {
  get { return _pig; }
  set { _pig = value; }
}
/// <summary>
/// Null when the message had no field 23; readers check it before reading sheared.
/// </summary>
private pSheep _sheep = default;
[ProtoMember (23, IsRequired = false, Name = @"sheep", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pSheep sheep {
  get { return _sheep; }
  set { _sheep = value; }
}
/// <summary>
/// Like pig, an empty message whose presence alone can be tested.
/// </summary>
private pCow _cow = default;
[ProtoMember (24, IsRequired = false, Name = @"cow", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pCow cow {
  get { return _cow; }
  set { _cow = value; }
}
/// <summary>
/// Null unless field 25 was read; the villager and baby flags inside it are required.
/// </summary>
private pZombie _zombie = default;
[ProtoMember (25, IsRequired = false, Name = @"zombie", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pZombie zombie {
  get { return _zombie; }
  set { _zombie = value; }
}
/// <summary>
/// Empty like pig and cow, so only its presence is meaningful.
/// </summary>
private pSpider _spider = default;
[ProtoMember (26, IsRequired = false, Name = @"spider", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pSpider spider {
  get { return _spider; }
  set { _spider = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pItemEntity")]
[global::System.Serializable]
public class pItemEntity : global::ProtoBuf.IExtensible {
public pItemEntity() {}
    
/// <summary>
/// Required and starts as null, so a reader of an item entity normally finds a stack here, but a
/// freshly built one has none until assigned.
/// </summary>
private pItemStack _item_stack;
[ProtoMember (1, IsRequired = true, Name = @"item_stack", DataFormat = global::ProtoBuf.DataFormat.Default)]
public pItemStack item_stack {
  get { return _item_stack; }
  set { _item_stack = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pPig")]
[global::System.Serializable]
public class pPig : global::ProtoBuf.IExtensible {
/// <summary>
/// No members besides the extension store, so an instance serializes to zero bytes.
/// </summary>
public pPig() {}
    
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pSheep")]
[global::System.Serializable]
public class pSheep : global::ProtoBuf.IExtensible {
public pSheep() {}
    
/// <summary>
/// Required, so false is still written, letting a reader tell a sheep with false from one whose
/// flag was never sent only through the enclosing sheep field.
/// </summary>
private bool _sheared;
[ProtoMember (1, IsRequired = true, Name = @"sheared", DataFormat = global::ProtoBuf.DataFormat.Default)]
public bool sheared {
  get { return _sheared; }
  set { _sheared = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pCow")]
[global::System.Serializable]
public class pCow : global::ProtoBuf.IExtensible {
public pCow() {}
    
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pZombie")]
[global::System.Serializable]
public class pZombie : global::ProtoBuf.IExtensible {
public pZombie() {}
    
/// <summary>
/// Both flags are required and written even when false.
/// </summary>
private bool _villager;
[ProtoMember (1, IsRequired = true, Name = @"villager", DataFormat = global::ProtoBuf.DataFormat.Default)]
public bool villager {
  get { return _villager; }
  set { _villager = value; }
}
private bool _baby;
[ProtoMember (2, IsRequired = true, Name = @"baby", DataFormat = global::ProtoBuf.DataFormat.Default)]
public bool baby {
  get { return _baby; }
  set { _baby = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pSpider")]
[global::System.Serializable]
public class pSpider : global::ProtoBuf.IExtensible {
public pSpider() {}
    
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pPlayerInfo")]
[global::System.Serializable]
public class pPlayerInfo : global::ProtoBuf.IExtensible {
public pPlayerInfo() {}
    
/// <summary>
/// Every member of pPlayerInfo is optional, so a partly filled object writes only what differs from
/// its defaults; position and inventory stay null when absent.
/// </summary>
private pMapPosition _position = default;
[ProtoMember (1, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pMapPosition position {
  get { return _position; }
  set { _position = value; }
}
private pInventory _inventory = default;
[ProtoMember (2, IsRequired = false, Name = @"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pInventory inventory {
  get { return _inventory; }
  set { _inventory = value; }
}
/// <summary>
/// A health of 0 matches the default and is omitted, and a reader gets 0 back, so 0 cannot be told
/// apart from a message with no health field.
/// </summary>
private int _health = default;
[ProtoMember (3, IsRequired = false, Name = @"health", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int health {
  get { return _health; }
  set { _health = value; }
}
private int _hand_slot = default;
[ProtoMember (4, IsRequired = false, Name = @"hand_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int hand_slot {
  get { return _hand_slot; }
  set { _hand_slot = value; }
}
/// <summary>
/// False is the default and is not written.
/// </summary>
private bool _in_battle = default;
[ProtoMember (5, IsRequired = false, Name = @"in_battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(default(bool))]
public bool in_battle {
  get { return _in_battle; }
  set { _in_battle = value; }
}
    
/// <summary>
/// Getter-only list of ints: each value goes out as a TwosComplement varint, and reading appends to
/// this same list instance.
/// </summary>
private readonly global::System.Collections.Generic.List<int> _hotbar = new global::System.Collections.Generic.List<int>();
[ProtoMember (6, Name = @"hotbar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public global::System.Collections.Generic.List<int> hotbar {
  get { return _hotbar; }
}
private int _armor_points = default;
[ProtoMember (7, IsRequired = false, Name = @"armor_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int armor_points {
  get { return _armor_points; }
  set { _armor_points = value; }
}
private int _food_points = default;
[ProtoMember (8, IsRequired = false, Name = @"food_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int food_points {
  get { return _food_points; }
  set { _food_points = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pArmor")]
[global::System.Serializable]
public class pArmor : global::ProtoBuf.IExtensible {
public pArmor() {}
 
/// <summary>
/// All four slots default to 0 and are skipped when 0; an all-zero pArmor serializes to an empty
/// message, though a non-null armor property still writes it.
/// </summary>
private int _helmet = default;
[ProtoMember (1, IsRequired = false, Name = @"helmet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int helmet {
  get { return _helmet; }
  set { _helmet = value; }
}
private int _chest = default;
[ProtoMember (2, IsRequired = false, Name = @"chest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int chest {
  get { return _chest; }
  set { _chest = value; }
}
private int _legging = default;
[ProtoMember (3, IsRequired = false, Name = @"legging", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int legging {
  get { return _legging; }
  set { _legging = value; }
}
private int _boot = default;
[ProtoMember (4, IsRequired = false, Name = @"boot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int boot {
  get { return _boot; }
  set { _boot = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pPlayerMoveEvent")]
[global::System.Serializable]
public class pPlayerMoveEvent : global::ProtoBuf.IExtensible {
public pPlayerMoveEvent() {}
    
private long _player_id;
/// <summary>
/// Required, so the id is written even when 0.
/// </summary>
[ProtoMember (1, IsRequired = true, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public long player_id {
  get { return _player_id; }
  set { _player_id = value; }
}
private pMapPosition _player_position;
/// <summary>
/// Required reference that starts as null until assigned.
/// </summary>
[ProtoMember (2, IsRequired = true, Name = @"player_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
public pMapPosition player_position {
  get { return _player_position; }
  set { _player_position = value; }
}
/// <summary>
/// False is omitted; only true costs a byte on the wire.
/// </summary>
private bool _is_instant = default;
[ProtoMember (3, IsRequired = false, Name = @"is_instant", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(default(bool))]
public bool is_instant {
  get { return _is_instant; }
  set { _is_instant = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pHandEvent")]
[global::System.Serializable]
public class pHandEvent : global::ProtoBuf.IExtensible {
public pHandEvent() {}

private long _player_id;
[ProtoMember (1, IsRequired = true, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public long player_id {
  get { return _player_id; }
  set { _player_id = value; }
}
private HandGesture _gesture;
/// <summary>
/// Required, so its numeric value is always written, including 0.
/// </summary>
[ProtoMember (2, IsRequired = true, Name = @"gesture", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public HandGesture gesture {
  get { return _gesture; }
  set { _gesture = value; }
}
private int _item = default;
/// <summary>
/// 0 is the default and is left off the wire.
/// </summary>
[ProtoMember (3, IsRequired = false, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int item {
  get { return _item; }
  set { _item = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pPlayerUpdatedEvent")]
[global::System.Serializable]
public class pPlayerUpdatedEvent : global::ProtoBuf.IExtensible {
public pPlayerUpdatedEvent() {}
    
private long _player_id;
[ProtoMember (1, IsRequired = true, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public long player_id {
  get { return _player_id; }
  set { _player_id = value; }
}
private pArmor _armor = default;
/// <summary>
/// Null means no armor update was sent; readers check it before use.
/// </summary>
[ProtoMember (2, IsRequired = false, Name = @"armor", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public pArmor armor {
  get { return _armor; }
  set { _armor = value; }
}
/// <summary>
/// Uses -1 as its default, matching the initializer, so a skin of -1 is not written and comes back
/// as -1 after reading; any other value, including 0, is written.
/// </summary>
private int _skin = -1;
[global::System.ComponentModel.DefaultValue(-1)]
[ProtoMember (3, IsRequired = false, Name = @"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int skin {
  get { return _skin; }
  set { _skin = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}



[ProtoContract (Name = @"pPutBlockEvent")]
[global::System.Serializable]
public class pPutBlockEvent : global::ProtoBuf.IExtensible {
  /// <summary>
  /// Deserializer entry point, like the other parameterless constructors here.
  /// </summary>
  public pPutBlockEvent() {}  

private pChunkPosition _chunk_position;
[ProtoMember (1, IsRequired = true, Name = @"chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
public pChunkPosition chunk_position {
  get { return _chunk_position; }
  set { _chunk_position = value; }
}
private int _block_index;
[ProtoMember (2, IsRequired = true, Name = @"block_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int block_index {
  get { return _block_index; }
  set { _block_index = value; }
}
private int _block_tdl;
/// <summary>
/// Required int written as a varint even when 0; its value is not interpreted anywhere in this
/// contract.
/// </summary>
[ProtoMember (3, IsRequired = true, Name = @"block_tdl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
public int block_tdl {
  get { return _block_tdl; }
  set { _block_tdl = value; }
}
private long _player_id = default;
/// <summary>
/// Optional with default 0, so an event built without a player id carries no field 4, and a reader
/// sees 0 in that case.
/// </summary>
[ProtoMember (4, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(long))]
public long player_id {
  get { return _player_id; }
  set { _player_id = value; }
}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
    return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}

}
