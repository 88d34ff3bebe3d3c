/*
 * Reports that joining a map failed. It carries only an ActionError code under field 1, which is
 * always written, even when it is the enum's zero value.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pJoinMapFailedEvent")]
  public class pJoinMapFailedEvent : global::ProtoBuf.IExtensible
  {
    public pJoinMapFailedEvent() {}
    
    /// <summary>
    /// With no initializer, this holds the enum's zero value until it is set or decoded.
    /// </summary>
    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
