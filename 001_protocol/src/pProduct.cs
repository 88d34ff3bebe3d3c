/*
 * Describes one purchasable product. id, sku, the numeric price and price_string are always
 * written. revenue_amount, description and is_visible are dropped while they equal 0, "" and
 * false. Products travel inside pProtocolSettings.products, one nested message per element.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pProduct")]
  public class pProduct : global::ProtoBuf.IExtensible
  {
    public pProduct() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _sku;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sku
    {
      get { return _sku; }
      set { _sku = value; }
    }
    /// <summary>
    /// FixedSize encodes the float as 4 bytes whatever its value. price and price_string are
    /// separate fields, and nothing in this class derives one from the other.
    /// </summary>
    private float _price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float price
    {
      get { return _price; }
      set { _price = value; }
    }
    private string _price_string;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="price_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string price_string
    {
      get { return _price_string; }
      set { _price_string = value; }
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
    /// Because it starts as "" and has DefaultValue "", an absent description decodes to an empty
    /// string, not null, and an empty description is never written.
    /// </summary>
    private string _description = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description
    {
      get { return _description; }
      set { _description = value; }
    }
    /// <summary>
    /// A product whose message lacks field 7 reads as not visible. Only true is actually sent.
    /// </summary>
    private bool _is_visible = false;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="is_visible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_visible
    {
      get { return _is_visible; }
      set { _is_visible = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
