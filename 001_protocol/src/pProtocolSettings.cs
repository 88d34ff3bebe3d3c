/*
 * Bundles the settings that pSetupProtocolSucceededEvent delivers in one message: timing limits,
 * nickname and chat lengths, distances, shop products and exchanges, valid block types and flags.
 * Required scalars are always written, and optional ones are omitted while they equal their
 * DefaultValue. The three lists are read-only properties, so decoding appends into the lists
 * created by their initializers instead of replacing them. Field numbers jump from 22 to 25, and
 * fields are matched only by number.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pProtocolSettings")]
  public class pProtocolSettings : global::ProtoBuf.IExtensible
  {
    public pProtocolSettings() {}
    
    /// <summary>
    /// Required, so even 0 is written. The class applies no range check to this or any other value.
    /// </summary>
    private int _ping_interval_in_sec;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="ping_interval_in_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ping_interval_in_sec
    {
      get { return _ping_interval_in_sec; }
      set { _ping_interval_in_sec = value; }
    }
    private bool _is_update_needed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="is_update_needed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_update_needed
    {
      get { return _is_update_needed; }
      set { _is_update_needed = value; }
    }
    private int _max_chat_message_length;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="max_chat_message_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_chat_message_length
    {
      get { return _max_chat_message_length; }
      set { _max_chat_message_length = value; }
    }
    /// <summary>
    /// The minimum and maximum nickname lengths are separate fields, with no check that the minimum
    /// does not exceed the maximum. A receiver gets exactly the pair the sender set.
    /// </summary>
    private int _min_nickname_length;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="min_nickname_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int min_nickname_length
    {
      get { return _min_nickname_length; }
      set { _min_nickname_length = value; }
    }
    private int _max_nickname_length;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="max_nickname_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_nickname_length
    {
      get { return _max_nickname_length; }
      set { _max_nickname_length = value; }
    }
    /// <summary>
    /// The name gives milliseconds here, while fields 1, 9 and 10 are named in seconds. Mixing them
    /// up when converting gives an error of a factor of 1000.
    /// </summary>
    private int _min_time_between_move_actions_in_millis;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="min_time_between_move_actions_in_millis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int min_time_between_move_actions_in_millis
    {
      get { return _min_time_between_move_actions_in_millis; }
      set { _min_time_between_move_actions_in_millis = value; }
    }
    /// <summary>
    /// A varint long, so large prices fit without the overflow an int field would risk.
    /// </summary>
    private long _daily_chunk_rent_price;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="daily_chunk_rent_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long daily_chunk_rent_price
    {
      get { return _daily_chunk_rent_price; }
      set { _daily_chunk_rent_price = value; }
    }
    private int _max_subscribed_chunks;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="max_subscribed_chunks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_subscribed_chunks
    {
      get { return _max_subscribed_chunks; }
      set { _max_subscribed_chunks = value; }
    }
    private int _idle_timeout_in_sec;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="idle_timeout_in_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int idle_timeout_in_sec
    {
      get { return _idle_timeout_in_sec; }
      set { _idle_timeout_in_sec = value; }
    }
    private int _keep_alive_timeout_in_sec;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="keep_alive_timeout_in_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int keep_alive_timeout_in_sec
    {
      get { return _keep_alive_timeout_in_sec; }
      set { _keep_alive_timeout_in_sec = value; }
    }
    /// <summary>
    /// Optional with default 0: a bonus of 0 is not written, and an absent field reads as 0.
    /// </summary>
    private long _connect_to_facebook_bonus = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="connect_to_facebook_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long connect_to_facebook_bonus
    {
      get { return _connect_to_facebook_bonus; }
      set { _connect_to_facebook_bonus = value; }
    }
    /// <summary>
    /// Starts as "" and is written only when non-empty. A missing field reads as "", never null.
    /// </summary>
    private string _market_url = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="market_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string market_url
    {
      get { return _market_url; }
      set { _market_url = value; }
    }
    /// <summary>
    /// Unlike market_url, this string is required and has no initializer, so a new instance holds
    /// null here until the value is set or decoded.
    /// </summary>
    private string _facebook_app_id;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="facebook_app_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string facebook_app_id
    {
      get { return _facebook_app_id; }
      set { _facebook_app_id = value; }
    }
    /// <summary>
    /// These four floats use 4-byte fixed encoding and default to 0.0. A sender that leaves one at
    /// 0 omits it, and the receiver then sees 0.0.
    /// </summary>
    private float _max_put_block_distance = default(float);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="max_put_block_distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float max_put_block_distance
    {
      get { return _max_put_block_distance; }
      set { _max_put_block_distance = value; }
    }
    private float _max_hit_distance = default(float);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="max_hit_distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float max_hit_distance
    {
      get { return _max_hit_distance; }
      set { _max_hit_distance = value; }
    }
    private float _safe_height_to_fall = default(float);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="safe_height_to_fall", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float safe_height_to_fall
    {
      get { return _safe_height_to_fall; }
      set { _safe_height_to_fall = value; }
    }
    private float _pick_up_radius = default(float);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="pick_up_radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pick_up_radius
    {
      get { return _pick_up_radius; }
      set { _pick_up_radius = value; }
    }
    private bool _minimize_gestures = false;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="minimize_gestures", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool minimize_gestures
    {
      get { return _minimize_gestures; }
      set { _minimize_gestures = value; }
    }
    /// <summary>
    /// A required long, written even when 0. The code gives no unit for it.
    /// </summary>
    private long _purchase_retry_interval;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name="purchase_retry_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long purchase_retry_interval
    {
      get { return _purchase_retry_interval; }
      set { _purchase_retry_interval = value; }
    }
    /// <summary>
    /// Repeated field 20: each pProduct is written as its own length-delimited element, in list
    /// order. Decoding into an instance that already holds products appends to them, so decode into
    /// a fresh instance or clear the list first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pProduct> _products = new global::System.Collections.Generic.List<pProduct>();
    [global::ProtoBuf.ProtoMember(20, Name="products", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pProduct> products
    {
      get { return _products; }
    }

    /// <summary>
    /// The same repeated-message rule as products applies here, for pExchange entries under field
    /// 21.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pExchange> _exchanges = new global::System.Collections.Generic.List<pExchange>();
    [global::ProtoBuf.ProtoMember(21, Name="exchanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pExchange> exchanges
    {
      get { return _exchanges; }
    }

    private bool _purchase_removes_ads = false;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="purchase_removes_ads", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool purchase_removes_ads
    {
      get { return _purchase_removes_ads; }
      set { _purchase_removes_ads = value; }
    }
    /// <summary>
    /// Repeated ints under field 25 without packing, so each block type is written with its own tag
    /// and varint. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _valid_block_types = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(25, Name="valid_block_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> valid_block_types
    {
      get { return _valid_block_types; }
    }

    private bool _mobs_enabled = false;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name="mobs_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool mobs_enabled
    {
      get { return _mobs_enabled; }
      set { _mobs_enabled = value; }
    }
    /// <summary>
    /// A required int at field 27, the highest number in this message.
    /// </summary>
    private int _chunk_height;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name="chunk_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chunk_height
    {
      get { return _chunk_height; }
      set { _chunk_height = value; }
    }
    /// <summary>
    /// Keeps fields this class lacks, such as numbers 23 or 24 if a sender uses them, so they
    /// survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
