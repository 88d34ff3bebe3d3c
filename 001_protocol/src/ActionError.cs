/*
 * Defines the error codes carried through protobuf-net, with each ProtoEnum attribute repeating
 * the member identifier as Name and its C# number as Value. The numbers, not the identifiers, are
 * what is serialized, so a member's Value and its assigned number must stay equal, and a number
 * must keep its meaning once it is in use. Codes run from 1 to 85 but are not contiguous, and no
 * member is zero.
 */
using ProtoBuf;

namespace protocol
{
	/// <summary>
	/// The contract name is the name protobuf-net uses for this type, separate from the C#
	/// identifier, so renaming the enum in code does not change it unless this string is edited
	/// too.
	/// </summary>
	[ProtoContract(Name = "ActionError")]
	public enum ActionError
	{
		/// <summary>
		/// Numbering starts at 1, so a zero-initialized ActionError (default(ActionError)) holds 0,
		/// which Enum.IsDefined reports as undefined and ToString() prints as "0".
		/// </summary>
		[ProtoEnum(Name = "USER_NOT_LOGGED_IN", Value = 1)]
		USER_NOT_LOGGED_IN = 1,
		[ProtoEnum(Name = "ACTION_UNSUPPORTED", Value = 2)]
		ACTION_UNSUPPORTED = 2,
		[ProtoEnum(Name = "INVALID_NICKNAME", Value = 3)]
		INVALID_NICKNAME = 3,
		[ProtoEnum(Name = "INVALID_DEVICE_ID", Value = 4)]
		INVALID_DEVICE_ID = 4,
		[ProtoEnum(Name = "DOUBLE_LOGIN", Value = 5)]
		DOUBLE_LOGIN = 5,
		/// <summary>
		/// The number 6 is skipped here because DOUBLE_LOGIN is 5 and BAD_CREDENTIALS is 7, so
		/// (ActionError)6 has no name and its ToString() returns "6".
		/// </summary>
		[ProtoEnum(Name = "BAD_CREDENTIALS", Value = 7)]
		BAD_CREDENTIALS = 7,
		[ProtoEnum(Name = "MAP_NOT_JOINED", Value = 8)]
		MAP_NOT_JOINED = 8,
		[ProtoEnum(Name = "DOUBLE_JOIN_MAP", Value = 9)]
		DOUBLE_JOIN_MAP = 9,
		[ProtoEnum(Name = "PLAYER_LIMIT_EXCEEDED", Value = 10)]
		PLAYER_LIMIT_EXCEEDED = 10,
		[ProtoEnum(Name = "PLAYER_MOVE_FAILED", Value = 11)]
		PLAYER_MOVE_FAILED = 11,
		[ProtoEnum(Name = "NONSUBSCRIBED_CHUNK", Value = 12)]
		NONSUBSCRIBED_CHUNK = 12,
		[ProtoEnum(Name = "PUT_BLOCK_FAILED", Value = 13)]
		PUT_BLOCK_FAILED = 13,
		[ProtoEnum(Name = "INTERNAL_SERVER", Value = 14)]
		INTERNAL_SERVER = 14,
		[ProtoEnum(Name = "INVALID_CHAT_MESSAGE", Value = 15)]
		INVALID_CHAT_MESSAGE = 15,
		[ProtoEnum(Name = "SUBSCRIBED_CHUNKS_LIMIT_REACHED", Value = 16)]
		SUBSCRIBED_CHUNKS_LIMIT_REACHED = 16,
		[ProtoEnum(Name = "INVALID_HAND_ITEM_CHANGE", Value = 17)]
		INVALID_HAND_ITEM_CHANGE = 17,
		[ProtoEnum(Name = "CANT_LOGOUT_ON_MAP", Value = 18)]
		CANT_LOGOUT_ON_MAP = 18,
		[ProtoEnum(Name = "UNSUBSCRIBE_FROM_CURRENT_CHUNK", Value = 19)]
		UNSUBSCRIBE_FROM_CURRENT_CHUNK = 19,
		[ProtoEnum(Name = "MOVE_STEP_EXCEEDED", Value = 20)]
		MOVE_STEP_EXCEEDED = 20,
		[ProtoEnum(Name = "INVALID_MOVE_TIME", Value = 21)]
		INVALID_MOVE_TIME = 21,
		[ProtoEnum(Name = "INVALID_PLAYER_POSITION", Value = 22)]
		INVALID_PLAYER_POSITION = 22,
		[ProtoEnum(Name = "MOVE_SPEED_EXCEEDED", Value = 23)]
		MOVE_SPEED_EXCEEDED = 23,
		/// <summary>
		/// The number 24 is skipped between MOVE_SPEED_EXCEEDED at 23 and BANNED_USER at 25, so the
		/// same unnamed-value rule applies to 24.
		/// </summary>
		[ProtoEnum(Name = "BANNED_USER", Value = 25)]
		BANNED_USER = 25,
		[ProtoEnum(Name = "PERMANENTLY_BANNED_USER", Value = 26)]
		PERMANENTLY_BANNED_USER = 26,
		[ProtoEnum(Name = "BAD_WORD", Value = 27)]
		BAD_WORD = 27,
		[ProtoEnum(Name = "SPAWN_ZONE_RESTRICTION", Value = 28)]
		SPAWN_ZONE_RESTRICTION = 28,
		/// <summary>
		/// From here through PRIVATE_CHUNK_RESTRICTION the codes run without gaps from 29 to 40, so
		/// inserting a member in this range would require renumbering others and change what
		/// existing numbers mean.
		/// </summary>
		[ProtoEnum(Name = "INVALID_BLOCK_INDEX", Value = 29)]
		INVALID_BLOCK_INDEX = 29,
		[ProtoEnum(Name = "INVALID_BLOCK_TYPE", Value = 30)]
		INVALID_BLOCK_TYPE = 30,
		[ProtoEnum(Name = "INVALID_BLOCK_DATA", Value = 31)]
		INVALID_BLOCK_DATA = 31,
		[ProtoEnum(Name = "PUT_BLOCK_DISTANCE_EXCEEDED", Value = 32)]
		PUT_BLOCK_DISTANCE_EXCEEDED = 32,
		[ProtoEnum(Name = "BASEMENT_NOT_SPECIFIED", Value = 33)]
		BASEMENT_NOT_SPECIFIED = 33,
		[ProtoEnum(Name = "ILLEGAL_BLOCK_POSITION", Value = 34)]
		ILLEGAL_BLOCK_POSITION = 34,
		[ProtoEnum(Name = "ILLEGAL_BASEMENT", Value = 35)]
		ILLEGAL_BASEMENT = 35,
		[ProtoEnum(Name = "BLOCK_REPLACEMENT", Value = 36)]
		BLOCK_REPLACEMENT = 36,
		[ProtoEnum(Name = "IMMUTABLE_BLOCK", Value = 37)]
		IMMUTABLE_BLOCK = 37,
		[ProtoEnum(Name = "IMMUTABLE_BLOCK_POSITION", Value = 38)]
		IMMUTABLE_BLOCK_POSITION = 38,
		[ProtoEnum(Name = "INSUFFICIENT_FUNDS", Value = 39)]
		INSUFFICIENT_FUNDS = 39,
		[ProtoEnum(Name = "PRIVATE_CHUNK_RESTRICTION", Value = 40)]
		PRIVATE_CHUNK_RESTRICTION = 40,
		[ProtoEnum(Name = "NON_ANCHORAGE_BASEMENT", Value = 41)]
		NON_ANCHORAGE_BASEMENT = 41,
		[ProtoEnum(Name = "DUPLICATE_TRANSACTION", Value = 42)]
		DUPLICATE_TRANSACTION = 42,
		[ProtoEnum(Name = "USER_NOT_FOUND", Value = 43)]
		USER_NOT_FOUND = 43,
		[ProtoEnum(Name = "DB_TRANSACTION_FAILED", Value = 44)]
		DB_TRANSACTION_FAILED = 44,
		[ProtoEnum(Name = "ILLEGAL_COINS_VALUE", Value = 45)]
		ILLEGAL_COINS_VALUE = 45,
		[ProtoEnum(Name = "INVALID_TRANSACTION_ID", Value = 46)]
		INVALID_TRANSACTION_ID = 46,
		[ProtoEnum(Name = "FORBIDDEN_RENT_ZONE", Value = 47)]
		FORBIDDEN_RENT_ZONE = 47,
		[ProtoEnum(Name = "INVALID_REMOTE_SERVICE_RESPONSE", Value = 48)]
		INVALID_REMOTE_SERVICE_RESPONSE = 48,
		[ProtoEnum(Name = "INVALID_PURCHASE_RECEIPT", Value = 49)]
		INVALID_PURCHASE_RECEIPT = 49,
		/// <summary>
		/// The number 50 is skipped between INVALID_PURCHASE_RECEIPT at 49 and INVALID_REQUEST at
		/// 51, and with the gaps at 6 and 24 this leaves 82 named members across 1 to 85.
		/// </summary>
		[ProtoEnum(Name = "INVALID_REQUEST", Value = 51)]
		INVALID_REQUEST = 51,
		[ProtoEnum(Name = "CONNECTION_ERROR", Value = 52)]
		CONNECTION_ERROR = 52,
		[ProtoEnum(Name = "UNKNOWN_USER", Value = 53)]
		UNKNOWN_USER = 53,
		[ProtoEnum(Name = "UNUSABLE_BLOCK_USED", Value = 54)]
		UNUSABLE_BLOCK_USED = 54,
		[ProtoEnum(Name = "NEIGHBOUR_CHUNK_NOT_LOADED", Value = 55)]
		NEIGHBOUR_CHUNK_NOT_LOADED = 55,
		/// <summary>
		/// The attribute Name and the identifier must be edited together, because the Name string
		/// is what protobuf-net uses for the member while code refers to the identifier.
		/// </summary>
		[ProtoEnum(Name = "PROTOCOL_SETUP_REQUIRED", Value = 56)]
		PROTOCOL_SETUP_REQUIRED = 56,
		[ProtoEnum(Name = "DOUBLE_PROTOCOL_SETUP", Value = 57)]
		DOUBLE_PROTOCOL_SETUP = 57,
		[ProtoEnum(Name = "UPDATE_REQUIRED", Value = 58)]
		UPDATE_REQUIRED = 58,
		[ProtoEnum(Name = "FACEBOOK_REMOTE", Value = 59)]
		FACEBOOK_REMOTE = 59,
		[ProtoEnum(Name = "NEIGHBOUR_NOT_ON_MAP", Value = 60)]
		NEIGHBOUR_NOT_ON_MAP = 60,
		[ProtoEnum(Name = "INVALID_TELEPORT_POSITION", Value = 61)]
		INVALID_TELEPORT_POSITION = 61,
		[ProtoEnum(Name = "REMOTE_SERVICE_UNAVAILABLE", Value = 62)]
		REMOTE_SERVICE_UNAVAILABLE = 62,
		[ProtoEnum(Name = "TOO_MANY_REQUESTS", Value = 63)]
		TOO_MANY_REQUESTS = 63,
		[ProtoEnum(Name = "ENTITY_BUSY", Value = 64)]
		ENTITY_BUSY = 64,
		[ProtoEnum(Name = "CRAFTING_REQUIRES_WORKBENCH", Value = 65)]
		CRAFTING_REQUIRES_WORKBENCH = 65,
		[ProtoEnum(Name = "CRAFTING_FAILED", Value = 66)]
		CRAFTING_FAILED = 66,
		[ProtoEnum(Name = "NOT_ENOUGH_INVENTORY_ITEMS", Value = 67)]
		NOT_ENOUGH_INVENTORY_ITEMS = 67,
		[ProtoEnum(Name = "NOT_ENOUGH_INVENTORY_SPACE", Value = 68)]
		NOT_ENOUGH_INVENTORY_SPACE = 68,
		[ProtoEnum(Name = "INVENTORY_CONSTRAINT_VIOLATION", Value = 69)]
		INVENTORY_CONSTRAINT_VIOLATION = 69,
		[ProtoEnum(Name = "HIT_DISTANCE_EXCEEDED", Value = 70)]
		HIT_DISTANCE_EXCEEDED = 70,
		[ProtoEnum(Name = "INVALID_VITAL_STATUS", Value = 71)]
		INVALID_VITAL_STATUS = 71,
		[ProtoEnum(Name = "CANT_LEAVE_MAP_IN_BATTLE", Value = 72)]
		CANT_LEAVE_MAP_IN_BATTLE = 72,
		[ProtoEnum(Name = "PORTAL_IS_UNAVAILABLE", Value = 73)]
		PORTAL_IS_UNAVAILABLE = 73,
		[ProtoEnum(Name = "FIGHTING_IS_NOT_ALLOWED", Value = 74)]
		FIGHTING_IS_NOT_ALLOWED = 74,
		[ProtoEnum(Name = "PURCHASE_RECIPT_CANCELLED_OR_REFUND", Value = 75)]
		PURCHASE_RECIPT_CANCELLED_OR_REFUND = 75,
		[ProtoEnum(Name = "NICKNAME_ALREADY_IN_USE", Value = 76)]
		NICKNAME_ALREADY_IN_USE = 76,
		[ProtoEnum(Name = "ITEM_VALIDATION_FAILED", Value = 77)]
		ITEM_VALIDATION_FAILED = 77,
		[ProtoEnum(Name = "NOT_READY_FOR_CHUNK_ACTIONS", Value = 78)]
		NOT_READY_FOR_CHUNK_ACTIONS = 78,
		[ProtoEnum(Name = "OUTDATED_USER_INFO", Value = 79)]
		OUTDATED_USER_INFO = 79,
		[ProtoEnum(Name = "ACCOUNT_LIMIT_REACHED", Value = 80)]
		ACCOUNT_LIMIT_REACHED = 80,
		[ProtoEnum(Name = "UNKNOWN_STANDARD_SKIN_ID", Value = 81)]
		UNKNOWN_STANDARD_SKIN_ID = 81,
		[ProtoEnum(Name = "SKIN_NOT_PURCHASED", Value = 82)]
		SKIN_NOT_PURCHASED = 82,
		[ProtoEnum(Name = "CHUNK_TITLE_TOO_LONG", Value = 83)]
		CHUNK_TITLE_TOO_LONG = 83,
		[ProtoEnum(Name = "IS_NOT_CHUNK_RENTER", Value = 84)]
		IS_NOT_CHUNK_RENTER = 84,
		/// <summary>
		/// This is the last and highest code and has no trailing comma. A new member needs a comma
		/// added here, and using 86 in both its attribute Value and its assignment continues the
		/// sequence without touching any existing number.
		/// </summary>
		[ProtoEnum(Name = "APPLY_ITEM_TO_BLOCK_FAILED", Value = 85)]
		APPLY_ITEM_TO_BLOCK_FAILED = 85
	}
}
