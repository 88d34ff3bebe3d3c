/*
 * Declares protobuf-net contracts for game event messages, from block entity, inventory and map
 * entity changes to crafting, portal and failure notices. Every class keeps one shape: private
 * backing fields, public properties whose ProtoMember attributes give the wire field number and
 * encoding, and an explicit IExtensible implementation. Plain values default unless IsRequired,
 * and repeated fields are read-only lists the serializer fills in place. Field numbers begin at 1
 * within each message, so numbers here may repeat across classes but must not repeat or change
 * within one class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  #region EventArgs

  /// <summary>
  /// Serializable makes the type usable by .NET binary serialization too. ProtoContract's Name sets
  /// the message name used in generated schemas, independently of the CLR class name.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"pBlockEntityOpenedEvent")]
  public class pBlockEntityOpenedEvent : IExtensible
  {
    private pBlockEntity _block_entity;

    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it holds a default value.
    /// DataFormat.Default encodes the nested pBlockEntity as a length-prefixed submessage.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"block_entity", DataFormat = DataFormat.Default)]
    public pBlockEntity block_entity
    {
      get { return _block_entity; }
      set { _block_entity = value; }
    }

    /// <summary>
    /// Holds fields with numbers this contract does not declare, so a message read from a newer
    /// sender can be written back out without losing them.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Implemented explicitly, so the extension API is reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject creates the backing store lazily, and only when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pOpenBlockEntityFailedEvent")]
  public class pOpenBlockEntityFailedEvent : IExtensible
  {
    private ActionError _error_code;

    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint. A negative value would
    /// take the full ten-byte varint width.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pInventoryUpdatedEvent")]
  public class pInventoryUpdatedEvent : IExtensible
  {
    /// <summary>
    /// Both lists are created once and never replaced. protobuf-net appends decoded elements to the
    /// existing instance, so callers fill them through Add rather than assignment.
    /// </summary>
    private readonly List<int> _slot = new List<int>();
    private readonly List<pItemStack> _item_stack = new List<pItemStack>();

    /// <summary>
    /// A repeated field with no setter. An empty list writes nothing, and reading adds one element
    /// per slot entry on the wire. Nothing in this class keeps slot and item_stack the same length.
    /// </summary>
    [ProtoMember(1, Name = @"slot", DataFormat = DataFormat.TwosComplement)]
    public List<int> slot
    {
      get { return _slot; }
    }

    /// <summary>
    /// A repeated submessage field, where each pItemStack is written as its own length-prefixed
    /// entry under field 2.
    /// </summary>
    [ProtoMember(2, Name = @"item_stack", DataFormat = DataFormat.Default)]
    public List<pItemStack> item_stack
    {
      get { return _item_stack; }
    }

    private bool _is_player_inventory;

    /// <summary>
    /// A required bool, so false is still written and a reader can tell an explicit false from an
    /// absent field.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name = @"is_player_inventory", DataFormat = DataFormat.Default)]
    public bool is_player_inventory
    {
      get { return _is_player_inventory; }
      set { _is_player_inventory = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A message with no fields of its own. Its type carries the whole event, and without extensions
  /// it serializes to an empty payload.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"pBlockEntityClosedEvent")]
  public class pBlockEntityClosedEvent : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pMapEntityRemovedEvent")]
  public class pMapEntityRemovedEvent : IExtensible
  {
    private long _id;

    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The initializer matches the DefaultValue below, so a reader that never sees field 2 still
    /// ends up with 0.
    /// </summary>
    private long _player_id = default(long);

    /// <summary>
    /// DefaultValue with IsRequired = false lets protobuf-net skip the field when it equals the
    /// default. For example, player_id = 0 is not written at all, and the reader rebuilds 0 from
    /// the initializer above.
    /// </summary>
    [DefaultValue(default(long))]
    [ProtoMember(2, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    private bool _is_dead = default(bool);

    /// <summary>
    /// Same optional pattern as player_id. is_dead = false is omitted on the wire and only true
    /// produces bytes for field 3.
    /// </summary>
    [DefaultValue(default(bool))]
    [ProtoMember(3, IsRequired = false, Name = @"is_dead", DataFormat = DataFormat.Default)]
    public bool is_dead
    {
      get { return _is_dead; }
      set { _is_dead = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pMapEntityUpdatedEvent")]
  public class pMapEntityUpdatedEvent : IExtensible
  {
    private pMapEntity _entity;

    /// <summary>
    /// A required nested pMapEntity written as a length-prefixed submessage under field 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"entity", DataFormat = DataFormat.Default)]
    public pMapEntity entity
    {
      get { return _entity; }
      set { _entity = value; }
    }

    private long _source_entity_id = default(long);

    /// <summary>
    /// Optional. A source_entity_id of 0 is not written and reads back as 0, so 0 cannot be told
    /// apart from an event with no source entity.
    /// </summary>
    [DefaultValue(default(long))]
    [ProtoMember(2, IsRequired = false, Name = @"source_entity_id", DataFormat = DataFormat.TwosComplement)]
    public long source_entity_id
    {
      get { return _source_entity_id; }
      set { _source_entity_id = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pPickItemFailedEvent")]
  public class pPickItemFailedEvent : IExtensible
  {
    /// <summary>
    /// Two backing fields are declared together here, and both are serialized as required fields 1
    /// and 2.
    /// </summary>
    private ActionError _error_code;
    private long _entity_id;

    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }

    /// <summary>
    /// A required long under field 2, so an entity_id of 0 is still written.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)]
    public long entity_id
    {
      get { return _entity_id; }
      set { _entity_id = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pPlayerInfoUpdatedEvent")]
  public class pPlayerInfoUpdatedEvent : IExtensible
  {
    private pPlayerInfo _player_info;

    [ProtoMember(1, IsRequired = true, Name = @"player_info", DataFormat = DataFormat.Default)]
    public pPlayerInfo player_info
    {
      get { return _player_info; }
      set { _player_info = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pEntityDamagedEvent")]
  public class pEntityDamagedEvent : IExtensible
  {
    private long _target_id;

    [ProtoMember(1, IsRequired = true, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }

    private long _source_id = default(long);

    /// <summary>
    /// Optional with default 0. A zero source_id is dropped from the payload, and the target_id in
    /// field 1 is still written.
    /// </summary>
    [DefaultValue(default(long))]
    [ProtoMember(2, IsRequired = false, Name = @"source_id", DataFormat = DataFormat.TwosComplement)]
    public long source_id
    {
      get { return _source_id; }
      set { _source_id = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pNeighbourStatusChangedEvent")]
  public class pNeighbourStatusChangedEvent : IExtensible
  {
    private long _player_id;
    private bool _is_alive;

    /// <summary>
    /// Both fields of this message are required, so player_id and is_alive are written even when
    /// they are 0 and false.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"is_alive", DataFormat = DataFormat.Default)]
    public bool is_alive
    {
      get { return _is_alive; }
      set { _is_alive = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pBlockEntityUpdatedEvent")]
  public class pBlockEntityUpdatedEvent : IExtensible
  {
    private pBlockEntity _entity;

    [ProtoMember(1, IsRequired = true, Name = @"entity", DataFormat = DataFormat.Default)]
    public pBlockEntity entity
    {
      get { return _entity; }
      set { _entity = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pPortalStatusEvent")]
  public class pPortalStatusEvent : IExtensible
  {
    private bool _is_available;

    /// <summary>
    /// A required bool, so is_available = false still goes on the wire as field 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"is_available", DataFormat = DataFormat.Default)]
    public bool is_available
    {
      get { return _is_available; }
      set { _is_available = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pPlayerTestEvent")]
  public class pPlayerTestEvent : IExtensible
  {
    private string _message;

    /// <summary>
    /// A required string written as length-prefixed bytes under field 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"message", DataFormat = DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Like the other field-less events, the message type alone marks that crafting succeeded.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"pCraftingSucceededEvent")]
  public class pCraftingSucceededEvent : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pCraftingFailedEvent")]
  public class pCraftingFailedEvent : IExtensible
  {
    private ActionError _error_code;

    /// <summary>
    /// The same required enum encoding as the other failure events, a varint of the ActionError
    /// value under field 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A field-less message, so its payload is empty unless extension fields were stored.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"pSetChunkTitleSucceededEvent")]
  public class pSetChunkTitleSucceededEvent : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pSetChunkTitleFailedEvent")]
  public class pSetChunkTitleFailedEvent : IExtensible
  {
    private ActionError _error_code;

    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pLeaveMapFailedEvent")]
  public class pLeaveMapFailedEvent : IExtensible
  {
    private ActionError _error_code;

    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pMoveInventoryItemFailedEvent")]
  public class pMoveInventoryItemFailedEvent : IExtensible
  {
    private ActionError _error_code;

    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable]
  [ProtoContract(Name = @"pProductsUpdatedEvent")]
  public class pProductsUpdatedEvent : IExtensible
  {
    /// <summary>
    /// A read-only list filled in place, where each pProduct read from the wire adds one element.
    /// </summary>
    private readonly List<pProduct> _products = new List<pProduct>();

    /// <summary>
    /// A repeated submessage field. With no products the message has no payload bytes, and the
    /// reader sees an empty list rather than null.
    /// </summary>
    [ProtoMember(1, Name = @"products", DataFormat = DataFormat.Default)]
    public List<pProduct> products
    {
      get { return _products; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  #endregion
}
