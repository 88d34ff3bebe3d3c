/*
 * Converts three protobuf message types (registration failure, registration success and remote
 * logout) to and from the wire, as Write/Read overload pairs on the partial LorleTix TypeModel.
 * Each Write checks for the exact runtime type, emits its fields in field-number order, and ends
 * by re-emitting any extension data kept on the object. Each Read loops over field headers. It
 * creates the target object on the first field it sees and otherwise merges into the instance
 * passed in. Enum fields go through explicit switches in both directions, so only the listed
 * numeric values round-trip and any other value raises an enum exception. Nested credential
 * messages are framed with sub-item tokens and handed to the matching Write or Read overload for
 * their type.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using System.Collections.Generic;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Emits field 1 (error code, varint) and then each suggested nickname as field 2. obj must be
	/// non-null, because GetType is called on it before anything is written.
	/// </summary>
	private static void Write(protocol.pRegisterFailedEvent obj, ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance is rejected, because these fields
		// alone would not describe it.
		if (((object)obj).GetType() != typeof(protocol.pRegisterFailedEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRegisterFailedEvent), ((object)obj).GetType());
		}
		protocol.ActionError error_code = obj.error_code;
		// The header is written unconditionally, before the value is checked. Field 1 is therefore
		// always present, even for a zero value, and an unmapped value throws after its header is
		// already in the stream.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// Only 1–5, 7–23, 25–49 and 51–85 are accepted. For example, an error_code of 6, 24 or 50,
		// or the default 0, is not listed and reaches the default branch.
		switch (error_code)
		{
		case (protocol.ActionError)1:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case (protocol.ActionError)2:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case (protocol.ActionError)3:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case (protocol.ActionError)4:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case (protocol.ActionError)5:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case (protocol.ActionError)7:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case (protocol.ActionError)8:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case (protocol.ActionError)9:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case (protocol.ActionError)10:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case (protocol.ActionError)11:
			ProtoWriter.WriteInt32(11, dest);
			break;
		case (protocol.ActionError)12:
			ProtoWriter.WriteInt32(12, dest);
			break;
		case (protocol.ActionError)13:
			ProtoWriter.WriteInt32(13, dest);
			break;
		case (protocol.ActionError)14:
			ProtoWriter.WriteInt32(14, dest);
			break;
		case (protocol.ActionError)15:
			ProtoWriter.WriteInt32(15, dest);
			break;
		case (protocol.ActionError)16:
			ProtoWriter.WriteInt32(16, dest);
			break;
		case (protocol.ActionError)17:
			ProtoWriter.WriteInt32(17, dest);
			break;
		case (protocol.ActionError)18:
			ProtoWriter.WriteInt32(18, dest);
			break;
		case (protocol.ActionError)19:
			ProtoWriter.WriteInt32(19, dest);
			break;
		case (protocol.ActionError)20:
			ProtoWriter.WriteInt32(20, dest);
			break;
		case (protocol.ActionError)21:
			ProtoWriter.WriteInt32(21, dest);
			break;
		case (protocol.ActionError)22:
			ProtoWriter.WriteInt32(22, dest);
			break;
		case (protocol.ActionError)23:
			ProtoWriter.WriteInt32(23, dest);
			break;
		case (protocol.ActionError)25:
			ProtoWriter.WriteInt32(25, dest);
			break;
		case (protocol.ActionError)26:
			ProtoWriter.WriteInt32(26, dest);
			break;
		case (protocol.ActionError)27:
			ProtoWriter.WriteInt32(27, dest);
			break;
		case (protocol.ActionError)28:
			ProtoWriter.WriteInt32(28, dest);
			break;
		case (protocol.ActionError)29:
			ProtoWriter.WriteInt32(29, dest);
			break;
		case (protocol.ActionError)30:
			ProtoWriter.WriteInt32(30, dest);
			break;
		case (protocol.ActionError)31:
			ProtoWriter.WriteInt32(31, dest);
			break;
		case (protocol.ActionError)32:
			ProtoWriter.WriteInt32(32, dest);
			break;
		case (protocol.ActionError)33:
			ProtoWriter.WriteInt32(33, dest);
			break;
		case (protocol.ActionError)34:
			ProtoWriter.WriteInt32(34, dest);
			break;
		case (protocol.ActionError)35:
			ProtoWriter.WriteInt32(35, dest);
			break;
		case (protocol.ActionError)36:
			ProtoWriter.WriteInt32(36, dest);
			break;
		case (protocol.ActionError)37:
			ProtoWriter.WriteInt32(37, dest);
			break;
		case (protocol.ActionError)38:
			ProtoWriter.WriteInt32(38, dest);
			break;
		case (protocol.ActionError)39:
			ProtoWriter.WriteInt32(39, dest);
			break;
		case (protocol.ActionError)40:
			ProtoWriter.WriteInt32(40, dest);
			break;
		case (protocol.ActionError)41:
			ProtoWriter.WriteInt32(41, dest);
			break;
		case (protocol.ActionError)42:
			ProtoWriter.WriteInt32(42, dest);
			break;
		case (protocol.ActionError)43:
			ProtoWriter.WriteInt32(43, dest);
			break;
		case (protocol.ActionError)44:
			ProtoWriter.WriteInt32(44, dest);
			break;
		case (protocol.ActionError)45:
			ProtoWriter.WriteInt32(45, dest);
			break;
		case (protocol.ActionError)46:
			ProtoWriter.WriteInt32(46, dest);
			break;
		case (protocol.ActionError)47:
			ProtoWriter.WriteInt32(47, dest);
			break;
		case (protocol.ActionError)48:
			ProtoWriter.WriteInt32(48, dest);
			break;
		case (protocol.ActionError)49:
			ProtoWriter.WriteInt32(49, dest);
			break;
		case (protocol.ActionError)51:
			ProtoWriter.WriteInt32(51, dest);
			break;
		case (protocol.ActionError)52:
			ProtoWriter.WriteInt32(52, dest);
			break;
		case (protocol.ActionError)53:
			ProtoWriter.WriteInt32(53, dest);
			break;
		case (protocol.ActionError)54:
			ProtoWriter.WriteInt32(54, dest);
			break;
		case (protocol.ActionError)55:
			ProtoWriter.WriteInt32(55, dest);
			break;
		case (protocol.ActionError)56:
			ProtoWriter.WriteInt32(56, dest);
			break;
		case (protocol.ActionError)57:
			ProtoWriter.WriteInt32(57, dest);
			break;
		case (protocol.ActionError)58:
			ProtoWriter.WriteInt32(58, dest);
			break;
		case (protocol.ActionError)59:
			ProtoWriter.WriteInt32(59, dest);
			break;
		case (protocol.ActionError)60:
			ProtoWriter.WriteInt32(60, dest);
			break;
		case (protocol.ActionError)61:
			ProtoWriter.WriteInt32(61, dest);
			break;
		case (protocol.ActionError)62:
			ProtoWriter.WriteInt32(62, dest);
			break;
		case (protocol.ActionError)63:
			ProtoWriter.WriteInt32(63, dest);
			break;
		case (protocol.ActionError)64:
			ProtoWriter.WriteInt32(64, dest);
			break;
		case (protocol.ActionError)65:
			ProtoWriter.WriteInt32(65, dest);
			break;
		case (protocol.ActionError)66:
			ProtoWriter.WriteInt32(66, dest);
			break;
		case (protocol.ActionError)67:
			ProtoWriter.WriteInt32(67, dest);
			break;
		case (protocol.ActionError)68:
			ProtoWriter.WriteInt32(68, dest);
			break;
		case (protocol.ActionError)69:
			ProtoWriter.WriteInt32(69, dest);
			break;
		case (protocol.ActionError)70:
			ProtoWriter.WriteInt32(70, dest);
			break;
		case (protocol.ActionError)71:
			ProtoWriter.WriteInt32(71, dest);
			break;
		case (protocol.ActionError)72:
			ProtoWriter.WriteInt32(72, dest);
			break;
		case (protocol.ActionError)73:
			ProtoWriter.WriteInt32(73, dest);
			break;
		case (protocol.ActionError)74:
			ProtoWriter.WriteInt32(74, dest);
			break;
		case (protocol.ActionError)75:
			ProtoWriter.WriteInt32(75, dest);
			break;
		case (protocol.ActionError)76:
			ProtoWriter.WriteInt32(76, dest);
			break;
		case (protocol.ActionError)77:
			ProtoWriter.WriteInt32(77, dest);
			break;
		case (protocol.ActionError)78:
			ProtoWriter.WriteInt32(78, dest);
			break;
		case (protocol.ActionError)79:
			ProtoWriter.WriteInt32(79, dest);
			break;
		case (protocol.ActionError)80:
			ProtoWriter.WriteInt32(80, dest);
			break;
		case (protocol.ActionError)81:
			ProtoWriter.WriteInt32(81, dest);
			break;
		case (protocol.ActionError)82:
			ProtoWriter.WriteInt32(82, dest);
			break;
		case (protocol.ActionError)83:
			ProtoWriter.WriteInt32(83, dest);
			break;
		case (protocol.ActionError)84:
			ProtoWriter.WriteInt32(84, dest);
			break;
		case (protocol.ActionError)85:
			ProtoWriter.WriteInt32(85, dest);
			break;
		default:
			// Any value not listed above ends the write with an enum exception. The writer is
			// passed so the exception can refer to its state.
			ProtoWriter.ThrowEnumException(dest, (object)error_code);
			break;
		}
		List<string> suggested_nicknames = obj.suggested_nicknames;
		// A null list writes nothing for field 2, and so does an empty list. A reader cannot tell
		// the two apart.
		if (suggested_nicknames != null)
		{
			List<string> list = suggested_nicknames;
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				// Each element gets its own field-2 header and length-delimited string, not a
				// packed block. Three nicknames give three separate field-2 entries in list order.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(list[i], dest);
			}
		}
		// Unknown fields captured by an earlier Read are written back, so data from fields this
		// code does not know survives a read-then-write round trip.
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// Either fills the caller's obj or builds a new one, returning the result in both cases. The
	/// loop ends when ReadFieldHeader returns 0, meaning no more fields in the current message or
	/// sub-item.
	/// </summary>
	private static protocol.pRegisterFailedEvent Read(protocol.pRegisterFailedEvent obj, ProtoReader source)
	{
		// Declared once outside the loop. Each field-1 entry overwrites it before it is stored, so
		// if field 1 appears more than once, the last occurrence wins.
		protocol.ActionError value = default(protocol.ActionError);
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				// The instance is created lazily, on the first field that needs it. NoteObject
				// registers it with the reader before any of its fields are filled.
				if (obj == null)
				{
					protocol.pRegisterFailedEvent pRegisterFailedEvent = new protocol.pRegisterFailedEvent();
					ProtoReader.NoteObject(pRegisterFailedEvent, source);
					obj = pRegisterFailedEvent;
				}
				// The raw varint is validated through the same value set that Write accepts. For
				// example, a raw 24 falls to the default branch and throws instead of being cast.
				int rawValue = source.ReadInt32();
				switch (rawValue)
				{
				case 1:
					value = (protocol.ActionError)1;
					break;
				case 2:
					value = (protocol.ActionError)2;
					break;
				case 3:
					value = (protocol.ActionError)3;
					break;
				case 4:
					value = (protocol.ActionError)4;
					break;
				case 5:
					value = (protocol.ActionError)5;
					break;
				case 7:
					value = (protocol.ActionError)7;
					break;
				case 8:
					value = (protocol.ActionError)8;
					break;
				case 9:
					value = (protocol.ActionError)9;
					break;
				case 10:
					value = (protocol.ActionError)10;
					break;
				case 11:
					value = (protocol.ActionError)11;
					break;
				case 12:
					value = (protocol.ActionError)12;
					break;
				case 13:
					value = (protocol.ActionError)13;
					break;
				case 14:
					value = (protocol.ActionError)14;
					break;
				case 15:
					value = (protocol.ActionError)15;
					break;
				case 16:
					value = (protocol.ActionError)16;
					break;
				case 17:
					value = (protocol.ActionError)17;
					break;
				case 18:
					value = (protocol.ActionError)18;
					break;
				case 19:
					value = (protocol.ActionError)19;
					break;
				case 20:
					value = (protocol.ActionError)20;
					break;
				case 21:
					value = (protocol.ActionError)21;
					break;
				case 22:
					value = (protocol.ActionError)22;
					break;
				case 23:
					value = (protocol.ActionError)23;
					break;
				case 25:
					value = (protocol.ActionError)25;
					break;
				case 26:
					value = (protocol.ActionError)26;
					break;
				case 27:
					value = (protocol.ActionError)27;
					break;
				case 28:
					value = (protocol.ActionError)28;
					break;
				case 29:
					value = (protocol.ActionError)29;
					break;
				case 30:
					value = (protocol.ActionError)30;
					break;
				case 31:
					value = (protocol.ActionError)31;
					break;
				case 32:
					value = (protocol.ActionError)32;
					break;
				case 33:
					value = (protocol.ActionError)33;
					break;
				case 34:
					value = (protocol.ActionError)34;
					break;
				case 35:
					value = (protocol.ActionError)35;
					break;
				case 36:
					value = (protocol.ActionError)36;
					break;
				case 37:
					value = (protocol.ActionError)37;
					break;
				case 38:
					value = (protocol.ActionError)38;
					break;
				case 39:
					value = (protocol.ActionError)39;
					break;
				case 40:
					value = (protocol.ActionError)40;
					break;
				case 41:
					value = (protocol.ActionError)41;
					break;
				case 42:
					value = (protocol.ActionError)42;
					break;
				case 43:
					value = (protocol.ActionError)43;
					break;
				case 44:
					value = (protocol.ActionError)44;
					break;
				case 45:
					value = (protocol.ActionError)45;
					break;
				case 46:
					value = (protocol.ActionError)46;
					break;
				case 47:
					value = (protocol.ActionError)47;
					break;
				case 48:
					value = (protocol.ActionError)48;
					break;
				case 49:
					value = (protocol.ActionError)49;
					break;
				case 51:
					value = (protocol.ActionError)51;
					break;
				case 52:
					value = (protocol.ActionError)52;
					break;
				case 53:
					value = (protocol.ActionError)53;
					break;
				case 54:
					value = (protocol.ActionError)54;
					break;
				case 55:
					value = (protocol.ActionError)55;
					break;
				case 56:
					value = (protocol.ActionError)56;
					break;
				case 57:
					value = (protocol.ActionError)57;
					break;
				case 58:
					value = (protocol.ActionError)58;
					break;
				case 59:
					value = (protocol.ActionError)59;
					break;
				case 60:
					value = (protocol.ActionError)60;
					break;
				case 61:
					value = (protocol.ActionError)61;
					break;
				case 62:
					value = (protocol.ActionError)62;
					break;
				case 63:
					value = (protocol.ActionError)63;
					break;
				case 64:
					value = (protocol.ActionError)64;
					break;
				case 65:
					value = (protocol.ActionError)65;
					break;
				case 66:
					value = (protocol.ActionError)66;
					break;
				case 67:
					value = (protocol.ActionError)67;
					break;
				case 68:
					value = (protocol.ActionError)68;
					break;
				case 69:
					value = (protocol.ActionError)69;
					break;
				case 70:
					value = (protocol.ActionError)70;
					break;
				case 71:
					value = (protocol.ActionError)71;
					break;
				case 72:
					value = (protocol.ActionError)72;
					break;
				case 73:
					value = (protocol.ActionError)73;
					break;
				case 74:
					value = (protocol.ActionError)74;
					break;
				case 75:
					value = (protocol.ActionError)75;
					break;
				case 76:
					value = (protocol.ActionError)76;
					break;
				case 77:
					value = (protocol.ActionError)77;
					break;
				case 78:
					value = (protocol.ActionError)78;
					break;
				case 79:
					value = (protocol.ActionError)79;
					break;
				case 80:
					value = (protocol.ActionError)80;
					break;
				case 81:
					value = (protocol.ActionError)81;
					break;
				case 82:
					value = (protocol.ActionError)82;
					break;
				case 83:
					value = (protocol.ActionError)83;
					break;
				case 84:
					value = (protocol.ActionError)84;
					break;
				case 85:
					value = (protocol.ActionError)85;
					break;
				default:
					source.ThrowEnumException(typeof(protocol.ActionError), rawValue);
					break;
				}
				// This is reached only when the switch assigned a mapped value.
				obj.error_code = value;
				break;
			case 2:
			{
				// Same lazy creation as field 1, so a message that starts with field 2 still gets
				// an instance.
				if (obj == null)
				{
					protocol.pRegisterFailedEvent pRegisterFailedEvent3 = new protocol.pRegisterFailedEvent();
					ProtoReader.NoteObject(pRegisterFailedEvent3, source);
					obj = pRegisterFailedEvent3;
				}
				// Starts from the list already on obj, if any, so the strings read below are
				// appended after existing entries; if obj has none, a new list is created.
				List<string> suggested_nicknames = obj.suggested_nicknames;
				if (suggested_nicknames == null)
				{
					suggested_nicknames = new List<string>();
				}
				// The current field number is saved so that TryReadFieldHeader only consumes the
				// next header when it repeats this field. For example, three consecutive field-2
				// entries are read in one pass, and a following field-1 header is left for the
				// outer loop.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					suggested_nicknames.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				break;
			}
			default:
				if (obj == null)
				{
					// Unrecognised field numbers still need an object, because their raw data is
					// stored on it as extension data.
					protocol.pRegisterFailedEvent pRegisterFailedEvent2 = new protocol.pRegisterFailedEvent();
					ProtoReader.NoteObject(pRegisterFailedEvent2, source);
					obj = pRegisterFailedEvent2;
				}
				// The unknown field is kept on obj as extension data rather than discarded. Write
				// then re-emits it through AppendExtensionData.
				source.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		// An empty message has no fields to trigger lazy creation. Without this step a null obj
		// passed in would come back null instead of as a default instance.
		if (obj == null)
		{
			protocol.pRegisterFailedEvent pRegisterFailedEvent4 = new protocol.pRegisterFailedEvent();
			ProtoReader.NoteObject(pRegisterFailedEvent4, source);
			obj = pRegisterFailedEvent4;
		}
		return obj;
	}

	/// <summary>
	/// Emits field 1 (credential type) and then, when present, the guest and Facebook credential
	/// sub-messages as fields 2 and 3.
	/// </summary>
	private static void Write(protocol.pRegisterSucceededEvent obj, ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(protocol.pRegisterSucceededEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRegisterSucceededEvent), ((object)obj).GetType());
		}
		protocol.pCredentialsType type = obj.type;
		// As in the failure event, field 1 is always written. Only raw values 1 and 2 are
		// accepted, so the enum default of 0 throws.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (type)
		{
		case (protocol.pCredentialsType)1:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case (protocol.pCredentialsType)2:
			ProtoWriter.WriteInt32(2, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, (object)type);
			break;
		}
		protocol.pGuestLoginCredentials guest_login_credentials = obj.guest_login_credentials;
		// A null sub-object omits the field entirely. Both credential fields can be written
		// together; nothing here makes them exclusive.
		if (guest_login_credentials != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			// The start and end tokens bracket the nested message so it is written as a
			// length-delimited field 2. The nested Write must run between the two calls.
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
		// Extension data is appended last, after all known fields.
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads the credential type and both optional nested credential messages, merging into obj
	/// when one is supplied.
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
				// Only 1 and 2 become pCredentialsType values. Any other raw value, including 0,
				// raises an enum exception.
				int rawValue = source.ReadInt32();
				switch (rawValue)
				{
				case 1:
					value = (protocol.pCredentialsType)1;
					break;
				case 2:
					value = (protocol.pCredentialsType)2;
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
				// The existing sub-object is passed into the nested Read, so a repeated field 2
				// merges into the same instance instead of replacing it.
				protocol.pGuestLoginCredentials guest_login_credentials = obj.guest_login_credentials;
				// StartSubItem limits reading to the length-prefixed nested message. The nested
				// Read's header loop therefore stops at its end, and EndSubItem returns to the
				// outer message.
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				protocol.pGuestLoginCredentials pGuestLoginCredentials3 = Read(guest_login_credentials, source);
				ProtoReader.EndSubItem(token2, source);
				protocol.pGuestLoginCredentials pGuestLoginCredentials = pGuestLoginCredentials3;
				// The assignment is guarded by a null check. When a sub-object was already
				// present, the nested Read has filled that same instance, and writing it back
				// changes nothing.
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
				// Same merge-and-frame sequence as field 2, applied to the Facebook credentials.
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
			default:
				if (obj == null)
				{
					protocol.pRegisterSucceededEvent pRegisterSucceededEvent2 = new protocol.pRegisterSucceededEvent();
					ProtoReader.NoteObject(pRegisterSucceededEvent2, source);
					obj = pRegisterSucceededEvent2;
				}
				// As above, unknown fields on this message are kept as extension data for later
				// re-emission.
				source.AppendExtensionData((IExtensible)obj);
				break;
			}
		}
		// Ensures a non-null result when the stream held no fields for this message.
		if (obj == null)
		{
			protocol.pRegisterSucceededEvent pRegisterSucceededEvent5 = new protocol.pRegisterSucceededEvent();
			ProtoReader.NoteObject(pRegisterSucceededEvent5, source);
			obj = pRegisterSucceededEvent5;
		}
		return obj;
	}

	/// <summary>
	/// Emits only the logout reason as field 1, followed by any extension data.
	/// </summary>
	private static void Write(protocol.pRemoteLogoutEvent obj, ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(protocol.pRemoteLogoutEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pRemoteLogoutEvent), ((object)obj).GetType());
		}
		protocol.pRemoteLogoutReason reason = obj.reason;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// The wire values are LOGIN_FROM_ANOTHER_CLIENT=1, USER_BANNED=2, USER_REMOVED=3 and IDLE_TIMEOUT=4. The Read
		// switch must use the same mapping.
		switch (reason)
		{
		case (protocol.pRemoteLogoutReason)1:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case (protocol.pRemoteLogoutReason)2:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case (protocol.pRemoteLogoutReason)3:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case (protocol.pRemoteLogoutReason)4:
			ProtoWriter.WriteInt32(4, dest);
			break;
		default:
			// Anything outside 1–4, including the enum default 0, raises an enum exception after
			// the field-1 header has been written.
			ProtoWriter.ThrowEnumException(dest, (object)reason);
			break;
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}

	/// <summary>
	/// The Read side of the single-field logout message, following the same lazy-creation and merge
	/// pattern as the other Reads.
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
				// The raw varint is accepted only for values 1–4, the same set Write emits. For
				// example, a raw 5 goes to the default branch.
				int rawValue = source.ReadInt32();
				switch (rawValue)
				{
				case 1:
					value = (protocol.pRemoteLogoutReason)1;
					break;
				case 2:
					value = (protocol.pRemoteLogoutReason)2;
					break;
				case 3:
					value = (protocol.pRemoteLogoutReason)3;
					break;
				case 4:
					value = (protocol.pRemoteLogoutReason)4;
					break;
				default:
					source.ThrowEnumException(typeof(protocol.pRemoteLogoutReason), rawValue);
					break;
				}
				// Repeated field-1 entries overwrite each other, so the last valid reason in the
				// stream is the one kept.
				obj.reason = value;
				break;
			// Any field number other than 1 is kept as extension data rather than dropped.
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
		// Covers an empty payload, so callers passing null always receive an instance.
		if (obj == null)
		{
			protocol.pRemoteLogoutEvent pRemoteLogoutEvent3 = new protocol.pRemoteLogoutEvent();
			ProtoReader.NoteObject(pRemoteLogoutEvent3, source);
			obj = pRemoteLogoutEvent3;
		}
		return obj;
	}
}
