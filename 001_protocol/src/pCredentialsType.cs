/*
 * Credential kinds for protobuf-net, where GUEST is 1 and FACEBOOK is implicitly 2.
 */
using ProtoBuf;

namespace protocol
{
	[ProtoContract(Name = "pCredentialsType")]
	public enum pCredentialsType
	{
		[ProtoEnum(Name = "GUEST", Value = 1)]
		GUEST = 1,
		[ProtoEnum(Name = "FACEBOOK", Value = 2)]
		FACEBOOK
	}
}
