/*
 * Field-less message confirming a logout. Unless unknown fields were kept in its extension object,
 * it serializes to zero bytes, and its meaning comes only from its type.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pLogoutSucceededEvent")]
  public class pLogoutSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pLogoutSucceededEvent() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
