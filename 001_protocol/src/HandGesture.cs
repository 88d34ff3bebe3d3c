/*
 * Gesture codes for protobuf-net numbered 0 to 3 in declaration order, where each attribute Value
 * matches the implicit C# number.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "HandGesture")]
	public enum HandGesture
	{
		[ProtoEnum(Name = "STARTED_DIGGING", Value = 0)]
		STARTED_DIGGING = 0,
		[ProtoEnum(Name = "FINISHED_DIGGING", Value = 1)]
		FINISHED_DIGGING,
		[ProtoEnum(Name = "ONE_TIME_SHAKE", Value = 2)]
		ONE_TIME_SHAKE,
		[ProtoEnum(Name = "CHANGE_ITEM", Value = 3)]
		CHANGE_ITEM
	}
}
