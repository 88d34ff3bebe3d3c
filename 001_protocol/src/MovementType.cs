/*
 * Movement states serialized through protobuf-net, numbered 0 to 6 by declaration order, so
 * reordering members would break their agreement with each attribute Value.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "MovementType")]
	public enum MovementType
	{
		/// <summary>
		/// Because NONE is 0, a default(MovementType) value is this named member.
		/// </summary>
		[ProtoEnum(Name = "NONE", Value = 0)]
		NONE = 0,
		[ProtoEnum(Name = "WALKING", Value = 1)]
		WALKING,
		[ProtoEnum(Name = "SNEAKING", Value = 2)]
		SNEAKING,
		[ProtoEnum(Name = "SWIMMING", Value = 3)]
		SWIMMING,
		[ProtoEnum(Name = "SPRINTING", Value = 4)]
		SPRINTING,
		[ProtoEnum(Name = "JUMPING", Value = 5)]
		JUMPING,
		[ProtoEnum(Name = "SPRINT_JUMPING", Value = 6)]
		SPRINT_JUMPING
	}
}
