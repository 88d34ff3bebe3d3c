/*
 * Message carrying one chunk's data and rent state. chunk_position and is_spawn are always
 * written. The four optional scalars and packed_tdls are written only when they differ from their
 * defaults of 0, false and null. Fields are matched on the wire by number, so the absence of
 * numbers 7 to 9 here leaves packed_tdls at 10.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="pChunkDataEvent")]
  public class pChunkDataEvent : global::ProtoBuf.IExtensible
  {
    public pChunkDataEvent() {}
    
    /// <summary>
    /// Encoded under field 1 as a length-delimited nested pChunkPosition message.
    /// </summary>
    private pChunkPosition _chunk_position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="chunk_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pChunkPosition chunk_position
    {
      get { return _chunk_position; }
      set { _chunk_position = value; }
    }
    /// <summary>
    /// is_spawn is required, so false is written too. is_rentable at field 6 is different: it is
    /// omitted while false.
    /// </summary>
    private bool _is_spawn;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="is_spawn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_spawn
    {
      get { return _is_spawn; }
      set { _is_spawn = value; }
    }
    /// <summary>
    /// With DefaultValue 0, a changes_ttl of 0 is not serialized, and a receiver cannot tell "sent
    /// as 0" from "absent" because both read back as 0. The same holds for renter_id and
    /// rent_time_left.
    /// </summary>
    private long _changes_ttl = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="changes_ttl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long changes_ttl
    {
      get { return _changes_ttl; }
      set { _changes_ttl = value; }
    }
    private long _renter_id = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="renter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long renter_id
    {
      get { return _renter_id; }
      set { _renter_id = value; }
    }
    private long _rent_time_left = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="rent_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rent_time_left
    {
      get { return _rent_time_left; }
      set { _rent_time_left = value; }
    }
    private bool _is_rentable = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="is_rentable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_rentable
    {
      get { return _is_rentable; }
      set { _is_rentable = value; }
    }
    /// <summary>
    /// Written as a length-delimited byte field only when non-null. If the field is absent, the
    /// property stays null, so readers must check for null before using it.
    /// </summary>
    private byte[] _packed_tdls = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="packed_tdls", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] packed_tdls
    {
      get { return _packed_tdls; }
      set { _packed_tdls = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
