/*
 * Declares protobuf-net message contracts for chunk and map positions, guest and Facebook sign-in
 * and registration credentials, and a user's account snapshot. Each class pairs a private backing
 * field with a public property whose ProtoMember attribute fixes the tag, the wire format and
 * whether the value is written even at its default. Larger messages nest the smaller ones:
 * pMapPosition holds a pChunkPosition, and pUserAccountInfo holds a pChunkPosition plus lists of
 * pExchangedItem and pRentedChunk. Every class implements IExtensible, so fields whose tags it
 * does not declare are kept on read and written back when the object is serialized again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
  // Positions, credentials and account info that the actions and events carry.
  [Serializable, ProtoContract(Name = @"pChunkPosition")]
  public class pChunkPosition : IExtensible
  {
    /// <summary>
    /// ZigZag maps signed values to small unsigned varints, so a negative coordinate stays short.
    /// For example, -3 becomes 5 and fits in one byte, while a plain varint of a negative int takes
    /// ten bytes.
    /// </summary>
    private int _x;
    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it is zero, so chunk (0, 0) still
    /// goes on the wire explicitly.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = DataFormat.ZigZag)]
    public int x { get { return _x; } set { _x = value; } }
    private int _z;
    [ProtoMember(2, IsRequired = true, Name = @"z", DataFormat = DataFormat.ZigZag)]
    public int z { get { return _z; } set { _z = value; } }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare.
    /// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true, so a
    /// message with no unknown fields carries no extra object.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A position made of a chunk, three float coordinates and integer yaw and pitch. All six members
  /// are required.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pMapPosition")]
  public class pMapPosition : IExtensible
  {
    private pChunkPosition _chunk_position;
    [ProtoMember(1, IsRequired = true, Name = @"chunk_position", DataFormat = DataFormat.Default)]
    public pChunkPosition chunk_position { get { return _chunk_position; } set { _chunk_position = value; } }
    /// <summary>
    /// FixedSize writes each float as four bytes, which is the only encoding protobuf has for
    /// 32-bit floats.
    /// </summary>
    private float _x;
    [ProtoMember(2, IsRequired = true, Name = @"x", DataFormat = DataFormat.FixedSize)]
    public float x { get { return _x; } set { _x = value; } }
    private float _y;
    [ProtoMember(3, IsRequired = true, Name = @"y", DataFormat = DataFormat.FixedSize)]
    public float y { get { return _y; } set { _y = value; } }
    private float _z;
    [ProtoMember(4, IsRequired = true, Name = @"z", DataFormat = DataFormat.FixedSize)]
    public float z { get { return _z; } set { _z = value; } }
    /// <summary>
    /// Yaw and pitch are whole numbers in ZigZag form. A yaw of -90 encodes as 179, which needs two
    /// varint bytes.
    /// </summary>
    private int _yaw;
    [ProtoMember(5, IsRequired = true, Name = @"yaw", DataFormat = DataFormat.ZigZag)]
    public int yaw { get { return _yaw; } set { _yaw = value; } }
    private int _pitch;
    [ProtoMember(6, IsRequired = true, Name = @"pitch", DataFormat = DataFormat.ZigZag)]
    public int pitch { get { return _pitch; } set { _pitch = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Guest sign-in data: a required numeric id and key, plus an optional device id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pGuestLoginCredentials")]
  public class pGuestLoginCredentials : IExtensible
  {
    /// <summary>
    /// TwosComplement is a plain varint. Small positive ids take a few bytes, while any negative
    /// long takes ten.
    /// </summary>
    private long _id;
    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public long id { get { return _id; } set { _id = value; } }
    private string _auth_key;
    [ProtoMember(2, IsRequired = true, Name = @"auth_key", DataFormat = DataFormat.Default)]
    public string auth_key { get { return _auth_key; } set { _auth_key = value; } }
    /// <summary>
    /// Starts as the empty string, matching DefaultValue(""). protobuf-net therefore omits it when
    /// unchanged, and a reader that finds it absent sees "" rather than null.
    /// </summary>
    private string _device_id = "";
    [ProtoMember(3, IsRequired = false, Name = @"device_id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string device_id { get { return _device_id; } set { _device_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags 1 to 3 match pGuestLoginCredentials in type and format, so those tags decode the same way
  /// in either class. Tag 4 adds an optional Facebook id that also defaults to the empty string.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pFacebookLoginCredentials")]
  public class pFacebookLoginCredentials : IExtensible
  {
    private long _id;
    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public long id { get { return _id; } set { _id = value; } }
    private string _auth_key;
    [ProtoMember(2, IsRequired = true, Name = @"auth_key", DataFormat = DataFormat.Default)]
    public string auth_key { get { return _auth_key; } set { _auth_key = value; } }
    private string _device_id = "";
    [ProtoMember(3, IsRequired = false, Name = @"device_id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string device_id { get { return _device_id; } set { _device_id = value; } }
    private string _facebook_id = "";
    [ProtoMember(4, IsRequired = false, Name = @"facebook_id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string facebook_id { get { return _facebook_id; } set { _facebook_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Guest registration input: the device id is required and the nickname is optional.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pGuestRegisterCredentials")]
  public class pGuestRegisterCredentials : IExtensible
  {
    private string _device_id;
    [ProtoMember(1, IsRequired = true, Name = @"device_id", DataFormat = DataFormat.Default)]
    public string device_id { get { return _device_id; } set { _device_id = value; } }
    /// <summary>
    /// An empty nickname is never written, so the receiver cannot tell an empty nickname from a
    /// missing one.
    /// </summary>
    private string _nickname = "";
    [ProtoMember(2, IsRequired = false, Name = @"nickname", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string nickname { get { return _nickname; } set { _nickname = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Facebook registration requires the device id, the Facebook id and the access token. Only the
  /// nickname, at tag 2, may be left out.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pFacebookRegisterCredentials")]
  public class pFacebookRegisterCredentials : IExtensible
  {
    private string _device_id;
    [ProtoMember(1, IsRequired = true, Name = @"device_id", DataFormat = DataFormat.Default)]
    public string device_id { get { return _device_id; } set { _device_id = value; } }
    private string _nickname = "";
    [ProtoMember(2, IsRequired = false, Name = @"nickname", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string nickname { get { return _nickname; } set { _nickname = value; } }
    private string _facebook_id;
    [ProtoMember(3, IsRequired = true, Name = @"facebook_id", DataFormat = DataFormat.Default)]
    public string facebook_id { get { return _facebook_id; } set { _facebook_id = value; } }
    private string _access_token;
    [ProtoMember(4, IsRequired = true, Name = @"access_token", DataFormat = DataFormat.Default)]
    public string access_token { get { return _access_token; } set { _access_token = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Account snapshot carried whole by pRestoreUserSessionSucceededEvent and
  /// pUserAccountUpdatedEvent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"pUserAccountInfo")]
  public class pUserAccountInfo : IExtensible
  {
    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id { get { return _user_id; } set { _user_id = value; } }
    private long _coins;
    [ProtoMember(2, IsRequired = true, Name = @"coins", DataFormat = DataFormat.TwosComplement)]
    public long coins { get { return _coins; } set { _coins = value; } }
    /// <summary>
    /// Repeated field with only a getter, so protobuf-net fills it by adding to the list created
    /// here. An empty list writes nothing, so an absent field and an empty list read back the same.
    /// </summary>
    private readonly List<pExchangedItem> _exchanged_items = new List<pExchangedItem>();
    [ProtoMember(3, Name = @"exchanged_items", DataFormat = DataFormat.Default)]
    public List<pExchangedItem> exchanged_items { get { return _exchanged_items; } }
    private int _skin;
    [ProtoMember(4, IsRequired = true, Name = @"skin", DataFormat = DataFormat.TwosComplement)]
    public int skin { get { return _skin; } set { _skin = value; } }
    private string _nickname;
    [ProtoMember(5, IsRequired = true, Name = @"nickname", DataFormat = DataFormat.Default)]
    public string nickname { get { return _nickname; } set { _nickname = value; } }
    private long _regular_bonus_time_left;
    [ProtoMember(6, IsRequired = true, Name = @"regular_bonus_time_left", DataFormat = DataFormat.TwosComplement)]
    public long regular_bonus_time_left { get { return _regular_bonus_time_left; } set { _regular_bonus_time_left = value; } }
    /// <summary>
    /// Handled like exchanged_items: a getter-only list that starts empty and grows as entries are
    /// read.
    /// </summary>
    private readonly List<pRentedChunk> _rented_chunks = new List<pRentedChunk>();
    [ProtoMember(7, Name = @"rented_chunks", DataFormat = DataFormat.Default)]
    public List<pRentedChunk> rented_chunks { get { return _rented_chunks; } }
    /// <summary>
    /// Typed as pChunkPosition rather than pMapPosition, so it carries only chunk x and z, with no
    /// coordinates inside the chunk and no angles.
    /// </summary>
    private pChunkPosition _last_position;
    [ProtoMember(8, IsRequired = true, Name = @"last_position", DataFormat = DataFormat.Default)]
    public pChunkPosition last_position { get { return _last_position; } set { _last_position = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
