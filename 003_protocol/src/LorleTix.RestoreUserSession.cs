/*
 * Serializes and deserializes several message types with protobuf-net's low-level ProtoReader and
 * ProtoWriter API, as one part of a partial TypeModel class. Each Read loops over field headers
 * until the reader reports zero. It creates its target lazily on the first field, or at the end if
 * no field came, registers the new object with NoteObject, and stores unknown field numbers as the
 * object's extension data. Each Write first rejects any runtime type other than the exact declared
 * type, then writes the known fields with their numbers and wire types. It appends stored
 * extension data last, so fields this code does not know survive a read-then-write round trip.
 * Nested messages go through the matching Read or Write overload on this class, bracketed by
 * StartSubItem and EndSubItem.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Merges fields from the reader into obj, or into a new pRentedChunk if obj is null, and
	/// returns the result. Fields absent from the input leave an existing instance's values
	/// untouched.
	/// </summary>
	private static global::protocol.pRentedChunk Read(global::protocol.pRentedChunk obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader yields the next field number, and zero once the current message or
		// sub-item is exhausted, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						// Every branch creates obj only when a field actually arrives. NoteObject
						// registers the new instance with the reader before any of its fields are
						// filled.
						if (obj == null)
						{
							obj = new global::protocol.pRentedChunk();
							ProtoReader.NoteObject(obj, reader);
						}
						// The current position is handed to the nested Read so that an existing
						// position can be merged into rather than replaced.
						global::protocol.pChunkPosition pChunkPosition = obj.position;
						// StartSubItem confines the reader to the length-prefixed bytes of field
						// 1, so the nested loop stops at their end. EndSubItem must follow with
						// the same token to return to the outer message.
						global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
						pChunkPosition = LorleTix.Read(pChunkPosition, reader);
						ProtoReader.EndSubItem(token, reader);
						global::protocol.pChunkPosition pChunkPosition2 = pChunkPosition;
						// A null result leaves any earlier position in place.
						if (pChunkPosition2 != null)
						{
							obj.position = pChunkPosition2;
						}
						break;
					}
				case 2:
					{
						if (obj == null)
						{
							obj = new global::protocol.pRentedChunk();
							ProtoReader.NoteObject(obj, reader);
						}
						// Field 2 is overwritten each time it appears, so when the field is
						// duplicated the last value wins.
						long num = reader.ReadInt64();
						obj.rent_time_left = num;
						break;
					}
				case 3:
					{
						if (obj == null)
						{
							obj = new global::protocol.pRentedChunk();
							ProtoReader.NoteObject(obj, reader);
						}
						string text = reader.ReadString();
						// Only a non-null result replaces title, so an existing title survives
						// when nothing usable was read.
						if (text != null)
						{
							obj.title = text;
						}
						break;
					}
				default:
					{
						if (obj == null)
						{
							obj = new global::protocol.pRentedChunk();
							ProtoReader.NoteObject(obj, reader);
						}
						// Any other field number is kept as raw extension data on obj instead of
						// being dropped, so a later Write can emit it again.
						reader.AppendExtensionData(obj);
						break;
					}
			}
		}
		// With no fields at all, for example an empty sub-item, the method still returns a new
		// default instance rather than null.
		if (obj == null)
		{
			obj = new global::protocol.pRentedChunk();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// pRespawnAction has no known fields, so writing it emits only the extension data the object
	/// carries.
	/// </summary>
	private static void Write(global::protocol.pRespawnAction obj, ProtoWriter writer)
	{
		// The exact-type comparison means a subclass instance is refused through
		// ThrowUnexpectedSubtype rather than written as if it were the base type.
		if (obj.GetType() != typeof(global::protocol.pRespawnAction))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRespawnAction), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Every field of a pRespawnAction is unknown here, so each one is stored as extension data.
	/// The loop still creates obj on the first header, and an empty message yields a fresh
	/// instance.
	/// </summary>
	private static global::protocol.pRespawnAction Read(global::protocol.pRespawnAction obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new global::protocol.pRespawnAction();
				ProtoReader.NoteObject(obj, reader);
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			obj = new global::protocol.pRespawnAction();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes both fields unconditionally, so zero values still go on the wire. The succeeded-event
	/// writer below skips default values instead.
	/// </summary>
	private static void Write(global::protocol.pRestoreUserSessionAction obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::protocol.pRestoreUserSessionAction))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRestoreUserSessionAction), obj.GetType());
		}
		long user_id = obj.user_id;
		// The header for field 1 with varint wire type encodes as (1 << 3) | 0 = 8. The Int64
		// follows as a plain varint without zigzag, so a negative user_id takes ten bytes.
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt64(user_id, writer);
		long session_secret = obj.session_secret;
		// Field 2 gets tag (2 << 3) | 0 = 16 and is written even when session_secret is 0.
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt64(session_secret, writer);
		// Unknown fields captured by Read are re-emitted after the two known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads user_id from field 1 and session_secret from field 2, each as a varint Int64. A
	/// repeated field keeps its last occurrence, and any other field goes to extension data.
	/// </summary>
	private static global::protocol.pRestoreUserSessionAction Read(global::protocol.pRestoreUserSessionAction obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null)
					{
						obj = new global::protocol.pRestoreUserSessionAction();
						ProtoReader.NoteObject(obj, reader);
					}
					obj.user_id = reader.ReadInt64();
					break;
				case 2:
					if (obj == null)
					{
						obj = new global::protocol.pRestoreUserSessionAction();
						ProtoReader.NoteObject(obj, reader);
					}
					obj.session_secret = reader.ReadInt64();
					break;
				default:
					if (obj == null)
					{
						obj = new global::protocol.pRestoreUserSessionAction();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null)
		{
			obj = new global::protocol.pRestoreUserSessionAction();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// The enum is written through an explicit case list rather than a cast. Only the values listed
	/// below reach the wire. Anything else, including 0 and the gaps at 6, 24 and 50, goes to
	/// ThrowEnumException.
	/// </summary>
	private static void Write(global::protocol.pRestoreUserSessionFailedEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::protocol.pRestoreUserSessionFailedEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRestoreUserSessionFailedEvent), obj.GetType());
		}
		global::protocol.ActionError error_code = obj.error_code;
		// Field 1 is written for every event, whatever error_code holds. The header precedes the
		// switch, so a rejected value throws after the header has already gone to the writer.
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		switch (error_code)
		{
			// Each case writes the same number it matched, so the wire value equals the enum's
			// underlying integer. For example, error_code 7 is written as the varint 7 after tag
			// (1 << 3) | 0 = 8.
			case (global::protocol.ActionError)1:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case (global::protocol.ActionError)2:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case (global::protocol.ActionError)3:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case (global::protocol.ActionError)4:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case (global::protocol.ActionError)5:
				ProtoWriter.WriteInt32(5, writer);
				break;
			case (global::protocol.ActionError)7:
				ProtoWriter.WriteInt32(7, writer);
				break;
			case (global::protocol.ActionError)8:
				ProtoWriter.WriteInt32(8, writer);
				break;
			case (global::protocol.ActionError)9:
				ProtoWriter.WriteInt32(9, writer);
				break;
			case (global::protocol.ActionError)10:
				ProtoWriter.WriteInt32(10, writer);
				break;
			case (global::protocol.ActionError)11:
				ProtoWriter.WriteInt32(11, writer);
				break;
			case (global::protocol.ActionError)12:
				ProtoWriter.WriteInt32(12, writer);
				break;
			case (global::protocol.ActionError)13:
				ProtoWriter.WriteInt32(13, writer);
				break;
			case (global::protocol.ActionError)14:
				ProtoWriter.WriteInt32(14, writer);
				break;
			case (global::protocol.ActionError)15:
				ProtoWriter.WriteInt32(15, writer);
				break;
			case (global::protocol.ActionError)16:
				ProtoWriter.WriteInt32(16, writer);
				break;
			case (global::protocol.ActionError)17:
				ProtoWriter.WriteInt32(17, writer);
				break;
			case (global::protocol.ActionError)18:
				ProtoWriter.WriteInt32(18, writer);
				break;
			case (global::protocol.ActionError)19:
				ProtoWriter.WriteInt32(19, writer);
				break;
			case (global::protocol.ActionError)20:
				ProtoWriter.WriteInt32(20, writer);
				break;
			case (global::protocol.ActionError)21:
				ProtoWriter.WriteInt32(21, writer);
				break;
			case (global::protocol.ActionError)22:
				ProtoWriter.WriteInt32(22, writer);
				break;
			case (global::protocol.ActionError)23:
				ProtoWriter.WriteInt32(23, writer);
				break;
			case (global::protocol.ActionError)25:
				ProtoWriter.WriteInt32(25, writer);
				break;
			case (global::protocol.ActionError)26:
				ProtoWriter.WriteInt32(26, writer);
				break;
			case (global::protocol.ActionError)27:
				ProtoWriter.WriteInt32(27, writer);
				break;
			case (global::protocol.ActionError)28:
				ProtoWriter.WriteInt32(28, writer);
				break;
			case (global::protocol.ActionError)29:
				ProtoWriter.WriteInt32(29, writer);
				break;
			case (global::protocol.ActionError)30:
				ProtoWriter.WriteInt32(30, writer);
				break;
			case (global::protocol.ActionError)31:
				ProtoWriter.WriteInt32(31, writer);
				break;
			case (global::protocol.ActionError)32:
				ProtoWriter.WriteInt32(32, writer);
				break;
			case (global::protocol.ActionError)33:
				ProtoWriter.WriteInt32(33, writer);
				break;
			case (global::protocol.ActionError)34:
				ProtoWriter.WriteInt32(34, writer);
				break;
			case (global::protocol.ActionError)35:
				ProtoWriter.WriteInt32(35, writer);
				break;
			case (global::protocol.ActionError)36:
				ProtoWriter.WriteInt32(36, writer);
				break;
			case (global::protocol.ActionError)37:
				ProtoWriter.WriteInt32(37, writer);
				break;
			case (global::protocol.ActionError)38:
				ProtoWriter.WriteInt32(38, writer);
				break;
			case (global::protocol.ActionError)39:
				ProtoWriter.WriteInt32(39, writer);
				break;
			case (global::protocol.ActionError)40:
				ProtoWriter.WriteInt32(40, writer);
				break;
			case (global::protocol.ActionError)41:
				ProtoWriter.WriteInt32(41, writer);
				break;
			case (global::protocol.ActionError)42:
				ProtoWriter.WriteInt32(42, writer);
				break;
			case (global::protocol.ActionError)43:
				ProtoWriter.WriteInt32(43, writer);
				break;
			case (global::protocol.ActionError)44:
				ProtoWriter.WriteInt32(44, writer);
				break;
			case (global::protocol.ActionError)45:
				ProtoWriter.WriteInt32(45, writer);
				break;
			case (global::protocol.ActionError)46:
				ProtoWriter.WriteInt32(46, writer);
				break;
			case (global::protocol.ActionError)47:
				ProtoWriter.WriteInt32(47, writer);
				break;
			case (global::protocol.ActionError)48:
				ProtoWriter.WriteInt32(48, writer);
				break;
			case (global::protocol.ActionError)49:
				ProtoWriter.WriteInt32(49, writer);
				break;
			case (global::protocol.ActionError)51:
				ProtoWriter.WriteInt32(51, writer);
				break;
			case (global::protocol.ActionError)52:
				ProtoWriter.WriteInt32(52, writer);
				break;
			case (global::protocol.ActionError)53:
				ProtoWriter.WriteInt32(53, writer);
				break;
			case (global::protocol.ActionError)54:
				ProtoWriter.WriteInt32(54, writer);
				break;
			case (global::protocol.ActionError)55:
				ProtoWriter.WriteInt32(55, writer);
				break;
			case (global::protocol.ActionError)56:
				ProtoWriter.WriteInt32(56, writer);
				break;
			case (global::protocol.ActionError)57:
				ProtoWriter.WriteInt32(57, writer);
				break;
			case (global::protocol.ActionError)58:
				ProtoWriter.WriteInt32(58, writer);
				break;
			case (global::protocol.ActionError)59:
				ProtoWriter.WriteInt32(59, writer);
				break;
			case (global::protocol.ActionError)60:
				ProtoWriter.WriteInt32(60, writer);
				break;
			case (global::protocol.ActionError)61:
				ProtoWriter.WriteInt32(61, writer);
				break;
			case (global::protocol.ActionError)62:
				ProtoWriter.WriteInt32(62, writer);
				break;
			case (global::protocol.ActionError)63:
				ProtoWriter.WriteInt32(63, writer);
				break;
			case (global::protocol.ActionError)64:
				ProtoWriter.WriteInt32(64, writer);
				break;
			case (global::protocol.ActionError)65:
				ProtoWriter.WriteInt32(65, writer);
				break;
			case (global::protocol.ActionError)66:
				ProtoWriter.WriteInt32(66, writer);
				break;
			case (global::protocol.ActionError)67:
				ProtoWriter.WriteInt32(67, writer);
				break;
			case (global::protocol.ActionError)68:
				ProtoWriter.WriteInt32(68, writer);
				break;
			case (global::protocol.ActionError)69:
				ProtoWriter.WriteInt32(69, writer);
				break;
			case (global::protocol.ActionError)70:
				ProtoWriter.WriteInt32(70, writer);
				break;
			case (global::protocol.ActionError)71:
				ProtoWriter.WriteInt32(71, writer);
				break;
			case (global::protocol.ActionError)72:
				ProtoWriter.WriteInt32(72, writer);
				break;
			case (global::protocol.ActionError)73:
				ProtoWriter.WriteInt32(73, writer);
				break;
			case (global::protocol.ActionError)74:
				ProtoWriter.WriteInt32(74, writer);
				break;
			case (global::protocol.ActionError)75:
				ProtoWriter.WriteInt32(75, writer);
				break;
			case (global::protocol.ActionError)76:
				ProtoWriter.WriteInt32(76, writer);
				break;
			case (global::protocol.ActionError)77:
				ProtoWriter.WriteInt32(77, writer);
				break;
			case (global::protocol.ActionError)78:
				ProtoWriter.WriteInt32(78, writer);
				break;
			case (global::protocol.ActionError)79:
				ProtoWriter.WriteInt32(79, writer);
				break;
			case (global::protocol.ActionError)80:
				ProtoWriter.WriteInt32(80, writer);
				break;
			case (global::protocol.ActionError)81:
				ProtoWriter.WriteInt32(81, writer);
				break;
			case (global::protocol.ActionError)82:
				ProtoWriter.WriteInt32(82, writer);
				break;
			case (global::protocol.ActionError)83:
				ProtoWriter.WriteInt32(83, writer);
				break;
			case (global::protocol.ActionError)84:
				ProtoWriter.WriteInt32(84, writer);
				break;
			case (global::protocol.ActionError)85:
				ProtoWriter.WriteInt32(85, writer);
				break;
			// Values outside the list, such as 0, 6, 24, 50 or 86, land here and are passed to
			// ThrowEnumException instead of being written.
			default:
				ProtoWriter.ThrowEnumException(writer, error_code);
				break;
		}
		// Extension data captured when the event was read goes out after field 1.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads field 1 as a varint Int32 and maps it to ActionError through the same value list the
	/// writer accepts, so both directions agree on which numbers are legal.
	/// </summary>
	private static global::protocol.pRestoreUserSessionFailedEvent Read(global::protocol.pRestoreUserSessionFailedEvent obj, ProtoReader reader)
	{
		// error_code is a local holding the last mapped value. It is copied to obj only inside the
		// field-1 branch, so a message without field 1 leaves obj.error_code as the constructor
		// set it.
		global::protocol.ActionError error_code = default(global::protocol.ActionError);
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// Any field number other than 1 is preserved as extension data on obj.
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new global::protocol.pRestoreUserSessionFailedEvent();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::protocol.pRestoreUserSessionFailedEvent();
					ProtoReader.NoteObject(obj, reader);
				}
				// For example, a wire value of 12 maps to (ActionError)12, while a wire value of
				// 24 has no case and falls to the default branch.
				int num2 = reader.ReadInt32();
				switch (num2)
				{
					case 1:
						error_code = (global::protocol.ActionError)1;
						break;
					case 2:
						error_code = (global::protocol.ActionError)2;
						break;
					case 3:
						error_code = (global::protocol.ActionError)3;
						break;
					case 4:
						error_code = (global::protocol.ActionError)4;
						break;
					case 5:
						error_code = (global::protocol.ActionError)5;
						break;
					case 7:
						error_code = (global::protocol.ActionError)7;
						break;
					case 8:
						error_code = (global::protocol.ActionError)8;
						break;
					case 9:
						error_code = (global::protocol.ActionError)9;
						break;
					case 10:
						error_code = (global::protocol.ActionError)10;
						break;
					case 11:
						error_code = (global::protocol.ActionError)11;
						break;
					case 12:
						error_code = (global::protocol.ActionError)12;
						break;
					case 13:
						error_code = (global::protocol.ActionError)13;
						break;
					case 14:
						error_code = (global::protocol.ActionError)14;
						break;
					case 15:
						error_code = (global::protocol.ActionError)15;
						break;
					case 16:
						error_code = (global::protocol.ActionError)16;
						break;
					case 17:
						error_code = (global::protocol.ActionError)17;
						break;
					case 18:
						error_code = (global::protocol.ActionError)18;
						break;
					case 19:
						error_code = (global::protocol.ActionError)19;
						break;
					case 20:
						error_code = (global::protocol.ActionError)20;
						break;
					case 21:
						error_code = (global::protocol.ActionError)21;
						break;
					case 22:
						error_code = (global::protocol.ActionError)22;
						break;
					case 23:
						error_code = (global::protocol.ActionError)23;
						break;
					case 25:
						error_code = (global::protocol.ActionError)25;
						break;
					case 26:
						error_code = (global::protocol.ActionError)26;
						break;
					case 27:
						error_code = (global::protocol.ActionError)27;
						break;
					case 28:
						error_code = (global::protocol.ActionError)28;
						break;
					case 29:
						error_code = (global::protocol.ActionError)29;
						break;
					case 30:
						error_code = (global::protocol.ActionError)30;
						break;
					case 31:
						error_code = (global::protocol.ActionError)31;
						break;
					case 32:
						error_code = (global::protocol.ActionError)32;
						break;
					case 33:
						error_code = (global::protocol.ActionError)33;
						break;
					case 34:
						error_code = (global::protocol.ActionError)34;
						break;
					case 35:
						error_code = (global::protocol.ActionError)35;
						break;
					case 36:
						error_code = (global::protocol.ActionError)36;
						break;
					case 37:
						error_code = (global::protocol.ActionError)37;
						break;
					case 38:
						error_code = (global::protocol.ActionError)38;
						break;
					case 39:
						error_code = (global::protocol.ActionError)39;
						break;
					case 40:
						error_code = (global::protocol.ActionError)40;
						break;
					case 41:
						error_code = (global::protocol.ActionError)41;
						break;
					case 42:
						error_code = (global::protocol.ActionError)42;
						break;
					case 43:
						error_code = (global::protocol.ActionError)43;
						break;
					case 44:
						error_code = (global::protocol.ActionError)44;
						break;
					case 45:
						error_code = (global::protocol.ActionError)45;
						break;
					case 46:
						error_code = (global::protocol.ActionError)46;
						break;
					case 47:
						error_code = (global::protocol.ActionError)47;
						break;
					case 48:
						error_code = (global::protocol.ActionError)48;
						break;
					case 49:
						error_code = (global::protocol.ActionError)49;
						break;
					case 51:
						error_code = (global::protocol.ActionError)51;
						break;
					case 52:
						error_code = (global::protocol.ActionError)52;
						break;
					case 53:
						error_code = (global::protocol.ActionError)53;
						break;
					case 54:
						error_code = (global::protocol.ActionError)54;
						break;
					case 55:
						error_code = (global::protocol.ActionError)55;
						break;
					case 56:
						error_code = (global::protocol.ActionError)56;
						break;
					case 57:
						error_code = (global::protocol.ActionError)57;
						break;
					case 58:
						error_code = (global::protocol.ActionError)58;
						break;
					case 59:
						error_code = (global::protocol.ActionError)59;
						break;
					case 60:
						error_code = (global::protocol.ActionError)60;
						break;
					case 61:
						error_code = (global::protocol.ActionError)61;
						break;
					case 62:
						error_code = (global::protocol.ActionError)62;
						break;
					case 63:
						error_code = (global::protocol.ActionError)63;
						break;
					case 64:
						error_code = (global::protocol.ActionError)64;
						break;
					case 65:
						error_code = (global::protocol.ActionError)65;
						break;
					case 66:
						error_code = (global::protocol.ActionError)66;
						break;
					case 67:
						error_code = (global::protocol.ActionError)67;
						break;
					case 68:
						error_code = (global::protocol.ActionError)68;
						break;
					case 69:
						error_code = (global::protocol.ActionError)69;
						break;
					case 70:
						error_code = (global::protocol.ActionError)70;
						break;
					case 71:
						error_code = (global::protocol.ActionError)71;
						break;
					case 72:
						error_code = (global::protocol.ActionError)72;
						break;
					case 73:
						error_code = (global::protocol.ActionError)73;
						break;
					case 74:
						error_code = (global::protocol.ActionError)74;
						break;
					case 75:
						error_code = (global::protocol.ActionError)75;
						break;
					case 76:
						error_code = (global::protocol.ActionError)76;
						break;
					case 77:
						error_code = (global::protocol.ActionError)77;
						break;
					case 78:
						error_code = (global::protocol.ActionError)78;
						break;
					case 79:
						error_code = (global::protocol.ActionError)79;
						break;
					case 80:
						error_code = (global::protocol.ActionError)80;
						break;
					case 81:
						error_code = (global::protocol.ActionError)81;
						break;
					case 82:
						error_code = (global::protocol.ActionError)82;
						break;
					case 83:
						error_code = (global::protocol.ActionError)83;
						break;
					case 84:
						error_code = (global::protocol.ActionError)84;
						break;
					case 85:
						error_code = (global::protocol.ActionError)85;
						break;
					default:
						// Unlisted numbers are handed to ThrowEnumException together with the raw
						// value and the enum type.
						reader.ThrowEnumException(typeof(global::protocol.ActionError), num2);
						break;
				}
				// The assignment comes after the switch, so a repeated field 1 overwrites the
				// earlier value.
				obj.error_code = error_code;
			}
		}
		if (obj == null)
		{
			obj = new global::protocol.pRestoreUserSessionFailedEvent();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes only the fields that differ from their defaults: user_account_info when non-null,
	/// is_on_map when true, and session_secret when non-zero. For example, an event with is_on_map
	/// false and session_secret 0 writes at most field 1 and its extension data.
	/// </summary>
	private static void Write(global::protocol.pRestoreUserSessionSucceededEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::protocol.pRestoreUserSessionSucceededEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRestoreUserSessionSucceededEvent), obj.GetType());
		}
		global::protocol.pUserAccountInfo user_account_info = obj.user_account_info;
		if (user_account_info != null)
		{
			// The nested account info is length-delimited, with tag (1 << 3) | 2 = 10.
			// StartSubItem and EndSubItem bracket the body so that its length prefix can be
			// produced, and the token pairs the two calls.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(user_account_info, writer);
			LorleTix.Write(user_account_info, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		bool is_on_map = obj.is_on_map;
		if (is_on_map)
		{
			// Tag (2 << 3) | 0 = 16. Because this branch runs only when the flag is true, the bool
			// always goes out as varint 1.
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(is_on_map, writer);
		}
		long session_secret = obj.session_secret;
		if (session_secret != 0L)
		{
			// Tag (3 << 3) | 0 = 24. Because zero is skipped, a zero secret adds no bytes, and a
			// reader then keeps whatever value its target already held.
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt64(session_secret, writer);
		}
		// Extension data is written last, after all known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
