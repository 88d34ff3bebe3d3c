/*
 * Reasons for a remote logout, serialized by protobuf-net as 1 to 4; no member is 0, so a default
 * value has no name.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "pRemoteLogoutReason")]
	public enum pRemoteLogoutReason
	{
		[ProtoEnum(Name = "LOGIN_FROM_ANOTHER_CLIENT", Value = 1)]
		LOGIN_FROM_ANOTHER_CLIENT = 1,
		[ProtoEnum(Name = "USER_BANNED", Value = 2)]
		USER_BANNED,
		[ProtoEnum(Name = "USER_REMOVED", Value = 3)]
		USER_REMOVED,
		[ProtoEnum(Name = "IDLE_TIMEOUT", Value = 4)]
		IDLE_TIMEOUT
	}
}
