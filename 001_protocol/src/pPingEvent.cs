/*
 * Ping message with no declared fields. It carries no payload beyond any unknown fields kept in
 * its extension object.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pPingEvent")]
  public class pPingEvent : global::ProtoBuf.IExtensible
  {
    public pPingEvent() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
