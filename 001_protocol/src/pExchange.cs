/*
 * Describes one exchange offer with an id, key, price and type, all always written. It also has an
 * optional revenue_amount and parent_id, which are dropped from the output while 0. Instances
 * travel inside the repeated exchanges field of pProtocolSettings, one nested message per element.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pExchange")]
  public class pExchange : global::ProtoBuf.IExtensible
  {
    public pExchange() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// A signed varint long, unlike pProduct.price, which is a 4-byte float. Small non-negative
    /// values take few bytes, but any negative value takes ten.
    /// </summary>
    private long _price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long price
    {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// The enum is sent as its underlying integer in varint form, so renumbering ExchangeType
    /// members changes what receivers decode.
    /// </summary>
    private ExchangeType _type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ExchangeType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _revenue_amount = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="revenue_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long revenue_amount
    {
      get { return _revenue_amount; }
      set { _revenue_amount = value; }
    }
    /// <summary>
    /// A parent_id of 0 is not written, so 0 is the one value a receiver cannot tell apart from an
    /// absent field.
    /// </summary>
    private int _parent_id = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="parent_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int parent_id
    {
      get { return _parent_id; }
      set { _parent_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
