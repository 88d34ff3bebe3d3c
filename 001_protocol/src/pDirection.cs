/*
 * Four directions for protobuf-net, numbered 1 to 4 in the order north, west, south, east.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "pDirection")]
	public enum pDirection
	{
		[ProtoEnum(Name = "NORTH", Value = 1)]
		NORTH = 1,
		[ProtoEnum(Name = "WEST", Value = 2)]
		WEST,
		[ProtoEnum(Name = "SOUTH", Value = 3)]
		SOUTH,
		[ProtoEnum(Name = "EAST", Value = 4)]
		EAST
	}
}
