/*
 * Declares the action messages as protobuf-net contracts. Each class is a plain data holder with
 * no logic of its own, and its attributes alone decide how it is serialized. Fields marked
 * IsRequired are always written, even at their default value. Optional fields with a DefaultValue
 * are left off the wire when they equal that default, and read back as the field initializer's
 * value when absent. Repeated fields are get-only lists that deserialization fills in place. Every
 * class implements IExtensible, so fields it does not declare are kept after a read and written
 * back out on the next write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  // Client-to-server actions. Field numbers and wire formats follow LorleTix's Write/Read.
  [Serializable, ProtoContract(Name = @"pAddToInventoryAction")]
  public class pAddToInventoryAction : IExtensible
  {
    /// <summary>
    /// Required nested message at field 1. It is written length-delimited: tag byte 0x0A (field 1,
    /// wire type 2), then the byte length, then the pItemStack's own encoded fields.
    /// </summary>
    private pItemStack _item_stack;
    /// <summary>
    /// Only the number 1 reaches the wire. The Name strings here and on ProtoContract serve schema
    /// output, so renaming a C# property keeps old bytes readable, while changing a field number
    /// breaks every peer still using the old number.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"item_stack", DataFormat = DataFormat.Default)]
    public pItemStack item_stack { get { return _item_stack; } set { _item_stack = value; } }
    /// <summary>
    /// Holds fields whose numbers this contract does not declare. Extensible.GetExtensionObject
    /// allocates it only when createIfMissing is true, so a message without unknown fields leaves
    /// it null. Every class in this file repeats this pattern, and it is what lets data from a
    /// sender with a wider contract pass through a read and write unchanged.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the hook is reachable only through the IExtensible interface and
    /// not as a public member of the action.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This class and the two other single-receipt purchase actions below share one shape: a required
  /// string at field 1. The same receipt therefore produces byte-identical payloads in all three,
  /// and only the type the receiver decodes into tells them apart.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pAmazonPurchaseAction")]
  public class pAmazonPurchaseAction : IExtensible
  {
    /// <summary>
    /// A string is written as a length prefix plus UTF-8 bytes. Because the field is required, an
    /// empty receipt still emits tag 0x0A and a length byte 0.
    /// </summary>
    private string _receipt;
    [ProtoMember(1, IsRequired = true, Name = @"receipt", DataFormat = DataFormat.Default)]
    public string receipt { get { return _receipt; } set { _receipt = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as the previous purchase action: one required receipt string at field 1.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pAppStorePurchaseAction")]
  public class pAppStorePurchaseAction : IExtensible
  {
    private string _receipt;
    [ProtoMember(1, IsRequired = true, Name = @"receipt", DataFormat = DataFormat.Default)]
    public string receipt { get { return _receipt; } set { _receipt = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pApplyItemToBlockAction")]
  public class pApplyItemToBlockAction : IExtensible
  {
    /// <summary>
    /// The chunk_position plus block_index pair recurs across the apply, open, close, move, put and
    /// use actions, always as field 1 and field 2. Keeping those numbers aligned lets the same two
    /// values be read the same way in each.
    /// </summary>
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private int _block_index;
    /// <summary>
    /// TwosComplement on an int means a plain varint. For example, index 300 encodes as tag 0x10
    /// followed by 0xAC 0x02. Any negative value is sign-extended to 64 bits and always takes ten
    /// bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"block_index", DataFormat = DataFormat.TwosComplement)]
    public int block_index { get { return _block_index; } set { _block_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pApplyItemToEntityAction")]
  public class pApplyItemToEntityAction : IExtensible
  {
    /// <summary>
    /// Here the position is field 1 and the entity id field 2. pHitEntityAction and pPickItemAction
    /// use the reverse numbering, so code copying values between these classes must go by property
    /// name, not by field order.
    /// </summary>
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    /// <summary>
    /// A long varint: ids from 0 to 127 take one byte after the tag, and each further 7 bits of
    /// magnitude adds a byte, up to ten.
    /// </summary>
    private long _entity_id;
    [ProtoMember(2, IsRequired = true, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)]
    public long entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChangeArmorAction")]
  public class pChangeArmorAction : IExtensible
  {
    /// <summary>
    /// Required int: a source_slot of 0 is still written as 0x08 0x00, because IsRequired forces
    /// output even at the default value.
    /// </summary>
    private int _source_slot;
    [ProtoMember(1, IsRequired = true, Name = @"source_slot", DataFormat = DataFormat.TwosComplement)]
    public int source_slot { get { return _source_slot; } set { _source_slot = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChangeNicknameAction")]
  public class pChangeNicknameAction : IExtensible
  {
    /// <summary>
    /// The nickname passes through with no length or content check in this class; empty strings and
    /// any Unicode text encode the same way as other strings.
    /// </summary>
    private string _nickname;
    [ProtoMember(1, IsRequired = true, Name = @"nickname", DataFormat = DataFormat.Default)]
    public string nickname { get { return _nickname; } set { _nickname = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChangeSkinAction")]
  public class pChangeSkinAction : IExtensible
  {
    /// <summary>
    /// Required varint at field 1; its numeric meaning is left entirely to the code that reads it.
    /// </summary>
    private int _skin;
    [ProtoMember(1, IsRequired = true, Name = @"skin", DataFormat = DataFormat.TwosComplement)]
    public int skin { get { return _skin; } set { _skin = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChatAction")]
  public class pChatAction : IExtensible
  {
    /// <summary>
    /// Required length-delimited string. An empty message is still sent as tag 0x0A plus a zero
    /// length.
    /// </summary>
    private string _message;
    [ProtoMember(1, IsRequired = true, Name = @"message", DataFormat = DataFormat.Default)]
    public string message { get { return _message; } set { _message = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pCleanupRentedChunksAction")]
  public class pCleanupRentedChunksAction : IExtensible
  {
    /// <summary>
    /// Repeated field. The list is readonly and created up front, so it is never null; callers fill
    /// it with Add instead of assigning. Deserialization appends decoded items to this same
    /// instance. Without IsPacked, each position is written as its own field-1 entry, so three
    /// positions give three tag-prefixed submessages, and an empty list writes nothing.
    /// </summary>
    private readonly List<pChunkPosition> _chunk_positions = new List<pChunkPosition>();
    [ProtoMember(1, Name = @"chunk_positions", DataFormat = DataFormat.Default)]
    public List<pChunkPosition> chunk_positions { get { return _chunk_positions; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pCloseBlockEntityAction")]
  public class pCloseBlockEntityAction : IExtensible
  {
    /// <summary>
    /// Same position-plus-index layout as the other block actions, with field 1 as the nested chunk
    /// position.
    /// </summary>
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private int _block_index;
    /// <summary>
    /// Required varint at field 2, encoded exactly like block_index in pApplyItemToBlockAction.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"block_index", DataFormat = DataFormat.TwosComplement)]
    public int block_index { get { return _block_index; } set { _block_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pConsumeHandItemAction")]
  public class pConsumeHandItemAction : IExtensible
  {
    /// <summary>
    /// The class declares no data fields, so an instance serializes to zero bytes unless it carries
    /// unknown fields, and its meaning must come from whatever frames it. pDisconnectAction,
    /// pLeaveMapAction, pLogoutAction, pPlayerActivatedAction, pPlayerTestAction, pRespawnAction
    /// and pSuicideAction are built the same way.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pCraftItemAction")]
  public class pCraftItemAction : IExtensible
  {
    /// <summary>
    /// Required varint. Nothing here bounds the value, so any int, including a negative one at ten
    /// bytes, is accepted for encoding.
    /// </summary>
    private int _recipe_id;
    [ProtoMember(1, IsRequired = true, Name = @"recipe_id", DataFormat = DataFormat.TwosComplement)]
    public int recipe_id { get { return _recipe_id; } set { _recipe_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pDisconnectAction")]
  public class pDisconnectAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pDropItemAction")]
  public class pDropItemAction : IExtensible
  {
    /// <summary>
    /// slot and count are both required and unbounded in this class. A count of 0 is still written
    /// (0x10 0x00), and a negative count is encoded as a ten-byte varint rather than rejected.
    /// </summary>
    private int _slot;
    [ProtoMember(1, IsRequired = true, Name = @"slot", DataFormat = DataFormat.TwosComplement)]
    public int slot { get { return _slot; } set { _slot = value; } }
    private int _count;
    [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
    public int count { get { return _count; } set { _count = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pExchangeAction")]
  public class pExchangeAction : IExtensible
  {
    private int _exchange_id;
    [ProtoMember(1, IsRequired = true, Name = @"exchange_id", DataFormat = DataFormat.TwosComplement)]
    public int exchange_id { get { return _exchange_id; } set { _exchange_id = value; } }
    /// <summary>
    /// Optional with default 0. An amount of 0 is left off the wire, and an absent field reads back
    /// as 0 through the initializer, so the receiver cannot tell "sent 0" from "not sent". Example:
    /// exchange_id 5 with amount 0 encodes as just 0x08 0x05.
    /// </summary>
    private int _amount = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"amount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int amount { get { return _amount; } set { _amount = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pFallDownAction")]
  public class pFallDownAction : IExtensible
  {
    /// <summary>
    /// FixedSize on a float selects the 32-bit fixed wire type: tag 0x0D, then four little-endian
    /// IEEE 754 bytes. Every value costs five bytes, whether 0.0 or 1e30.
    /// </summary>
    private float _fall_height;
    [ProtoMember(1, IsRequired = true, Name = @"fall_height", DataFormat = DataFormat.FixedSize)]
    public float fall_height { get { return _fall_height; } set { _fall_height = value; } }
    /// <summary>
    /// Required nested map position at field 2, written length-delimited after the fixed-size
    /// height.
    /// </summary>
    private pMapPosition _landing_position;
    [ProtoMember(2, IsRequired = true, Name = @"landing_position", DataFormat = DataFormat.Default)]
    public pMapPosition landing_position { get { return _landing_position; } set { _landing_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pGetPortalStatusAction")]
  public class pGetPortalStatusAction : IExtensible
  {
    /// <summary>
    /// An enum is written as a varint of its underlying number. Because the field is required, the
    /// member whose value is 0 is still sent as 0x08 0x00.
    /// </summary>
    private pDirection _direction;
    [ProtoMember(1, IsRequired = true, Name = @"direction", DataFormat = DataFormat.TwosComplement)]
    public pDirection direction { get { return _direction; } set { _direction = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pGooglePlayPurchaseAction")]
  public class pGooglePlayPurchaseAction : IExtensible
  {
    /// <summary>
    /// Same receipt-string layout as the other purchase actions.
    /// </summary>
    private string _receipt;
    [ProtoMember(1, IsRequired = true, Name = @"receipt", DataFormat = DataFormat.Default)]
    public string receipt { get { return _receipt; } set { _receipt = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pHandAction")]
  public class pHandAction : IExtensible
  {
    /// <summary>
    /// Required enum varint. The gesture is always present on the wire, while the item alongside it
    /// is optional.
    /// </summary>
    private HandGesture _gesture;
    [ProtoMember(1, IsRequired = true, Name = @"gesture", DataFormat = DataFormat.TwosComplement)]
    public HandGesture gesture { get { return _gesture; } set { _gesture = value; } }
    /// <summary>
    /// Optional with default 0. An item of 0 is omitted, and a missing field reads as 0, so a
    /// gesture with no item and one with item 0 decode identically.
    /// </summary>
    private int _item = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"item", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item { get { return _item; } set { _item = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pHitEntityAction")]
  public class pHitEntityAction : IExtensible
  {
    /// <summary>
    /// Field 1 is the entity id and field 2 the chunk position, the reverse of
    /// pApplyItemToEntityAction; field numbers, not declaration order, fix the byte layout.
    /// </summary>
    private long _entity_id;
    [ProtoMember(1, IsRequired = true, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)]
    public long entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private pChunkPosition _chunk_position;
    [ProtoMember(2, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pJoinMapAction")]
  public class pJoinMapAction : IExtensible
  {
    /// <summary>
    /// Required bool, written as tag 0x08 plus one varint byte, 0 or 1, so false is still present
    /// on the wire.
    /// </summary>
    private bool _should_restore_last_position;
    [ProtoMember(1, IsRequired = true, Name = @"should_restore_last_position", DataFormat = DataFormat.Default)]
    public bool should_restore_last_position { get { return _should_restore_last_position; } set { _should_restore_last_position = value; } }
    /// <summary>
    /// Optional nested message defaulting to null. A null position is omitted entirely, and a
    /// missing field leaves the property null after reading, so code using it must handle null.
    /// </summary>
    private pChunkPosition _chunk_position = null;
    [ProtoMember(2, IsRequired = false, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pLeaveMapAction")]
  public class pLeaveMapAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pLoginAction")]
  public class pLoginAction : IExtensible
  {
    /// <summary>
    /// type is required, but nothing here ties it to which credentials field is filled. Either,
    /// both or neither of the optional objects may be set, and each non-null one is written under
    /// field 2 or 3.
    /// </summary>
    private pCredentialsType _type;
    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public pCredentialsType type { get { return _type; } set { _type = value; } }
    /// <summary>
    /// Null by default and omitted when null; after reading, it stays null unless field 2 was
    /// present.
    /// </summary>
    private pGuestLoginCredentials _guest_login_credentials = null;
    [ProtoMember(2, IsRequired = false, Name = @"guest_login_credentials", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public pGuestLoginCredentials guest_login_credentials { get { return _guest_login_credentials; } set { _guest_login_credentials = value; } }
    private pFacebookLoginCredentials _facebook_login_credentials = null;
    [ProtoMember(3, IsRequired = false, Name = @"facebook_login_credentials", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public pFacebookLoginCredentials facebook_login_credentials { get { return _facebook_login_credentials; } set { _facebook_login_credentials = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pLogoutAction")]
  public class pLogoutAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pMoveInventoryItemAction")]
  public class pMoveInventoryItemAction : IExtensible
  {
    /// <summary>
    /// The source is addressed by chunk position and block index. Slot, item type and count follow
    /// as required varints, and the destination is chosen by to_player_inventory and target_slot.
    /// </summary>
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private int _block_index;
    [ProtoMember(2, IsRequired = true, Name = @"block_index", DataFormat = DataFormat.TwosComplement)]
    public int block_index { get { return _block_index; } set { _block_index = value; } }
    private int _source_slot;
    [ProtoMember(3, IsRequired = true, Name = @"source_slot", DataFormat = DataFormat.TwosComplement)]
    public int source_slot { get { return _source_slot; } set { _source_slot = value; } }
    private int _item_type;
    [ProtoMember(4, IsRequired = true, Name = @"item_type", DataFormat = DataFormat.TwosComplement)]
    public int item_type { get { return _item_type; } set { _item_type = value; } }
    private int _count;
    [ProtoMember(5, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
    public int count { get { return _count; } set { _count = value; } }
    /// <summary>
    /// Required bool, so both directions are always explicit on the wire.
    /// </summary>
    private bool _to_player_inventory;
    [ProtoMember(6, IsRequired = true, Name = @"to_player_inventory", DataFormat = DataFormat.Default)]
    public bool to_player_inventory { get { return _to_player_inventory; } set { _to_player_inventory = value; } }
    /// <summary>
    /// Optional field defaulting to -1 rather than 0. Left at -1, field 7 is omitted, and the
    /// receiver's new instance starts at -1 from the initializer, so it reads -1. Set to 4, the
    /// bytes 0x38 0x04 are added. An explicit -1 cannot be distinguished from an unset value.
    /// </summary>
    private int _target_slot = -1;
    [ProtoMember(7, IsRequired = false, Name = @"target_slot", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(-1)]
    public int target_slot { get { return _target_slot; } set { _target_slot = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pOpenBlockEntityAction")]
  public class pOpenBlockEntityAction : IExtensible
  {
    /// <summary>
    /// Same required position-plus-index pair as pCloseBlockEntityAction, at the same field
    /// numbers.
    /// </summary>
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private int _block_index;
    [ProtoMember(2, IsRequired = true, Name = @"block_index", DataFormat = DataFormat.TwosComplement)]
    public int block_index { get { return _block_index; } set { _block_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPickItemAction")]
  public class pPickItemAction : IExtensible
  {
    /// <summary>
    /// Same numbering as pHitEntityAction: entity id at field 1, chunk position at field 2.
    /// </summary>
    private long _entity_id;
    [ProtoMember(1, IsRequired = true, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)]
    public long entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private pChunkPosition _chunk_position;
    [ProtoMember(2, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPingAction")]
  public class pPingAction : IExtensible
  {
    /// <summary>
    /// Required bool, so an inactive user is still sent as 0x08 0x00 rather than as an empty
    /// message.
    /// </summary>
    private bool _is_user_active;
    [ProtoMember(1, IsRequired = true, Name = @"is_user_active", DataFormat = DataFormat.Default)]
    public bool is_user_active { get { return _is_user_active; } set { _is_user_active = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPlayerActivatedAction")]
  public class pPlayerActivatedAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPlayerMoveAction")]
  public class pPlayerMoveAction : IExtensible
  {
    /// <summary>
    /// Required nested position at field 1. Together with the timestamp and landing flag, all three
    /// fields are always written.
    /// </summary>
    private pMapPosition _player_position;
    [ProtoMember(1, IsRequired = true, Name = @"player_position", DataFormat = DataFormat.Default)]
    public pMapPosition player_position { get { return _player_position; } set { _player_position = value; } }
    /// <summary>
    /// Required long varint. Its unit and epoch are not defined here, only that any long, negative
    /// ones included, round-trips exactly.
    /// </summary>
    private long _moved_at;
    [ProtoMember(2, IsRequired = true, Name = @"moved_at", DataFormat = DataFormat.TwosComplement)]
    public long moved_at { get { return _moved_at; } set { _moved_at = value; } }
    /// <summary>
    /// Required bool at field 3, written as tag 0x18 plus 0 or 1.
    /// </summary>
    private bool _is_landing;
    [ProtoMember(3, IsRequired = true, Name = @"is_landing", DataFormat = DataFormat.Default)]
    public bool is_landing { get { return _is_landing; } set { _is_landing = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPlayerTestAction")]
  public class pPlayerTestAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPutBlockAction")]
  public class pPutBlockAction : IExtensible
  {
    /// <summary>
    /// Position and index at fields 1 and 2, as in the other block actions, plus a third required
    /// int.
    /// </summary>
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private int _block_index;
    [ProtoMember(2, IsRequired = true, Name = @"block_index", DataFormat = DataFormat.TwosComplement)]
    public int block_index { get { return _block_index; } set { _block_index = value; } }
    /// <summary>
    /// Required varint at field 3 (tag 0x18); no range is enforced in this class.
    /// </summary>
    private int _block_tdl;
    [ProtoMember(3, IsRequired = true, Name = @"block_tdl", DataFormat = DataFormat.TwosComplement)]
    public int block_tdl { get { return _block_tdl; } set { _block_tdl = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRegisterAction")]
  public class pRegisterAction : IExtensible
  {
    /// <summary>
    /// Same pattern as pLoginAction: a required type plus two optional credential objects that the
    /// type does not constrain.
    /// </summary>
    private pCredentialsType _type;
    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public pCredentialsType type { get { return _type; } set { _type = value; } }
    /// <summary>
    /// Null by default and omitted when null; only a non-null credentials object adds field 2.
    /// </summary>
    private pGuestRegisterCredentials _guest_register_credentials = null;
    [ProtoMember(2, IsRequired = false, Name = @"guest_register_credentials", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public pGuestRegisterCredentials guest_register_credentials { get { return _guest_register_credentials; } set { _guest_register_credentials = value; } }
    private pFacebookRegisterCredentials _facebook_register_credentials = null;
    [ProtoMember(3, IsRequired = false, Name = @"facebook_register_credentials", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public pFacebookRegisterCredentials facebook_register_credentials { get { return _facebook_register_credentials; } set { _facebook_register_credentials = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRentChunksAction")]
  public class pRentChunksAction : IExtensible
  {
    /// <summary>
    /// Required varint at field 1, written even when 0, ahead of any repeated positions.
    /// </summary>
    private int _days;
    [ProtoMember(1, IsRequired = true, Name = @"days", DataFormat = DataFormat.TwosComplement)]
    public int days { get { return _days; } set { _days = value; } }
    /// <summary>
    /// Repeated positions at field 2, unpacked: one length-delimited entry per element. The
    /// readonly list is filled by Add, and decoding appends into it.
    /// </summary>
    private readonly List<pChunkPosition> _chunk_positions = new List<pChunkPosition>();
    [ProtoMember(2, Name = @"chunk_positions", DataFormat = DataFormat.Default)]
    public List<pChunkPosition> chunk_positions { get { return _chunk_positions; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRespawnAction")]
  public class pRespawnAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRestoreUserSessionAction")]
  public class pRestoreUserSessionAction : IExtensible
  {
    /// <summary>
    /// Required long varint at field 1.
    /// </summary>
    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id { get { return _user_id; } set { _user_id = value; } }
    /// <summary>
    /// Required long varint. Negative values are legal here and always take ten bytes after the
    /// tag.
    /// </summary>
    private long _session_secret;
    [ProtoMember(2, IsRequired = true, Name = @"session_secret", DataFormat = DataFormat.TwosComplement)]
    public long session_secret { get { return _session_secret; } set { _session_secret = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pSetChunkTitleAction")]
  public class pSetChunkTitleAction : IExtensible
  {
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    /// <summary>
    /// Required string at field 2, so an empty title is sent explicitly as a zero-length entry.
    /// </summary>
    private string _title;
    [ProtoMember(2, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
    public string title { get { return _title; } set { _title = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pSetupProtocolAction")]
  public class pSetupProtocolAction : IExtensible
  {
    /// <summary>
    /// Required varint at field 1, always written even when 0.
    /// </summary>
    private int _protocol_version;
    [ProtoMember(1, IsRequired = true, Name = @"protocol_version", DataFormat = DataFormat.TwosComplement)]
    public int protocol_version { get { return _protocol_version; } set { _protocol_version = value; } }
    /// <summary>
    /// The two required strings at fields 2 and 3 are always written, even when empty.
    /// </summary>
    private string _app_version;
    [ProtoMember(2, IsRequired = true, Name = @"app_version", DataFormat = DataFormat.Default)]
    public string app_version { get { return _app_version; } set { _app_version = value; } }
    private string _app_platform;
    [ProtoMember(3, IsRequired = true, Name = @"app_platform", DataFormat = DataFormat.Default)]
    public string app_platform { get { return _app_platform; } set { _app_platform = value; } }
    /// <summary>
    /// The optional strings at fields 4 to 6 default to the empty string. An empty value is left
    /// off the wire, and an absent field reads back as empty through the initializer, not as null.
    /// </summary>
    private string _market = "";
    [ProtoMember(4, IsRequired = false, Name = @"market", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string market { get { return _market; } set { _market = value; } }
    private string _bundle_id = "";
    [ProtoMember(5, IsRequired = false, Name = @"bundle_id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string bundle_id { get { return _bundle_id; } set { _bundle_id = value; } }
    private string _language = "";
    [ProtoMember(6, IsRequired = false, Name = @"language", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string language { get { return _language; } set { _language = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pSubscribeChunksAction")]
  public class pSubscribeChunksAction : IExtensible
  {
    /// <summary>
    /// Repeated unpacked field with the same layout as pCleanupRentedChunksAction and
    /// pUnsubscribeChunksAction. An empty list yields a zero-byte message.
    /// </summary>
    private readonly List<pChunkPosition> _chunk_positions = new List<pChunkPosition>();
    [ProtoMember(1, Name = @"chunk_positions", DataFormat = DataFormat.Default)]
    public List<pChunkPosition> chunk_positions { get { return _chunk_positions; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pSuicideAction")]
  public class pSuicideAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pTeleportAction")]
  public class pTeleportAction : IExtensible
  {
    /// <summary>
    /// All three teleport fields are optional. With none set, the message is zero bytes, and the
    /// receiver sees a null position, user id 0 and the enum's zero value. Nothing in the class
    /// says which combination is meaningful.
    /// </summary>
    private pChunkPosition _target_chunk_position = null;
    [ProtoMember(1, IsRequired = false, Name = @"target_chunk_position", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public pChunkPosition target_chunk_position { get { return _target_chunk_position; } set { _target_chunk_position = value; } }
    /// <summary>
    /// Optional long with default 0. A user id of 0 is omitted and an absent one reads as 0.
    /// </summary>
    private long _target_user_id = default(long);
    [ProtoMember(2, IsRequired = false, Name = @"target_user_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long target_user_id { get { return _target_user_id; } set { _target_user_id = value; } }
    /// <summary>
    /// default(pDirection) is the enum value 0, whichever member, if any, carries it. That value is
    /// never written, and it is what an absent field decodes to.
    /// </summary>
    private pDirection _portal_direction = default(pDirection);
    [ProtoMember(3, IsRequired = false, Name = @"portal_direction", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(pDirection))]
    public pDirection portal_direction { get { return _portal_direction; } set { _portal_direction = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUnsubscribeChunksAction")]
  public class pUnsubscribeChunksAction : IExtensible
  {
    /// <summary>
    /// Same repeated chunk-position list as in the subscribe action, encoded identically at field
    /// 1.
    /// </summary>
    private readonly List<pChunkPosition> _chunk_positions = new List<pChunkPosition>();
    [ProtoMember(1, Name = @"chunk_positions", DataFormat = DataFormat.Default)]
    public List<pChunkPosition> chunk_positions { get { return _chunk_positions; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUpdateBodyContactsAction")]
  public class pUpdateBodyContactsAction : IExtensible
  {
    /// <summary>
    /// All four contact flags are optional with default false, so only true flags reach the wire,
    /// at two bytes each. For example, in_water and head_in_water both true encode as 0x10 0x01
    /// 0x18 0x01, and all false encodes as zero bytes.
    /// </summary>
    private bool _in_lava = default(bool);
    [ProtoMember(1, IsRequired = false, Name = @"in_lava", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool in_lava { get { return _in_lava; } set { _in_lava = value; } }
    private bool _in_water = default(bool);
    [ProtoMember(2, IsRequired = false, Name = @"in_water", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool in_water { get { return _in_water; } set { _in_water = value; } }
    private bool _head_in_water = default(bool);
    [ProtoMember(3, IsRequired = false, Name = @"head_in_water", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool head_in_water { get { return _head_in_water; } set { _head_in_water = value; } }
    private bool _head_in_block = default(bool);
    [ProtoMember(4, IsRequired = false, Name = @"head_in_block", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool head_in_block { get { return _head_in_block; } set { _head_in_block = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUpdateHotbarAction")]
  public class pUpdateHotbarAction : IExtensible
  {
    /// <summary>
    /// Repeated int list, unpacked: each entry costs tag 0x08 plus its varint, so {3, 0} encodes as
    /// 0x08 0x03 0x08 0x00. Entries keep their order, zeros included, and decoding appends into
    /// this readonly list.
    /// </summary>
    private readonly List<int> _hotbar = new List<int>();
    [ProtoMember(1, Name = @"hotbar", DataFormat = DataFormat.TwosComplement)]
    public List<int> hotbar { get { return _hotbar; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUseBlockAction")]
  public class pUseBlockAction : IExtensible
  {
    /// <summary>
    /// Same required chunk position and block index as the other block actions, at fields 1 and 2.
    /// </summary>
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    private int _block_index;
    [ProtoMember(2, IsRequired = true, Name = @"block_index", DataFormat = DataFormat.TwosComplement)]
    public int block_index { get { return _block_index; } set { _block_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
