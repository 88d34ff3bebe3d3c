using System;
using ProtoBuf.Meta;
using ProtoBuf;
using System.Collections.Generic;

/// <summary>
/// Hand-written protobuf-net model for three event messages. Each Write/Read pair must agree on
/// field numbers and enum wire values, or peers will misread each other's messages.
/// </summary>
public sealed class LorleTix : TypeModel
{
	/// <summary>
	/// Writes pRegisterFailedEvent: field 1 holds error_code as a varint, and field 2 holds one
	/// string per suggested nickname.
	/// </summary>
	private static void Write(protocol.pRegisterFailedEvent obj, ProtoWriter dest)
	{
		// Only the exact type is handled. A subclass could carry members this method would
		// silently drop, so it is rejected.
		if (((object)obj).GetType() != typeof(protocol.pRegisterFailedEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRegisterFailedEvent), ((object)obj).GetType());
		}
		protocol.ActionError error_code = obj.error_code;
		// Field 1 is always written, even when error_code holds its default. The header goes out
		// before the value is checked, so a bad enum throws with the header already in the stream.
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		// The wire numbers are an explicit table, not the enum's own numeric values. Gaps at 6, 24
		// and 50 are never emitted. Any change here must be mirrored in the Read switch, or the
		// round trip breaks.
		switch (error_code)
		{
		case protocol.ActionError.ANY_ERROR:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case protocol.ActionError.UNKNOWN_ACTION:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case protocol.ActionError.ACTION_ONLY_FOR_PLAYER:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case protocol.ActionError.ACTION_ONLY_FOR_SERVER:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case protocol.ActionError.INVALID_WORLD:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case protocol.ActionError.NOT_IN_WORLD:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case protocol.ActionError.ALREADY_REGISTERED:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case protocol.ActionError.ALREADY_LOGGED_IN:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case protocol.ActionError.NOT_REGISTERED:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case protocol.ActionError.NOT_LOGGED_IN:
			ProtoWriter.WriteInt32(11, dest);
			break;
		case protocol.ActionError.NO_PERMISSION:
			ProtoWriter.WriteInt32(12, dest);
			break;
		case protocol.ActionError.NO_PERMISSION_BAN_ADMIN:
			ProtoWriter.WriteInt32(13, dest);
			break;
		case protocol.ActionError.NO_PERMISSION_CHANGE_NICKNAME:
			ProtoWriter.WriteInt32(14, dest);
			break;
		case protocol.ActionError.NO_PERMISSION_DENIED:
			ProtoWriter.WriteInt32(15, dest);
			break;
		case protocol.ActionError.NO_PERMISSION_DESTROY_CLIENT:
			ProtoWriter.WriteInt32(16, dest);
			break;
		case protocol.ActionError.NO_PERMISSION_IS_GLOBAL_ADMIN:
			ProtoWriter.WriteInt32(17, dest);
			break;
		case protocol.ActionError.NO_PERMISSION_MUTE_ADMIN:
			ProtoWriter.WriteInt32(18, dest);
			break;
		case protocol.ActionError.NO_PERMISSION_NO_ACCESS_TO_WORLDS:
			ProtoWriter.WriteInt32(19, dest);
			break;
		case protocol.ActionError.NO_NICKNAME_CHANGES_LEFT:
			ProtoWriter.WriteInt32(20, dest);
			break;
		case protocol.ActionError.NICKNAME_NOT_AVAILABLE:
			ProtoWriter.WriteInt32(21, dest);
			break;
		case protocol.ActionError.NICKNAME_SHORT:
			ProtoWriter.WriteInt32(22, dest);
			break;
		case protocol.ActionError.NICKNAME_LONG:
			ProtoWriter.WriteInt32(23, dest);
			break;
		case protocol.ActionError.NICKNAME_OFFENSIVE:
			ProtoWriter.WriteInt32(25, dest);
			break;
		case protocol.ActionError.NICKNAME_CONTAINS_SPACES:
			ProtoWriter.WriteInt32(26, dest);
			break;
		case protocol.ActionError.NICKNAME_NO_OUTSIDE_SPACES:
			ProtoWriter.WriteInt32(27, dest);
			break;
		case protocol.ActionError.NICKNAME_ONE_SPACE_MAX:
			ProtoWriter.WriteInt32(28, dest);
			break;
		case protocol.ActionError.INVALID_GUEST_LOGIN_CREDENTIALS:
			ProtoWriter.WriteInt32(29, dest);
			break;
		case protocol.ActionError.INVALID_FACEBOOK_LOGIN_CREDENTIALS:
			ProtoWriter.WriteInt32(30, dest);
			break;
		case protocol.ActionError.INVALID_REMOTE_ID:
			ProtoWriter.WriteInt32(31, dest);
			break;
		case protocol.ActionError.INVALID_ENTITY_ID:
			ProtoWriter.WriteInt32(32, dest);
			break;
		case protocol.ActionError.INVALID_URL:
			ProtoWriter.WriteInt32(33, dest);
			break;
		case protocol.ActionError.INVALID_MENU_SLOT:
			ProtoWriter.WriteInt32(34, dest);
			break;
		case protocol.ActionError.INVALID_TARGET:
			ProtoWriter.WriteInt32(35, dest);
			break;
		case protocol.ActionError.INVALID_NUMBER_OF_FACES:
			ProtoWriter.WriteInt32(36, dest);
			break;
		case protocol.ActionError.INVALID_FACE_ID:
			ProtoWriter.WriteInt32(37, dest);
			break;
		case protocol.ActionError.INVALID_TRIANGLE_INDEX:
			ProtoWriter.WriteInt32(38, dest);
			break;
		case protocol.ActionError.INVALID_PROP_ID:
			ProtoWriter.WriteInt32(39, dest);
			break;
		case protocol.ActionError.AUTH_FAILED:
			ProtoWriter.WriteInt32(40, dest);
			break;
		case protocol.ActionError.NICKNAME_IN_USE:
			ProtoWriter.WriteInt32(41, dest);
			break;
		case protocol.ActionError.FACEBOOK_ACCOUNT_EXISTS:
			ProtoWriter.WriteInt32(42, dest);
			break;
		case protocol.ActionError.FACEBOOK_ACCOUNT_NEEDS_MERGE:
			ProtoWriter.WriteInt32(43, dest);
			break;
		case protocol.ActionError.FACEBOOK_ID_IN_USE:
			ProtoWriter.WriteInt32(44, dest);
			break;
		case protocol.ActionError.GUEST_ACCOUNT_NEEDS_MERGE:
			ProtoWriter.WriteInt32(45, dest);
			break;
		case protocol.ActionError.INVALID_NICKNAME_CHARS:
			ProtoWriter.WriteInt32(46, dest);
			break;
		case protocol.ActionError.MERGE_IN_PROGRESS:
			ProtoWriter.WriteInt32(47, dest);
			break;
		case protocol.ActionError.NAME_CHANGE_COOLDOWN_ACTIVE:
			ProtoWriter.WriteInt32(48, dest);
			break;
		case protocol.ActionError.OLD_EVENT:
			ProtoWriter.WriteInt32(49, dest);
			break;
		case protocol.ActionError.SERVER_FULL:
			ProtoWriter.WriteInt32(51, dest);
			break;
		case protocol.ActionError.SERVER_TOO_FULL:
			ProtoWriter.WriteInt32(52, dest);
			break;
		case protocol.ActionError.TARGET_NOT_IN_WORLD:
			ProtoWriter.WriteInt32(53, dest);
			break;
		case protocol.ActionError.TARGET_USER_INDEX_NEGATIVE:
			ProtoWriter.WriteInt32(54, dest);
			break;
		case protocol.ActionError.TOO_LITTLE_INACTIVITY:
			ProtoWriter.WriteInt32(55, dest);
			break;
		case protocol.ActionError.TOO_MUCH_ACTIVITY:
			ProtoWriter.WriteInt32(56, dest);
			break;
		case protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_ADMIN_MESSAGE:
			ProtoWriter.WriteInt32(57, dest);
			break;
		case protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_PRIVATE_MESSAGE:
			ProtoWriter.WriteInt32(58, dest);
			break;
		case protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_PUBLIC_MESSAGE:
			ProtoWriter.WriteInt32(59, dest);
			break;
		case protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_SHOUT:
			ProtoWriter.WriteInt32(60, dest);
			break;
		case protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_UPDATES:
			ProtoWriter.WriteInt32(61, dest);
			break;
		case protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_USER_COMMAND:
			ProtoWriter.WriteInt32(62, dest);
			break;
		case protocol.ActionError.USER_ALREADY_BANNED:
			ProtoWriter.WriteInt32(63, dest);
			break;
		case protocol.ActionError.USER_NOT_BANNED:
			ProtoWriter.WriteInt32(64, dest);
			break;
		case protocol.ActionError.USER_TOO_MUCH_PRIVATE_DATA:
			ProtoWriter.WriteInt32(65, dest);
			break;
		case protocol.ActionError.VERSION_MISMATCH:
			ProtoWriter.WriteInt32(66, dest);
			break;
		case protocol.ActionError.WORLD_FULL:
			ProtoWriter.WriteInt32(67, dest);
			break;
		case protocol.ActionError.WORLD_HOLDER_HAS_MERGE_PENDING:
			ProtoWriter.WriteInt32(68, dest);
			break;
		case protocol.ActionError.WORLD_HOLDER_NOT_ON_CURRENT_SERVER_VERSION:
			ProtoWriter.WriteInt32(69, dest);
			break;
		case protocol.ActionError.WORLD_HOLDER_NOT_PREMIUM:
			ProtoWriter.WriteInt32(70, dest);
			break;
		case protocol.ActionError.WORLD_NAME_REQUIRED:
			ProtoWriter.WriteInt32(71, dest);
			break;
		case protocol.ActionError.WORLD_FULL_CCU_LIMIT:
			ProtoWriter.WriteInt32(72, dest);
			break;
		case protocol.ActionError.NICKNAME_CONTAINS_RESERVED_WORD:
			ProtoWriter.WriteInt32(73, dest);
			break;
		case protocol.ActionError.NICKNAME_MADE_UP_OF_RESERVED_WORDS:
			ProtoWriter.WriteInt32(74, dest);
			break;
		case protocol.ActionError.ARGUMENT_OUT_OF_RANGE:
			ProtoWriter.WriteInt32(75, dest);
			break;
		case protocol.ActionError.ACTION_ONLY_FOR_WEBAPP_SERVER:
			ProtoWriter.WriteInt32(76, dest);
			break;
		case protocol.ActionError.ACTION_ONLY_FOR_WEBAPP_PROXY:
			ProtoWriter.WriteInt32(77, dest);
			break;
		case protocol.ActionError.ACTION_ONLY_WHEN_REMOTE_USER_VERIFIED_AS_WEBAPP_PROXY:
			ProtoWriter.WriteInt32(78, dest);
			break;
		case protocol.ActionError.USER_INDEX_UNAVAILABLE:
			ProtoWriter.WriteInt32(79, dest);
			break;
		case protocol.ActionError.INVALID_IDENTITY_VERIFICATION_TOKEN:
			ProtoWriter.WriteInt32(80, dest);
			break;
		case protocol.ActionError.INVALID_LOGIN_TOKEN:
			ProtoWriter.WriteInt32(81, dest);
			break;
		case protocol.ActionError.LOGIN_TOKEN_EXPIRED:
			ProtoWriter.WriteInt32(82, dest);
			break;
		case protocol.ActionError.ALWAYS_407:
			ProtoWriter.WriteInt32(83, dest);
			break;
		case protocol.ActionError.ALWAYS_408:
			ProtoWriter.WriteInt32(84, dest);
			break;
		case protocol.ActionError.FEATURE_NOT_AVAILABLE:
			ProtoWriter.WriteInt32(85, dest);
			break;
		// An ActionError value not listed above cannot be encoded. ThrowEnumException stops the
		// write.
		default:
			ProtoWriter.ThrowEnumException(dest, (object)error_code);
			break;
		}
		List<string> suggested_nicknames = obj.suggested_nicknames;
		// A null list and an empty list both write nothing, so a reader cannot tell them apart.
		if (suggested_nicknames != null)
		{
			List<string> list = suggested_nicknames;
			int count = list.Count;
			// The strings are not packed. Each nickname gets its own field-2 header, for example
			// three names produce three header+string pairs.
			for (int i = 0; i < count; i++)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(list[i], dest);
			}
		}
		// Unknown fields captured during Read are re-emitted last, so a message passing through
		// this client keeps fields it does not understand.
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads a pRegisterFailedEvent, merging into obj when the caller supplies one. The instance is
	/// created lazily on the first field, and the method returns a new empty instance if the
	/// message has no fields.
	/// </summary>
	private static protocol.pRegisterFailedEvent Read(protocol.pRegisterFailedEvent obj, ProtoReader source)
	{
		// The value is held outside the loop. If field 1 appears more than once, each occurrence
		// overwrites error_code, so the last one wins.
		protocol.ActionError value = default(protocol.ActionError);
		// A zero field header marks the end of this message or sub-message, which ends the loop.
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					protocol.pRegisterFailedEvent pRegisterFailedEvent = new protocol.pRegisterFailedEvent();
					// The new instance is registered with the reader before its fields are filled,
					// so reference tracking in protobuf-net sees the same object the caller gets
					// back.
					ProtoReader.NoteObject(pRegisterFailedEvent, source);
					obj = pRegisterFailedEvent;
				}
				int rawValue = source.ReadInt32();
				// This mirrors the Write table: 6, 24, 50 and any value outside 1..85 are rejected
				// rather than stored as a raw number.
				switch (rawValue)
				{
				case 1:
					value = protocol.ActionError.ANY_ERROR;
					break;
				case 2:
					value = protocol.ActionError.UNKNOWN_ACTION;
					break;
				case 3:
					value = protocol.ActionError.ACTION_ONLY_FOR_PLAYER;
					break;
				case 4:
					value = protocol.ActionError.ACTION_ONLY_FOR_SERVER;
					break;
				case 5:
					value = protocol.ActionError.INVALID_WORLD;
					break;
				case 7:
					value = protocol.ActionError.NOT_IN_WORLD;
					break;
				case 8:
					value = protocol.ActionError.ALREADY_REGISTERED;
					break;
				case 9:
					value = protocol.ActionError.ALREADY_LOGGED_IN;
					break;
				case 10:
					value = protocol.ActionError.NOT_REGISTERED;
					break;
				case 11:
					value = protocol.ActionError.NOT_LOGGED_IN;
					break;
				case 12:
					value = protocol.ActionError.NO_PERMISSION;
					break;
				case 13:
					value = protocol.ActionError.NO_PERMISSION_BAN_ADMIN;
					break;
				case 14:
					value = protocol.ActionError.NO_PERMISSION_CHANGE_NICKNAME;
					break;
				case 15:
					value = protocol.ActionError.NO_PERMISSION_DENIED;
					break;
				case 16:
					value = protocol.ActionError.NO_PERMISSION_DESTROY_CLIENT;
					break;
				case 17:
					value = protocol.ActionError.NO_PERMISSION_IS_GLOBAL_ADMIN;
					break;
				case 18:
					value = protocol.ActionError.NO_PERMISSION_MUTE_ADMIN;
					break;
				case 19:
					value = protocol.ActionError.NO_PERMISSION_NO_ACCESS_TO_WORLDS;
					break;
				case 20:
					value = protocol.ActionError.NO_NICKNAME_CHANGES_LEFT;
					break;
				case 21:
					value = protocol.ActionError.NICKNAME_NOT_AVAILABLE;
					break;
				case 22:
					value = protocol.ActionError.NICKNAME_SHORT;
					break;
				case 23:
					value = protocol.ActionError.NICKNAME_LONG;
					break;
				case 25:
					value = protocol.ActionError.NICKNAME_OFFENSIVE;
					break;
				case 26:
					value = protocol.ActionError.NICKNAME_CONTAINS_SPACES;
					break;
				case 27:
					value = protocol.ActionError.NICKNAME_NO_OUTSIDE_SPACES;
					break;
				case 28:
					value = protocol.ActionError.NICKNAME_ONE_SPACE_MAX;
					break;
				case 29:
					value = protocol.ActionError.INVALID_GUEST_LOGIN_CREDENTIALS;
					break;
				case 30:
					value = protocol.ActionError.INVALID_FACEBOOK_LOGIN_CREDENTIALS;
					break;
				case 31:
					value = protocol.ActionError.INVALID_REMOTE_ID;
					break;
				case 32:
					value = protocol.ActionError.INVALID_ENTITY_ID;
					break;
				case 33:
					value = protocol.ActionError.INVALID_URL;
					break;
				case 34:
					value = protocol.ActionError.INVALID_MENU_SLOT;
					break;
				case 35:
					value = protocol.ActionError.INVALID_TARGET;
					break;
				case 36:
					value = protocol.ActionError.INVALID_NUMBER_OF_FACES;
					break;
				case 37:
					value = protocol.ActionError.INVALID_FACE_ID;
					break;
				case 38:
					value = protocol.ActionError.INVALID_TRIANGLE_INDEX;
					break;
				case 39:
					value = protocol.ActionError.INVALID_PROP_ID;
					break;
				case 40:
					value = protocol.ActionError.AUTH_FAILED;
					break;
				case 41:
					value = protocol.ActionError.NICKNAME_IN_USE;
					break;
				case 42:
					value = protocol.ActionError.FACEBOOK_ACCOUNT_EXISTS;
					break;
				case 43:
					value = protocol.ActionError.FACEBOOK_ACCOUNT_NEEDS_MERGE;
					break;
				case 44:
					value = protocol.ActionError.FACEBOOK_ID_IN_USE;
					break;
				case 45:
					value = protocol.ActionError.GUEST_ACCOUNT_NEEDS_MERGE;
					break;
				case 46:
					value = protocol.ActionError.INVALID_NICKNAME_CHARS;
					break;
				case 47:
					value = protocol.ActionError.MERGE_IN_PROGRESS;
					break;
				case 48:
					value = protocol.ActionError.NAME_CHANGE_COOLDOWN_ACTIVE;
					break;
				case 49:
					value = protocol.ActionError.OLD_EVENT;
					break;
				case 51:
					value = protocol.ActionError.SERVER_FULL;
					break;
				case 52:
					value = protocol.ActionError.SERVER_TOO_FULL;
					break;
				case 53:
					value = protocol.ActionError.TARGET_NOT_IN_WORLD;
					break;
				case 54:
					value = protocol.ActionError.TARGET_USER_INDEX_NEGATIVE;
					break;
				case 55:
					value = protocol.ActionError.TOO_LITTLE_INACTIVITY;
					break;
				case 56:
					value = protocol.ActionError.TOO_MUCH_ACTIVITY;
					break;
				case 57:
					value = protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_ADMIN_MESSAGE;
					break;
				case 58:
					value = protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_PRIVATE_MESSAGE;
					break;
				case 59:
					value = protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_PUBLIC_MESSAGE;
					break;
				case 60:
					value = protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_SHOUT;
					break;
				case 61:
					value = protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_UPDATES;
					break;
				case 62:
					value = protocol.ActionError.TOO_MUCH_ACTIVITY_SENDING_USER_COMMAND;
					break;
				case 63:
					value = protocol.ActionError.USER_ALREADY_BANNED;
					break;
				case 64:
					value = protocol.ActionError.USER_NOT_BANNED;
					break;
				case 65:
					value = protocol.ActionError.USER_TOO_MUCH_PRIVATE_DATA;
					break;
				case 66:
					value = protocol.ActionError.VERSION_MISMATCH;
					break;
				case 67:
					value = protocol.ActionError.WORLD_FULL;
					break;
				case 68:
					value = protocol.ActionError.WORLD_HOLDER_HAS_MERGE_PENDING;
					break;
				case 69:
					value = protocol.ActionError.WORLD_HOLDER_NOT_ON_CURRENT_SERVER_VERSION;
					break;
				case 70:
					value = protocol.ActionError.WORLD_HOLDER_NOT_PREMIUM;
					break;
				case 71:
					value = protocol.ActionError.WORLD_NAME_REQUIRED;
					break;
				case 72:
					value = protocol.ActionError.WORLD_FULL_CCU_LIMIT;
					break;
				case 73:
					value = protocol.ActionError.NICKNAME_CONTAINS_RESERVED_WORD;
					break;
				case 74:
					value = protocol.ActionError.NICKNAME_MADE_UP_OF_RESERVED_WORDS;
					break;
				case 75:
					value = protocol.ActionError.ARGUMENT_OUT_OF_RANGE;
					break;
				case 76:
					value = protocol.ActionError.ACTION_ONLY_FOR_WEBAPP_SERVER;
					break;
				case 77:
					value = protocol.ActionError.ACTION_ONLY_FOR_WEBAPP_PROXY;
					break;
				case 78:
					value = protocol.ActionError.ACTION_ONLY_WHEN_REMOTE_USER_VERIFIED_AS_WEBAPP_PROXY;
					break;
				case 79:
					value = protocol.ActionError.USER_INDEX_UNAVAILABLE;
					break;
				case 80:
					value = protocol.ActionError.INVALID_IDENTITY_VERIFICATION_TOKEN;
					break;
				case 81:
					value = protocol.ActionError.INVALID_LOGIN_TOKEN;
					break;
				case 82:
					value = protocol.ActionError.LOGIN_TOKEN_EXPIRED;
					break;
				case 83:
					value = protocol.ActionError.ALWAYS_407;
					break;
				case 84:
					value = protocol.ActionError.ALWAYS_408;
					break;
				case 85:
					value = protocol.ActionError.FEATURE_NOT_AVAILABLE;
					break;
				// An unrecognised error code aborts the whole read instead of being kept as
				// extension data.
				default:
					source.ThrowEnumException(typeof(protocol.ActionError), rawValue);
					break;
				}
				obj.error_code = value;
				break;
			case 2:
			{
				if (obj == null)
				{
					protocol.pRegisterFailedEvent pRegisterFailedEvent3 = new protocol.pRegisterFailedEvent();
					ProtoReader.NoteObject(pRegisterFailedEvent3, source);
					obj = pRegisterFailedEvent3;
				}
				List<string> suggested_nicknames = obj.suggested_nicknames;
				if (suggested_nicknames == null)
				{
					suggested_nicknames = new List<string>();
				}
				// Consecutive repeats of field 2 are consumed here in one go. TryReadFieldHeader
				// only advances when the next header carries this same field number.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					suggested_nicknames.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				break;
			}
			// Every field number other than 1 and 2 is kept as extension data, so later protocol
			// additions survive a read/write cycle.
			default:
				if (obj == null)
				{
					protocol.pRegisterFailedEvent pRegisterFailedEvent2 = new protocol.pRegisterFailedEvent();
					ProtoReader.NoteObject(pRegisterFailedEvent2, source);
					obj = pRegisterFailedEvent2;
				}
				source.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		// An empty message still yields an object, never null.
		if (obj == null)
		{
			protocol.pRegisterFailedEvent pRegisterFailedEvent4 = new protocol.pRegisterFailedEvent();
			ProtoReader.NoteObject(pRegisterFailedEvent4, source);
			obj = pRegisterFailedEvent4;
		}
		return obj;
	}

	/// <summary>
	/// Writes pRegisterSucceededEvent: field 1 is the credentials type, field 2 the guest
	/// credentials and field 3 the social-login credentials, each as a length-prefixed sub-message.
	/// </summary>
	private static void Write(protocol.pRegisterSucceededEvent obj, ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(protocol.pRegisterSucceededEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRegisterSucceededEvent), ((object)obj).GetType());
		}
		protocol.pCredentialsType type = obj.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		// Only GUEST→1 and FACEBOOK→2 are encodable. Any other pCredentialsType value throws after
		// the field-1 header has been written.
		switch (type)
		{
		case protocol.pCredentialsType.GUEST:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case protocol.pCredentialsType.FACEBOOK:
			ProtoWriter.WriteInt32(2, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, (object)type);
			break;
		}
		protocol.pGuestLoginCredentials guest_login_credentials = obj.guest_login_credentials;
		// Each credentials block is written only when non-null. Nothing here ties which block is
		// present to the type value, so both, one or neither may be sent.
		if (guest_login_credentials != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			// StartSubItem/EndSubItem wrap the nested Write so its length prefix is filled in. The
			// nested call must sit between them.
			SubItemToken value = ProtoWriter.StartSubItem((object)guest_login_credentials, dest);
			Write(guest_login_credentials, dest);
			ProtoWriter.EndSubItem(value, dest);
		}
		protocol.pFacebookLoginCredentials facebook_login_credentials = obj.facebook_login_credentials;
		if (facebook_login_credentials != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken value2 = ProtoWriter.StartSubItem((object)facebook_login_credentials, dest);
			Write(facebook_login_credentials, dest);
			ProtoWriter.EndSubItem(value2, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads pRegisterSucceededEvent, merging into obj if given. Repeated field 1 keeps the last
	/// type seen.
	/// </summary>
	private static protocol.pRegisterSucceededEvent Read(protocol.pRegisterSucceededEvent obj, ProtoReader source)
	{
		protocol.pCredentialsType value = default(protocol.pCredentialsType);
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					protocol.pRegisterSucceededEvent pRegisterSucceededEvent = new protocol.pRegisterSucceededEvent();
					ProtoReader.NoteObject(pRegisterSucceededEvent, source);
					obj = pRegisterSucceededEvent;
				}
				int rawValue = source.ReadInt32();
				switch (rawValue)
				{
				case 1:
					value = protocol.pCredentialsType.GUEST;
					break;
				case 2:
					value = protocol.pCredentialsType.FACEBOOK;
					break;
				default:
					source.ThrowEnumException(typeof(protocol.pCredentialsType), rawValue);
					break;
				}
				obj.type = value;
				break;
			case 2:
			{
				if (obj == null)
				{
					protocol.pRegisterSucceededEvent pRegisterSucceededEvent4 = new protocol.pRegisterSucceededEvent();
					ProtoReader.NoteObject(pRegisterSucceededEvent4, source);
					obj = pRegisterSucceededEvent4;
				}
				// The existing credentials object is passed down so a repeated field 2 merges into
				// it rather than replacing it, which matches protobuf's merge rule for
				// sub-messages.
				protocol.pGuestLoginCredentials guest_login_credentials = obj.guest_login_credentials;
				// The token bounds the nested read to the sub-message's length. EndSubItem must
				// follow, or the outer reader loses its position.
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				protocol.pGuestLoginCredentials pGuestLoginCredentials3 = Read(guest_login_credentials, source);
				ProtoReader.EndSubItem(token2, source);
				protocol.pGuestLoginCredentials pGuestLoginCredentials = pGuestLoginCredentials3;
				// The result is assigned only when non-null, so an earlier value is never cleared.
				if (pGuestLoginCredentials != null)
				{
					obj.guest_login_credentials = pGuestLoginCredentials;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					protocol.pRegisterSucceededEvent pRegisterSucceededEvent3 = new protocol.pRegisterSucceededEvent();
					ProtoReader.NoteObject(pRegisterSucceededEvent3, source);
					obj = pRegisterSucceededEvent3;
				}
				protocol.pFacebookLoginCredentials facebook_login_credentials = obj.facebook_login_credentials;
				SubItemToken token = ProtoReader.StartSubItem(source);
				protocol.pFacebookLoginCredentials pFacebookLoginCredentials3 = Read(facebook_login_credentials, source);
				ProtoReader.EndSubItem(token, source);
				protocol.pFacebookLoginCredentials pFacebookLoginCredentials = pFacebookLoginCredentials3;
				if (pFacebookLoginCredentials != null)
				{
					obj.facebook_login_credentials = pFacebookLoginCredentials;
				}
				break;
			}
			// Unknown fields go to extension data, so fields this model lacks are preserved.
			default:
				if (obj == null)
				{
					protocol.pRegisterSucceededEvent pRegisterSucceededEvent2 = new protocol.pRegisterSucceededEvent();
					ProtoReader.NoteObject(pRegisterSucceededEvent2, source);
					obj = pRegisterSucceededEvent2;
				}
				source.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		// A message with no fields still returns a fresh instance.
		if (obj == null)
		{
			protocol.pRegisterSucceededEvent pRegisterSucceededEvent5 = new protocol.pRegisterSucceededEvent();
			ProtoReader.NoteObject(pRegisterSucceededEvent5, source);
			obj = pRegisterSucceededEvent5;
		}
		return obj;
	}

	/// <summary>
	/// Writes pRemoteLogoutEvent: a single varint field 1 carrying the logout reason.
	/// </summary>
	private static void Write(protocol.pRemoteLogoutEvent obj, ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(protocol.pRemoteLogoutEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRemoteLogoutEvent), ((object)obj).GetType());
		}
		protocol.pRemoteLogoutReason reason = obj.reason;
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		// The wire values are KICKED=1, OTHER_LOGIN=2, SHUTDOWN=3 and SERVER_CLOSING=4. The Read
		// switch must use the same mapping.
		switch (reason)
		{
		case protocol.pRemoteLogoutReason.KICKED:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case protocol.pRemoteLogoutReason.OTHER_LOGIN:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case protocol.pRemoteLogoutReason.SHUTDOWN:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case protocol.pRemoteLogoutReason.SERVER_CLOSING:
			ProtoWriter.WriteInt32(4, dest);
			break;
		// An unlisted reason throws after the field-1 header is already written.
		default:
			ProtoWriter.ThrowEnumException(dest, (object)reason);
			break;
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads pRemoteLogoutEvent. If field 1 repeats, the last reason wins, and an unknown reason
	/// number aborts the read.
	/// </summary>
	private static protocol.pRemoteLogoutEvent Read(protocol.pRemoteLogoutEvent obj, ProtoReader source)
	{
		protocol.pRemoteLogoutReason value = default(protocol.pRemoteLogoutReason);
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					protocol.pRemoteLogoutEvent pRemoteLogoutEvent = new protocol.pRemoteLogoutEvent();
					ProtoReader.NoteObject(pRemoteLogoutEvent, source);
					obj = pRemoteLogoutEvent;
				}
				int rawValue = source.ReadInt32();
				switch (rawValue)
				{
				case 1:
					value = protocol.pRemoteLogoutReason.KICKED;
					break;
				case 2:
					value = protocol.pRemoteLogoutReason.OTHER_LOGIN;
					break;
				case 3:
					value = protocol.pRemoteLogoutReason.SHUTDOWN;
					break;
				case 4:
					value = protocol.pRemoteLogoutReason.SERVER_CLOSING;
					break;
				default:
					source.ThrowEnumException(typeof(protocol.pRemoteLogoutReason), rawValue);
					break;
				}
				obj.reason = value;
				break;
			// Any field other than 1 is kept as extension data for re-emission on write.
			default:
				if (obj == null)
				{
					protocol.pRemoteLogoutEvent pRemoteLogoutEvent2 = new protocol.pRemoteLogoutEvent();
					ProtoReader.NoteObject(pRemoteLogoutEvent2, source);
					obj = pRemoteLogoutEvent2;
				}
				source.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		// An empty message yields an instance, never null.
		if (obj == null)
		{
			protocol.pRemoteLogoutEvent pRemoteLogoutEvent3 = new protocol.pRemoteLogoutEvent();
			ProtoReader.NoteObject(pRemoteLogoutEvent3, source);
			obj = pRemoteLogoutEvent3;
		}
		return obj;
	}
}
