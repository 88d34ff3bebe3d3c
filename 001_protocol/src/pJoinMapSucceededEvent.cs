/*
 * Reports a successful map join with a tick count and the player's pPlayerInfo, both always
 * written. Numbering starts at 2 and field 1 is not declared, so a field 1 arriving on the wire is
 * kept in the extension object instead of being read into a property.
 */
using System;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pJoinMapSucceededEvent")]
  public class pJoinMapSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pJoinMapSucceededEvent() {}
    
    private long _tick;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tick
    {
      get { return _tick; }
      set { _tick = value; }
    }
    private pPlayerInfo _player_info;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="player_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pPlayerInfo player_info
    {
      get { return _player_info; }
      set { _player_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
