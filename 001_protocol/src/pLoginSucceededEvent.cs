/*
 * Confirms a login, carrying the account details as a nested pUserAccountInfo message and a
 * session_secret long, both always written. The class keeps no link between the two values and
 * only holds them as set or decoded.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pLoginSucceededEvent")]
  public class pLoginSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pLoginSucceededEvent() {}
    
    private pUserAccountInfo _user_account_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="user_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pUserAccountInfo user_account_info
    {
      get { return _user_account_info; }
      set { _user_account_info = value; }
    }
    /// <summary>
    /// A plain varint long, so its value appears unaltered in the serialized bytes.
    /// </summary>
    private long _session_secret;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="session_secret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long session_secret
    {
      get { return _session_secret; }
      set { _session_secret = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
