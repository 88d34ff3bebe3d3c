/*
 * Block entity kinds for protobuf-net starting at 10, so FURNACE is 11 and WORKBENCH 12.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "pBlockEntityType")]
	public enum pBlockEntityType
	{
		[ProtoEnum(Name = "CHEST", Value = 10)]
		CHEST = 10,
		[ProtoEnum(Name = "FURNACE", Value = 11)]
		FURNACE,
		[ProtoEnum(Name = "WORKBENCH", Value = 12)]
		WORKBENCH
	}
}
