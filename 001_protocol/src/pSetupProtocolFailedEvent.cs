/*
 * Reports a failed protocol setup with a required error_code and an optional market_url, which has
 * the same name and default as in pProtocolSettings. market_url is written only when non-empty,
 * and an absent field decodes to "" rather than null, so a length check needs no null guard.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pSetupProtocolFailedEvent")]
  public class pSetupProtocolFailedEvent : global::ProtoBuf.IExtensible
  {
    public pSetupProtocolFailedEvent() {}
    
    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private string _market_url = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="market_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string market_url
    {
      get { return _market_url; }
      set { _market_url = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
