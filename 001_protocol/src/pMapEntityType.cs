/*
 * Map entity kinds for protobuf-net numbered 1 to 6, where reordering would shift the implicit
 * numbers away from each attribute Value.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "pMapEntityType")]
	public enum pMapEntityType
	{
		[ProtoEnum(Name = "ITEM_ENTITY", Value = 1)]
		ITEM_ENTITY = 1,
		[ProtoEnum(Name = "PIG", Value = 2)]
		PIG,
		[ProtoEnum(Name = "SHEEP", Value = 3)]
		SHEEP,
		[ProtoEnum(Name = "COW", Value = 4)]
		COW,
		[ProtoEnum(Name = "ZOMBIE", Value = 5)]
		ZOMBIE,
		[ProtoEnum(Name = "SPIDER", Value = 6)]
		SPIDER
	}
}
