/*
 * Lists exchange kinds for protobuf-net; only REMOVE_ADS is numbered explicitly, and the later
 * members count up implicitly to 4.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "ExchangeType")]
	public enum ExchangeType
	{
		[ProtoEnum(Name = "REMOVE_ADS", Value = 1)]
		REMOVE_ADS = 1,
		[ProtoEnum(Name = "SKIN_PACK", Value = 2)]
		SKIN_PACK,
		[ProtoEnum(Name = "SKIN", Value = 3)]
		SKIN,
		[ProtoEnum(Name = "TELEPORT_SCROLL", Value = 4)]
		TELEPORT_SCROLL
	}
}
