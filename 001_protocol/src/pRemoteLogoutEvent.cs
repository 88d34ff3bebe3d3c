/*
 * Carries a single required pRemoteLogoutReason enum under field 1, sent as its integer value in
 * varint form. With no initializer, a new instance holds the enum's zero value until it is set.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pRemoteLogoutEvent")]
  public class pRemoteLogoutEvent : global::ProtoBuf.IExtensible
  {
    public pRemoteLogoutEvent() {}
    
    private pRemoteLogoutReason _reason;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pRemoteLogoutReason reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
