/*
 * Success reply to protocol setup. It wraps a single required pProtocolSettings as a nested
 * length-delimited message under field 1, so the whole settings block, lists included, arrives in
 * this one message.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pSetupProtocolSucceededEvent")]
  public class pSetupProtocolSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pSetupProtocolSucceededEvent() {}
    
    /// <summary>
    /// With no initializer, a new instance holds null here until the settings are assigned or
    /// decoded.
    /// </summary>
    private pProtocolSettings _protocol_settings;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="protocol_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pProtocolSettings protocol_settings
    {
      get { return _protocol_settings; }
      set { _protocol_settings = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
