/*
 * Field-less message signalling that the map was left. An instance serializes to an empty byte
 * sequence unless unknown fields were stored in its extension object.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pMapLeftEvent")]
  public class pMapLeftEvent : global::ProtoBuf.IExtensible
  {
    public pMapLeftEvent() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
