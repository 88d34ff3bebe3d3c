/*
 * Reports a rejected login. error_code is always written, and ban_time_left, a varint long, is
 * written only when nonzero. A decoded ban_time_left of 0 therefore means either zero or not sent,
 * and nothing in this class tells the two apart.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pLoginFailedEvent")]
  public class pLoginFailedEvent : global::ProtoBuf.IExtensible
  {
    public pLoginFailedEvent() {}
    
    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private long _ban_time_left = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ban_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ban_time_left
    {
      get { return _ban_time_left; }
      set { _ban_time_left = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
