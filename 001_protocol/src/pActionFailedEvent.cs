/*
 * Wire message reporting a failed action. protobuf-net matches each field by the number in its
 * ProtoMember attribute, not by property name or order. error_code is always written. action_type
 * is left out while it equals 0, so a reader sees 0 whether 0 was sent or the field was absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pActionFailedEvent")]
  public class pActionFailedEvent : global::ProtoBuf.IExtensible
  {
    public pActionFailedEvent() {}
    
    private ActionError _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionError error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
    private int _action_type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="action_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int action_type
    {
      get { return _action_type; }
      set { _action_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields whose numbers this class does not declare, so they survive a decode and a later
    /// encode. The storage is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
