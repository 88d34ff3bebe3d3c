/*
 * Announces another player appearing nearby. The id, position, nickname, hand item and skin are
 * always written, while armor and is_alive are optional. player_id has the same field number and
 * type as the only field of pNeighbourRemovedEvent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pNeighbourAddedEvent")]
  public class pNeighbourAddedEvent : global::ProtoBuf.IExtensible
  {
    public pNeighbourAddedEvent() {}
    
    private long _player_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Sent as a nested pMapPosition message. DataFormat.Default on a contract type means
    /// length-delimited encoding.
    /// </summary>
    private pMapPosition _player_position;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="player_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pMapPosition player_position
    {
      get { return _player_position; }
      set { _player_position = value; }
    }
    private string _player_nickname;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="player_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player_nickname
    {
      get { return _player_nickname; }
      set { _player_nickname = value; }
    }
    /// <summary>
    /// Hand item and skin are plain ints sent as varints, so a negative value costs ten bytes.
    /// </summary>
    private int _player_hand_item;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="player_hand_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_hand_item
    {
      get { return _player_hand_item; }
      set { _player_hand_item = value; }
    }
    private int _player_skin;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="player_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_skin
    {
      get { return _player_skin; }
      set { _player_skin = value; }
    }
    /// <summary>
    /// Written only when non-null. An absent armor decodes to null, so code reading it needs a null
    /// check.
    /// </summary>
    private pArmor _armor = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="armor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pArmor armor
    {
      get { return _armor; }
      set { _armor = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue are both true, so true is never written: only false is
    /// sent, and a message without field 7 decodes as alive. If one of the two changed without the
    /// other, an absent field would read differently from what the sender meant.
    /// </summary>
    private bool _is_alive = true;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="is_alive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool is_alive
    {
      get { return _is_alive; }
      set { _is_alive = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
