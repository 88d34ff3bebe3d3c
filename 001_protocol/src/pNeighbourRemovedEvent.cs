/*
 * Announces that a neighbouring player is gone. The player is identified only by the player_id
 * long under field 1, the same number and type pNeighbourAddedEvent uses for its player_id.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pNeighbourRemovedEvent")]
  public class pNeighbourRemovedEvent : global::ProtoBuf.IExtensible
  {
    public pNeighbourRemovedEvent() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
