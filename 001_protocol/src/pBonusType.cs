/*
 * Bonus kinds for protobuf-net numbered from 1, with the implicit C# values 2 to 4 following
 * declaration order and matching each attribute Value.
 */
using ProtoBuf;

namespace protocol
{
    [ProtoContract(Name = "pBonusType")]
    public enum pBonusType
    {
        [ProtoEnum(Name = "REGULAR", Value = 1)]
        REGULAR = 1,
        [ProtoEnum(Name = "FACEBOOK_REGISTRATION", Value = 2)]
        FACEBOOK_REGISTRATION,
        [ProtoEnum(Name = "FRIEND_SUGGESTION", Value = 3)]
        FRIEND_SUGGESTION,
        [ProtoEnum(Name = "AMAZON", Value = 4)]
        AMAZON
    }
}
