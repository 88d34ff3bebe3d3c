/*
 * Declares the protobuf-net contracts for events, many of them Succeeded/Failed replies to a
 * single action, plus standalone messages such as chat, tick updates and notifications. Every
 * Failed event carries an ActionError at tag 1. Some add fields beside it: a rollback position,
 * suggested nicknames, a retry flag or the chunks still subscribed. Success events carry the
 * resulting state (nickname, skin, position, receipt), or, for chunk rental and cleanup, no fields
 * at all, so the message type alone is the signal. Larger events reuse pUserAccountInfo,
 * pMapPosition and pChunkPosition from the element contracts, and every class keeps unknown tags
 * through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  // Server-to-client events. Field numbers and wire formats follow LorleTix's Write/Read.
  [Serializable, ProtoContract(Name = @"pBonusGrantedEvent")]
  public class pBonusGrantedEvent : IExtensible
  {
    /// <summary>
    /// Enums go on the wire as the plain varint of their numeric value, so renumbering a pBonusType
    /// member changes what the other side decodes.
    /// </summary>
    private pBonusType _type;
    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public pBonusType type { get { return _type; } set { _type = value; } }
    /// <summary>
    /// Required, so an amount of zero is still written rather than skipped.
    /// </summary>
    private long _amount;
    [ProtoMember(2, IsRequired = true, Name = @"amount", DataFormat = DataFormat.TwosComplement)]
    public long amount { get { return _amount; } set { _amount = value; } }
    /// <summary>
    /// The same lazy extension storage as the element classes: it is created only on a request with
    /// createIfMissing true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChangeNicknameFailedEvent")]
  public class pChangeNicknameFailedEvent : IExtensible
  {
    /// <summary>
    /// The error code is the only payload here; no rejected nickname is sent back.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChangeNicknameSucceededEvent")]
  public class pChangeNicknameSucceededEvent : IExtensible
  {
    /// <summary>
    /// The single required field. An empty string is still written, because IsRequired turns off
    /// default skipping.
    /// </summary>
    private string _nickname;
    [ProtoMember(1, IsRequired = true, Name = @"nickname", DataFormat = DataFormat.Default)]
    public string nickname { get { return _nickname; } set { _nickname = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChangeSkinFailedEvent")]
  public class pChangeSkinFailedEvent : IExtensible
  {
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChangeSkinSucceededEvent")]
  public class pChangeSkinSucceededEvent : IExtensible
  {
    /// <summary>
    /// Uses the same TwosComplement int format as pUserAccountInfo.skin, so both carry the same
    /// number the same way.
    /// </summary>
    private int _skin;
    [ProtoMember(1, IsRequired = true, Name = @"skin", DataFormat = DataFormat.TwosComplement)]
    public int skin { get { return _skin; } set { _skin = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChatEvent")]
  public class pChatEvent : IExtensible
  {
    /// <summary>
    /// Identifies the sender only by a long id; the message has no nickname field.
    /// </summary>
    private long _player_id;
    [ProtoMember(1, IsRequired = true, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
    public long player_id { get { return _player_id; } set { _player_id = value; } }
    private string _message;
    [ProtoMember(2, IsRequired = true, Name = @"message", DataFormat = DataFormat.Default)]
    public string message { get { return _message; } set { _message = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pChatFailedEvent")]
  public class pChatFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; the rejected message text is not returned.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pCleanupRentedChunksFailedEvent")]
  public class pCleanupRentedChunksFailedEvent : IExtensible
  {
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// No fields, so the message type alone reports success. It serializes to zero bytes unless
  /// unknown extension fields were kept.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pCleanupRentedChunksSucceededEvent")]
  public class pCleanupRentedChunksSucceededEvent : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pExchangeFailedEvent")]
  public class pExchangeFailedEvent : IExtensible
  {
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    /// <summary>
    /// The exchange id sits at tag 2 here but at tag 1 in pExchangeSucceededEvent, so the two
    /// bodies do not decode into each other's class.
    /// </summary>
    private int _exchange_id;
    [ProtoMember(2, IsRequired = true, Name = @"exchange_id", DataFormat = DataFormat.TwosComplement)]
    public int exchange_id { get { return _exchange_id; } set { _exchange_id = value; } }
    /// <summary>
    /// Optional and defaulting to 0. A zero value is not written, and a reader that finds the field
    /// absent also sees 0, so zero and absent cannot be told apart.
    /// </summary>
    private int _available_inventory_space = default(int);
    [ProtoMember(3, IsRequired = false, Name = @"available_inventory_space", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int available_inventory_space { get { return _available_inventory_space; } set { _available_inventory_space = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pExchangeSucceededEvent")]
  public class pExchangeSucceededEvent : IExtensible
  {
    private int _exchange_id;
    [ProtoMember(1, IsRequired = true, Name = @"exchange_id", DataFormat = DataFormat.TwosComplement)]
    public int exchange_id { get { return _exchange_id; } set { _exchange_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pHandActionFailedEvent")]
  public class pHandActionFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; no hand action, block or position is named.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pMapRejoinedEvent")]
  public class pMapRejoinedEvent : IExtensible
  {
    /// <summary>
    /// Tags start at 2. No member uses tag 1, so a tag 1 field arriving on the wire is stored in
    /// the extension object rather than bound to a property.
    /// </summary>
    private readonly List<pChunkPosition> _subscribed_chunks = new List<pChunkPosition>();
    [ProtoMember(2, Name = @"subscribed_chunks", DataFormat = DataFormat.Default)]
    public List<pChunkPosition> subscribed_chunks { get { return _subscribed_chunks; } }
    private pPlayerInfo _player_info;
    [ProtoMember(3, IsRequired = true, Name = @"player_info", DataFormat = DataFormat.Default)]
    public pPlayerInfo player_info { get { return _player_info; } set { _player_info = value; } }
    /// <summary>
    /// A required long. pUpdateTickEvent sends the same value type at tag 1.
    /// </summary>
    private long _tick;
    [ProtoMember(4, IsRequired = true, Name = @"tick", DataFormat = DataFormat.TwosComplement)]
    public long tick { get { return _tick; } set { _tick = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pNotificationMessageEvent")]
  public class pNotificationMessageEvent : IExtensible
  {
    /// <summary>
    /// Free text with no code or type beside it, written even when empty.
    /// </summary>
    private string _message;
    [ProtoMember(1, IsRequired = true, Name = @"message", DataFormat = DataFormat.Default)]
    public string message { get { return _message; } set { _message = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPlayerMoveFailedEvent")]
  public class pPlayerMoveFailedEvent : IExtensible
  {
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    /// <summary>
    /// Required beside the error, so every failed move also carries a full pMapPosition: chunk,
    /// coordinates and angles.
    /// </summary>
    private pMapPosition _rollback_position;
    [ProtoMember(2, IsRequired = true, Name = @"rollback_position", DataFormat = DataFormat.Default)]
    public pMapPosition rollback_position { get { return _rollback_position; } set { _rollback_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPositionChangedEvent")]
  public class pPositionChangedEvent : IExtensible
  {
    /// <summary>
    /// Same pMapPosition type and tag as pTeleportSucceededEvent.player_position, so either event's
    /// body decodes into the other class.
    /// </summary>
    private pMapPosition _player_position;
    [ProtoMember(1, IsRequired = true, Name = @"player_position", DataFormat = DataFormat.Default)]
    public pMapPosition player_position { get { return _player_position; } set { _player_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPurchaseFailedEvent")]
  public class pPurchaseFailedEvent : IExtensible
  {
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    /// <summary>
    /// Both purchase outcomes carry the receipt string: at tag 2 here and at tag 1 in
    /// pPurchaseSucceededEvent.
    /// </summary>
    private string _receipt;
    [ProtoMember(2, IsRequired = true, Name = @"receipt", DataFormat = DataFormat.Default)]
    public string receipt { get { return _receipt; } set { _receipt = value; } }
    /// <summary>
    /// Required, so false is sent explicitly rather than omitted.
    /// </summary>
    private bool _should_retry;
    [ProtoMember(3, IsRequired = true, Name = @"should_retry", DataFormat = DataFormat.Default)]
    public bool should_retry { get { return _should_retry; } set { _should_retry = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPurchaseSucceededEvent")]
  public class pPurchaseSucceededEvent : IExtensible
  {
    private string _receipt;
    [ProtoMember(1, IsRequired = true, Name = @"receipt", DataFormat = DataFormat.Default)]
    public string receipt { get { return _receipt; } set { _receipt = value; } }
    /// <summary>
    /// Repeated ints with no packing option set, so each id gets its own tag and varint. Three ids
    /// cost three tag-and-value pairs.
    /// </summary>
    private readonly List<int> _product_id = new List<int>();
    [ProtoMember(2, Name = @"product_id", DataFormat = DataFormat.TwosComplement)]
    public List<int> product_id { get { return _product_id; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pPutBlockFailedEvent")]
  public class pPutBlockFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; the block and its target position are not echoed.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRegisterFailedEvent")]
  public class pRegisterFailedEvent : IExtensible
  {
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    /// <summary>
    /// The list is created with the object, so a reply without tag 2 reads back as an empty list,
    /// never as null.
    /// </summary>
    private readonly List<string> _suggested_nicknames = new List<string>();
    [ProtoMember(2, Name = @"suggested_nicknames", DataFormat = DataFormat.Default)]
    public List<string> suggested_nicknames { get { return _suggested_nicknames; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRegisterSucceededEvent")]
  public class pRegisterSucceededEvent : IExtensible
  {
    /// <summary>
    /// The credentials type is sent next to two optional credential messages. Both default to null,
    /// and a null one is not written. Nothing in this class checks that the type agrees with which
    /// credentials are set.
    /// </summary>
    private pCredentialsType _type;
    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public pCredentialsType type { get { return _type; } set { _type = value; } }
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

  [Serializable, ProtoContract(Name = @"pRentChunksFailedEvent")]
  public class pRentChunksFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; the requested chunks are not listed.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRentChunksSucceededEvent")]
  public class pRentChunksSucceededEvent : IExtensible
  {
    /// <summary>
    /// Empty like pCleanupRentedChunksSucceededEvent: the message type alone reports success.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRestoreUserSessionFailedEvent")]
  public class pRestoreUserSessionFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; no account data comes with a failed restore.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pRestoreUserSessionSucceededEvent")]
  public class pRestoreUserSessionSucceededEvent : IExtensible
  {
    /// <summary>
    /// Required account snapshot, the same type that pUserAccountUpdatedEvent wraps.
    /// </summary>
    private pUserAccountInfo _user_account_info;
    [ProtoMember(1, IsRequired = true, Name = @"user_account_info", DataFormat = DataFormat.Default)]
    public pUserAccountInfo user_account_info { get { return _user_account_info; } set { _user_account_info = value; } }
    /// <summary>
    /// false is the default and is not written, so a reply without tag 2 reads as false.
    /// </summary>
    private bool _is_on_map = default(bool);
    [ProtoMember(2, IsRequired = false, Name = @"is_on_map", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool is_on_map { get { return _is_on_map; } set { _is_on_map = value; } }
    /// <summary>
    /// Defaults to 0 and is omitted when 0, so a reader cannot tell an unset value from a zero one.
    /// </summary>
    private long _session_secret = default(long);
    [ProtoMember(3, IsRequired = false, Name = @"session_secret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long session_secret { get { return _session_secret; } set { _session_secret = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pSubscribeChunksFailedEvent")]
  public class pSubscribeChunksFailedEvent : IExtensible
  {
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    /// <summary>
    /// Even on failure this reports a list of chunk positions, the same tag 2 list type that
    /// pMapRejoinedEvent uses.
    /// </summary>
    private readonly List<pChunkPosition> _subscribed_chunks = new List<pChunkPosition>();
    [ProtoMember(2, Name = @"subscribed_chunks", DataFormat = DataFormat.Default)]
    public List<pChunkPosition> subscribed_chunks { get { return _subscribed_chunks; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pTeleportFailedEvent")]
  public class pTeleportFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; the current position is not resent on failure.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pTeleportSucceededEvent")]
  public class pTeleportSucceededEvent : IExtensible
  {
    /// <summary>
    /// The position after the teleport, in the same shape as a position-change event.
    /// </summary>
    private pMapPosition _player_position;
    [ProtoMember(1, IsRequired = true, Name = @"player_position", DataFormat = DataFormat.Default)]
    public pMapPosition player_position { get { return _player_position; } set { _player_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUnsubscribeChunksFailedEvent")]
  public class pUnsubscribeChunksFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; the chunk list is not returned.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUpdateTickEvent")]
  public class pUpdateTickEvent : IExtensible
  {
    /// <summary>
    /// The tick alone, as a TwosComplement long: small positive values stay short, and a negative
    /// one would take ten bytes.
    /// </summary>
    private long _tick;
    [ProtoMember(1, IsRequired = true, Name = @"tick", DataFormat = DataFormat.TwosComplement)]
    public long tick { get { return _tick; } set { _tick = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUseBlockFailedEvent")]
  public class pUseBlockFailedEvent : IExtensible
  {
    /// <summary>
    /// Error code only; the block used is not identified.
    /// </summary>
    private ActionError _error_code;
    [ProtoMember(1, IsRequired = true, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
    public ActionError error_code { get { return _error_code; } set { _error_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"pUserAccountUpdatedEvent")]
  public class pUserAccountUpdatedEvent : IExtensible
  {
    /// <summary>
    /// Wraps a full account snapshot rather than a diff, so each update restates coins, skin,
    /// nickname, both lists and the last chunk.
    /// </summary>
    private pUserAccountInfo _user_account_info;
    [ProtoMember(1, IsRequired = true, Name = @"user_account_info", DataFormat = DataFormat.Default)]
    public pUserAccountInfo user_account_info { get { return _user_account_info; } set { _user_account_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
