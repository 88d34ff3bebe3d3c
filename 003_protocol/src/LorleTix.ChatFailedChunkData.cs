/*
 * Serializes and deserializes three protocol messages in the protobuf wire format by driving
 * ProtoWriter and ProtoReader one field at a time. The messages are a chat failure event carrying
 * one enum error code, a chunk data event with a nested position, flags, 64-bit counters and a
 * byte blob, and a chunk extra data message holding two repeated lists of sub-messages. Each Write
 * method first rejects subclasses, then emits a field header followed by the value for each field
 * it sends, and finishes by replaying any unknown fields the object captured earlier. Each Read
 * method loops over field headers until the reader reports none left, creates the target object
 * lazily on the first field, and stores unrecognised fields as extension data so a later Write can
 * emit them again. Nested messages are bracketed by a StartSubItem/EndSubItem token pair and
 * handed to the Write or Read overload for their own type in this partial class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix:TypeModel {
	/// <summary>
	/// Writes the single error_code field as a varint under field number 1. The header goes out
	/// before the value is checked, and there is no default-value skip for this field.
	/// </summary>
	static void Write(protocol.pChatFailedEvent obj, ProtoWriter writer) {
		// An exact type match is required: an instance of a class derived from pChatFailedEvent is
		// refused rather than written with only the fields this method knows.
		if (ReferenceEquals(obj.GetType(), typeof(protocol.pChatFailedEvent)) == false)
			ThrowUnexpectedSubtype(typeof(protocol.pChatFailedEvent), obj.GetType());
	    protocol.ActionError errorCode = obj.error_code;
	    ProtoWriter.WriteFieldHeader((Int32) 1, WireType.Variant, writer);
	    protocol.ActionError value = errorCode;
	    // Each accepted enum value is passed through unchanged as its integer. The accepted values
	    // are 1 to 5, 7 to 23, 25 to 49 and 51 to 85. Anything else lands in the default branch
	    // and throws, including 0, 6, 24, 50, negatives and anything above 85. error_code must
	    // therefore hold a listed value before writing. For example, a code of 12 writes the
	    // varint 12, while a code of 24 throws.
	    switch (value) {
	    case (protocol.ActionError)1:
	    	ProtoWriter.WriteInt32((Int32) 1, writer);
	    	break;
	    case (protocol.ActionError)2:
	    	ProtoWriter.WriteInt32((Int32) 2, writer);
	    	break;
	    case (protocol.ActionError)3:
	    	ProtoWriter.WriteInt32((Int32) 3, writer);
	    	break;
	    case (protocol.ActionError)4:
	    	ProtoWriter.WriteInt32((Int32) 4, writer);
	    	break;
	    case (protocol.ActionError)5:
	    	ProtoWriter.WriteInt32((Int32) 5, writer);
	    	break;
	    case (protocol.ActionError)7:
	    	ProtoWriter.WriteInt32((Int32) 7, writer);
	    	break;
	    case (protocol.ActionError)8:
	    	ProtoWriter.WriteInt32((Int32) 8, writer);
	    	break;
	    case (protocol.ActionError)9:
	    	ProtoWriter.WriteInt32((Int32) 9, writer);
	    	break;
	    case (protocol.ActionError)10:
	    	ProtoWriter.WriteInt32((Int32) 10, writer);
	    	break;
	    case (protocol.ActionError)11:
	    	ProtoWriter.WriteInt32((Int32) 11, writer);
	    	break;
	    case (protocol.ActionError)12:
	    	ProtoWriter.WriteInt32((Int32) 12, writer);
	    	break;
	    case (protocol.ActionError)13:
	    	ProtoWriter.WriteInt32((Int32) 13, writer);
	    	break;
	    case (protocol.ActionError)14:
	    	ProtoWriter.WriteInt32((Int32) 14, writer);
	    	break;
	    case (protocol.ActionError)15:
	    	ProtoWriter.WriteInt32((Int32) 15, writer);
	    	break;
	    case (protocol.ActionError)16:
	    	ProtoWriter.WriteInt32((Int32) 16, writer);
	    	break;
	    case (protocol.ActionError)17:
	    	ProtoWriter.WriteInt32((Int32) 17, writer);
	    	break;
	    case (protocol.ActionError)18:
	    	ProtoWriter.WriteInt32((Int32) 18, writer);
	    	break;
	    case (protocol.ActionError)19:
	    	ProtoWriter.WriteInt32((Int32) 19, writer);
	    	break;
	    case (protocol.ActionError)20:
	    	ProtoWriter.WriteInt32((Int32) 20, writer);
	    	break;
	    case (protocol.ActionError)21:
	    	ProtoWriter.WriteInt32((Int32) 21, writer);
	    	break;
	    case (protocol.ActionError)22:
	    	ProtoWriter.WriteInt32((Int32) 22, writer);
	    	break;
	    case (protocol.ActionError)23:
	    	ProtoWriter.WriteInt32((Int32) 23, writer);
	    	break;
	    case (protocol.ActionError)25:
	    	ProtoWriter.WriteInt32((Int32) 25, writer);
	    	break;
	    case (protocol.ActionError)26:
	    	ProtoWriter.WriteInt32((Int32) 26, writer);
	    	break;
	    case (protocol.ActionError)27:
	    	ProtoWriter.WriteInt32((Int32) 27, writer);
	    	break;
	    case (protocol.ActionError)28:
	    	ProtoWriter.WriteInt32((Int32) 28, writer);
	    	break;
	    case (protocol.ActionError)29:
	    	ProtoWriter.WriteInt32((Int32) 29, writer);
	    	break;
	    case (protocol.ActionError)30:
	    	ProtoWriter.WriteInt32((Int32) 30, writer);
	    	break;
	    case (protocol.ActionError)31:
	    	ProtoWriter.WriteInt32((Int32) 31, writer);
	    	break;
	    case (protocol.ActionError)32:
	    	ProtoWriter.WriteInt32((Int32) 32, writer);
	    	break;
	    case (protocol.ActionError)33:
	    	ProtoWriter.WriteInt32((Int32) 33, writer);
	    	break;
	    case (protocol.ActionError)34:
	    	ProtoWriter.WriteInt32((Int32) 34, writer);
	    	break;
	    case (protocol.ActionError)35:
	    	ProtoWriter.WriteInt32((Int32) 35, writer);
	    	break;
	    case (protocol.ActionError)36:
	    	ProtoWriter.WriteInt32((Int32) 36, writer);
	    	break;
	    case (protocol.ActionError)37:
	    	ProtoWriter.WriteInt32((Int32) 37, writer);
	    	break;
	    case (protocol.ActionError)38:
	    	ProtoWriter.WriteInt32((Int32) 38, writer);
	    	break;
	    case (protocol.ActionError)39:
	    	ProtoWriter.WriteInt32((Int32) 39, writer);
	    	break;
	    case (protocol.ActionError)40:
	    	ProtoWriter.WriteInt32((Int32) 40, writer);
	    	break;
	    case (protocol.ActionError)41:
	    	ProtoWriter.WriteInt32((Int32) 41, writer);
	    	break;
	    case (protocol.ActionError)42:
	    	ProtoWriter.WriteInt32((Int32) 42, writer);
	    	break;
	    case (protocol.ActionError)43:
	    	ProtoWriter.WriteInt32((Int32) 43, writer);
	    	break;
	    case (protocol.ActionError)44:
	    	ProtoWriter.WriteInt32((Int32) 44, writer);
	    	break;
	    case (protocol.ActionError)45:
	    	ProtoWriter.WriteInt32((Int32) 45, writer);
	    	break;
	    case (protocol.ActionError)46:
	    	ProtoWriter.WriteInt32((Int32) 46, writer);
	    	break;
	    case (protocol.ActionError)47:
	    	ProtoWriter.WriteInt32((Int32) 47, writer);
	    	break;
	    case (protocol.ActionError)48:
	    	ProtoWriter.WriteInt32((Int32) 48, writer);
	    	break;
	    case (protocol.ActionError)49:
	    	ProtoWriter.WriteInt32((Int32) 49, writer);
	    	break;
	    case (protocol.ActionError)51:
	    	ProtoWriter.WriteInt32((Int32) 51, writer);
	    	break;
	    case (protocol.ActionError)52:
	    	ProtoWriter.WriteInt32((Int32) 52, writer);
	    	break;
	    case (protocol.ActionError)53:
	    	ProtoWriter.WriteInt32((Int32) 53, writer);
	    	break;
	    case (protocol.ActionError)54:
	    	ProtoWriter.WriteInt32((Int32) 54, writer);
	    	break;
	    case (protocol.ActionError)55:
	    	ProtoWriter.WriteInt32((Int32) 55, writer);
	    	break;
	    case (protocol.ActionError)56:
	    	ProtoWriter.WriteInt32((Int32) 56, writer);
	    	break;
	    case (protocol.ActionError)57:
	    	ProtoWriter.WriteInt32((Int32) 57, writer);
	    	break;
	    case (protocol.ActionError)58:
	    	ProtoWriter.WriteInt32((Int32) 58, writer);
	    	break;
	    case (protocol.ActionError)59:
	    	ProtoWriter.WriteInt32((Int32) 59, writer);
	    	break;
	    case (protocol.ActionError)60:
	    	ProtoWriter.WriteInt32((Int32) 60, writer);
	    	break;
	    case (protocol.ActionError)61:
	    	ProtoWriter.WriteInt32((Int32) 61, writer);
	    	break;
	    case (protocol.ActionError)62:
	    	ProtoWriter.WriteInt32((Int32) 62, writer);
	    	break;
	    case (protocol.ActionError)63:
	    	ProtoWriter.WriteInt32((Int32) 63, writer);
	    	break;
	    case (protocol.ActionError)64:
	    	ProtoWriter.WriteInt32((Int32) 64, writer);
	    	break;
	    case (protocol.ActionError)65:
	    	ProtoWriter.WriteInt32((Int32) 65, writer);
	    	break;
	    case (protocol.ActionError)66:
	    	ProtoWriter.WriteInt32((Int32) 66, writer);
	    	break;
	    case (protocol.ActionError)67:
	    	ProtoWriter.WriteInt32((Int32) 67, writer);
	    	break;
	    case (protocol.ActionError)68:
	    	ProtoWriter.WriteInt32((Int32) 68, writer);
	    	break;
	    case (protocol.ActionError)69:
	    	ProtoWriter.WriteInt32((Int32) 69, writer);
	    	break;
	    case (protocol.ActionError)70:
	    	ProtoWriter.WriteInt32((Int32) 70, writer);
	    	break;
	    case (protocol.ActionError)71:
	    	ProtoWriter.WriteInt32((Int32) 71, writer);
	    	break;
	    case (protocol.ActionError)72:
	    	ProtoWriter.WriteInt32((Int32) 72, writer);
	    	break;
	    case (protocol.ActionError)73:
	    	ProtoWriter.WriteInt32((Int32) 73, writer);
	    	break;
	    case (protocol.ActionError)74:
	    	ProtoWriter.WriteInt32((Int32) 74, writer);
	    	break;
	    case (protocol.ActionError)75:
	    	ProtoWriter.WriteInt32((Int32) 75, writer);
	    	break;
	    case (protocol.ActionError)76:
	    	ProtoWriter.WriteInt32((Int32) 76, writer);
	    	break;
	    case (protocol.ActionError)77:
	    	ProtoWriter.WriteInt32((Int32) 77, writer);
	    	break;
	    case (protocol.ActionError)78:
	    	ProtoWriter.WriteInt32((Int32) 78, writer);
	    	break;
	    case (protocol.ActionError)79:
	    	ProtoWriter.WriteInt32((Int32) 79, writer);
	    	break;
	    case (protocol.ActionError)80:
	    	ProtoWriter.WriteInt32((Int32) 80, writer);
	    	break;
	    case (protocol.ActionError)81:
	    	ProtoWriter.WriteInt32((Int32) 81, writer);
	    	break;
	    case (protocol.ActionError)82:
	    	ProtoWriter.WriteInt32((Int32) 82, writer);
	    	break;
	    case (protocol.ActionError)83:
	    	ProtoWriter.WriteInt32((Int32) 83, writer);
	    	break;
	    case (protocol.ActionError)84:
	    	ProtoWriter.WriteInt32((Int32) 84, writer);
	    	break;
	    case (protocol.ActionError)85:
	    	ProtoWriter.WriteInt32((Int32) 85, writer);
	    	break;
	    default:
	    	// Raises an exception for a value outside the accepted list. Write then never returns
	    	// normally for that code, and the extension data below is not reached.
	    	ProtoWriter.ThrowEnumException(writer, value);
	    	break;
	    }
	    // Replays unknown fields that Read stored through AppendExtensionData, so a message that
	    // is read and written again keeps fields this class does not model. The cast requires
	    // pChatFailedEvent to implement IExtensible.
	    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
	}
	/// <summary>
	/// Reads a pChatFailedEvent, filling obj when one is passed and creating a new instance
	/// otherwise. The result is never null, because an input with no fields still produces a fresh
	/// object at the end.
	/// </summary>
	static protocol.pChatFailedEvent Read(protocol.pChatFailedEvent obj, ProtoReader reader) {
		// errorCode carries the latest decoded value across loop iterations and seeds mappedValue
		// below.
		protocol.ActionError errorCode = default(protocol.ActionError);
		int num;
		// ReadFieldHeader returns the next field number, or zero or less once the message is
		// exhausted, which ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
			    case 1:
			        // The object is built only when a field actually arrives. NoteObject registers
			        // the new instance with the reader before it is filled.
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChatFailedEvent(), reader);
			        // The varint is read as a 32-bit integer and then checked against the same
			        // accepted list the writer uses.
			        int rawValue = reader.ReadInt32();
			        protocol.ActionError mappedValue = errorCode;
			        // Maps the integer back to ActionError one to one; for example, 33 becomes
			        // (ActionError)33.
			        switch (rawValue) {
			        case 1:
			        	mappedValue = (protocol.ActionError)1;
			        	break;
			        case 2:
			        	mappedValue = (protocol.ActionError)2;
			        	break;
			        case 3:
			        	mappedValue = (protocol.ActionError)3;
			        	break;
			        case 4:
			        	mappedValue = (protocol.ActionError)4;
			        	break;
			        case 5:
			        	mappedValue = (protocol.ActionError)5;
			        	break;
			        case 7:
			        	mappedValue = (protocol.ActionError)7;
			        	break;
			        case 8:
			        	mappedValue = (protocol.ActionError)8;
			        	break;
			        case 9:
			        	mappedValue = (protocol.ActionError)9;
			        	break;
			        case 10:
			        	mappedValue = (protocol.ActionError)10;
			        	break;
			        case 11:
			        	mappedValue = (protocol.ActionError)11;
			        	break;
			        case 12:
			        	mappedValue = (protocol.ActionError)12;
			        	break;
			        case 13:
			        	mappedValue = (protocol.ActionError)13;
			        	break;
			        case 14:
			        	mappedValue = (protocol.ActionError)14;
			        	break;
			        case 15:
			        	mappedValue = (protocol.ActionError)15;
			        	break;
			        case 16:
			        	mappedValue = (protocol.ActionError)16;
			        	break;
			        case 17:
			        	mappedValue = (protocol.ActionError)17;
			        	break;
			        case 18:
			        	mappedValue = (protocol.ActionError)18;
			        	break;
			        case 19:
			        	mappedValue = (protocol.ActionError)19;
			        	break;
			        case 20:
			        	mappedValue = (protocol.ActionError)20;
			        	break;
			        case 21:
			        	mappedValue = (protocol.ActionError)21;
			        	break;
			        case 22:
			        	mappedValue = (protocol.ActionError)22;
			        	break;
			        case 23:
			        	mappedValue = (protocol.ActionError)23;
			        	break;
			        case 25:
			        	mappedValue = (protocol.ActionError)25;
			        	break;
			        case 26:
			        	mappedValue = (protocol.ActionError)26;
			        	break;
			        case 27:
			        	mappedValue = (protocol.ActionError)27;
			        	break;
			        case 28:
			        	mappedValue = (protocol.ActionError)28;
			        	break;
			        case 29:
			        	mappedValue = (protocol.ActionError)29;
			        	break;
			        case 30:
			        	mappedValue = (protocol.ActionError)30;
			        	break;
			        case 31:
			        	mappedValue = (protocol.ActionError)31;
			        	break;
			        case 32:
			        	mappedValue = (protocol.ActionError)32;
			        	break;
			        case 33:
			        	mappedValue = (protocol.ActionError)33;
			        	break;
			        case 34:
			        	mappedValue = (protocol.ActionError)34;
			        	break;
			        case 35:
			        	mappedValue = (protocol.ActionError)35;
			        	break;
			        case 36:
			        	mappedValue = (protocol.ActionError)36;
			        	break;
			        case 37:
			        	mappedValue = (protocol.ActionError)37;
			        	break;
			        case 38:
			        	mappedValue = (protocol.ActionError)38;
			        	break;
			        case 39:
			        	mappedValue = (protocol.ActionError)39;
			        	break;
			        case 40:
			        	mappedValue = (protocol.ActionError)40;
			        	break;
			        case 41:
			        	mappedValue = (protocol.ActionError)41;
			        	break;
			        case 42:
			        	mappedValue = (protocol.ActionError)42;
			        	break;
			        case 43:
			        	mappedValue = (protocol.ActionError)43;
			        	break;
			        case 44:
			        	mappedValue = (protocol.ActionError)44;
			        	break;
			        case 45:
			        	mappedValue = (protocol.ActionError)45;
			        	break;
			        case 46:
			        	mappedValue = (protocol.ActionError)46;
			        	break;
			        case 47:
			        	mappedValue = (protocol.ActionError)47;
			        	break;
			        case 48:
			        	mappedValue = (protocol.ActionError)48;
			        	break;
			        case 49:
			        	mappedValue = (protocol.ActionError)49;
			        	break;
			        case 51:
			        	mappedValue = (protocol.ActionError)51;
			        	break;
			        case 52:
			        	mappedValue = (protocol.ActionError)52;
			        	break;
			        case 53:
			        	mappedValue = (protocol.ActionError)53;
			        	break;
			        case 54:
			        	mappedValue = (protocol.ActionError)54;
			        	break;
			        case 55:
			        	mappedValue = (protocol.ActionError)55;
			        	break;
			        case 56:
			        	mappedValue = (protocol.ActionError)56;
			        	break;
			        case 57:
			        	mappedValue = (protocol.ActionError)57;
			        	break;
			        case 58:
			        	mappedValue = (protocol.ActionError)58;
			        	break;
			        case 59:
			        	mappedValue = (protocol.ActionError)59;
			        	break;
			        case 60:
			        	mappedValue = (protocol.ActionError)60;
			        	break;
			        case 61:
			        	mappedValue = (protocol.ActionError)61;
			        	break;
			        case 62:
			        	mappedValue = (protocol.ActionError)62;
			        	break;
			        case 63:
			        	mappedValue = (protocol.ActionError)63;
			        	break;
			        case 64:
			        	mappedValue = (protocol.ActionError)64;
			        	break;
			        case 65:
			        	mappedValue = (protocol.ActionError)65;
			        	break;
			        case 66:
			        	mappedValue = (protocol.ActionError)66;
			        	break;
			        case 67:
			        	mappedValue = (protocol.ActionError)67;
			        	break;
			        case 68:
			        	mappedValue = (protocol.ActionError)68;
			        	break;
			        case 69:
			        	mappedValue = (protocol.ActionError)69;
			        	break;
			        case 70:
			        	mappedValue = (protocol.ActionError)70;
			        	break;
			        case 71:
			        	mappedValue = (protocol.ActionError)71;
			        	break;
			        case 72:
			        	mappedValue = (protocol.ActionError)72;
			        	break;
			        case 73:
			        	mappedValue = (protocol.ActionError)73;
			        	break;
			        case 74:
			        	mappedValue = (protocol.ActionError)74;
			        	break;
			        case 75:
			        	mappedValue = (protocol.ActionError)75;
			        	break;
			        case 76:
			        	mappedValue = (protocol.ActionError)76;
			        	break;
			        case 77:
			        	mappedValue = (protocol.ActionError)77;
			        	break;
			        case 78:
			        	mappedValue = (protocol.ActionError)78;
			        	break;
			        case 79:
			        	mappedValue = (protocol.ActionError)79;
			        	break;
			        case 80:
			        	mappedValue = (protocol.ActionError)80;
			        	break;
			        case 81:
			        	mappedValue = (protocol.ActionError)81;
			        	break;
			        case 82:
			        	mappedValue = (protocol.ActionError)82;
			        	break;
			        case 83:
			        	mappedValue = (protocol.ActionError)83;
			        	break;
			        case 84:
			        	mappedValue = (protocol.ActionError)84;
			        	break;
			        case 85:
			        	mappedValue = (protocol.ActionError)85;
			        	break;
			        default:
			        	// An unlisted code such as 0 or 24 throws here, so the message fails to
			        	// read instead of storing a value that the writer above would also refuse.
			        	reader.ThrowEnumException(typeof(protocol.ActionError), rawValue);
			        	break;
			        }
			        errorCode = mappedValue;
			        // The value is stored on the object each time field 1 is seen. If the field
			        // appears twice, the later value replaces the earlier one.
			        obj.error_code = errorCode;
			        break;
			    // Any other field number is kept on the object as extension data rather than
			    // dropped, so Write can emit it again.
			    default:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChatFailedEvent(), reader);
			        reader.AppendExtensionData(obj);
			        break;
			}
			continue;
		}
		// Handles an input with no fields at all. The caller still gets a new, registered
		// pChatFailedEvent whose error_code holds the enum default.
		if (obj == null)
		    ProtoReader.NoteObject(obj = new protocol.pChatFailedEvent(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a pChunkDataEvent with fields in ascending number order: 1 through 6, then 10. The
	/// Int64 fields and is_rentable are omitted when they hold their default. is_spawn is always
	/// written, so a false is_spawn still costs a header and a zero byte.
	/// </summary>
	static void Write(protocol.pChunkDataEvent obj, ProtoWriter writer) {
		// Same exact-type check as the chat event: derived classes are refused.
		if (ReferenceEquals(obj.GetType(), typeof(protocol.pChunkDataEvent)) == false)
			ThrowUnexpectedSubtype(typeof(protocol.pChunkDataEvent), obj.GetType());
	    protocol.pChunkPosition chunkPosition = obj.chunk_position;
	    // A null chunk_position omits field 1 entirely. Otherwise it is written as a
	    // length-delimited nested message.
	    if (chunkPosition != null) {
	    	ProtoWriter.WriteFieldHeader((Int32) 1, WireType.String, writer);
	    	// StartSubItem opens the nested block and returns a token. That token must go to the
	    	// matching EndSubItem once the pChunkPosition overload of Write has written the
	    	// contents, and the pair closes the length-delimited block.
	    	ProtoBuf.SubItemToken positionToken = (ProtoWriter.StartSubItem((object) chunkPosition, writer));
	    	Write(chunkPosition, writer);
	    	ProtoWriter.EndSubItem(positionToken, writer);
	    }
	    bool isSpawn = obj.is_spawn;
	    // Unlike field 6, there is no default check here: is_spawn is written whether it is true
	    // or false.
	    ProtoWriter.WriteFieldHeader((Int32) 2, WireType.Variant, writer);
	    ProtoWriter.WriteBoolean(isSpawn, writer);
	    Int64 changesTtl = obj.changes_ttl;
	    // Zero counts as not set and is skipped. A reader then leaves changes_ttl at whatever the
	    // target object already holds, which is zero on a new instance.
	    if (changesTtl != default(Int64)) {
	    	ProtoWriter.WriteFieldHeader((Int32) 3, WireType.Variant, writer);
	    	ProtoWriter.WriteInt64(changesTtl, writer);
	    }
	    Int64 renterId = obj.renter_id;
	    // Same zero-skip rule for renter_id under field 4.
	    if (renterId != default(Int64)) {
	    	ProtoWriter.WriteFieldHeader((Int32) 4, WireType.Variant, writer);
	    	ProtoWriter.WriteInt64(renterId, writer);
	    }
	    Int64 rentTimeLeft = obj.rent_time_left;
	    // Same rule for rent_time_left under field 5. Only exact zero is skipped, so a negative
	    // value is still written, and as a plain varint it occupies ten bytes.
	    if (rentTimeLeft != default(Int64)) {
	    	ProtoWriter.WriteFieldHeader((Int32) 5, WireType.Variant, writer);
	    	ProtoWriter.WriteInt64(rentTimeLeft, writer);
	    }
	    bool isRentable = obj.is_rentable;
	    // is_rentable is sent only when true. A false value is left out, which differs from
	    // is_spawn above.
	    if (isRentable != default(bool)) {
	    	ProtoWriter.WriteFieldHeader((Int32) 6, WireType.Variant, writer);
	    	ProtoWriter.WriteBoolean(isRentable, writer);
	    }
	    Byte[] packedTdls = obj.packed_tdls;
	    // A null packed_tdls omits field 10, but an empty array is still written as a field of
	    // length zero. The bytes are copied out as they are, with no interpretation here.
	    if (packedTdls != null) {
	    	ProtoWriter.WriteFieldHeader((Int32) 10, WireType.String, writer);
	    	ProtoWriter.WriteBytes(packedTdls, writer);
	    }
	    // Replays unknown fields captured by Read; the cast requires pChunkDataEvent to implement
	    // IExtensible.
	    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
	}
	/// <summary>
	/// Reads a pChunkDataEvent field by field, filling obj if one is given. Fields absent from the
	/// input keep the values already on obj, or the defaults on a new instance.
	/// </summary>
	static protocol.pChunkDataEvent Read(protocol.pChunkDataEvent obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
			    case 1:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        // The current chunk_position is handed to the pChunkPosition overload of Read
			        // as the object to fill. This way a second field 1 works on the position
			        // already held rather than starting from nothing.
			        protocol.pChunkPosition currentPosition = obj.chunk_position;
			        // StartSubItem confines the reader to the nested message's length. EndSubItem
			        // with the same token returns the reader to the outer message, so the pair
			        // must stay balanced.
			        ProtoBuf.SubItemToken positionToken = (ProtoReader.StartSubItem(reader));
			        protocol.pChunkPosition readPosition = (Read(currentPosition, reader));
			        ProtoReader.EndSubItem(positionToken, reader);
			        protocol.pChunkPosition chunkPosition = readPosition;
			        // Only a non-null result replaces chunk_position.
			        if (chunkPosition != null) {
			        	obj.chunk_position = chunkPosition;
			        }
			        break;
			    case 2:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        // Field 2 is assigned whenever present, including false, which matches the
			        // writer always sending it.
			        bool isSpawn = reader.ReadBoolean();
			        obj.is_spawn = isSpawn;
			        break;
			    case 3:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        // ReadInt64 decodes the plain varint form that WriteInt64 produces above. A
			        // repeated field 3 keeps only its last value.
			        Int64 changesTtl = reader.ReadInt64();
			        obj.changes_ttl = changesTtl;
			        break;
			    case 4:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        Int64 renterId = reader.ReadInt64();
			        obj.renter_id = renterId;
			        break;
			    case 5:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        Int64 rentTimeLeft = reader.ReadInt64();
			        obj.rent_time_left = rentTimeLeft;
			        break;
			    case 6:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        // Field 6 only appears on the wire when the writer saw true, but any decoded
			        // value is stored as is.
			        bool isRentable = reader.ReadBoolean();
			        obj.is_rentable = isRentable;
			        break;
			    case 10:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        // AppendBytes adds the incoming bytes after any array already in packed_tdls,
			        // so repeated occurrences of field 10 are concatenated. For example, pieces of
			        // 3 and 5 bytes yield one 8-byte array.
			        Byte[] appendedBytes = (ProtoReader.AppendBytes(obj.packed_tdls, reader));
			        Byte[] packedTdls = appendedBytes;
			        // Only a non-null result replaces packed_tdls.
			        if (packedTdls != null) {
			        	obj.packed_tdls = packedTdls;
			        }
			        break;
			    // Unknown field numbers, including the unused 7 to 9, are preserved as extension
			    // data for a later Write.
			    default:
			        if (obj == null)
			            ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
			        reader.AppendExtensionData(obj);
			        break;
			}
			continue;
		}
		// An empty input still returns a new, registered pChunkDataEvent with every field at its
		// default.
		if (obj == null)
		    ProtoReader.NoteObject(obj = new protocol.pChunkDataEvent(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a pChunkExtraData as two repeated, unpacked fields: every block_entity element under
	/// field 1, then every map_entity element under field 2. Each element is its own
	/// length-delimited nested message. A null or empty list writes nothing for that field, and
	/// element order within each list is preserved.
	/// </summary>
	static void Write(protocol.pChunkExtraData obj, ProtoWriter writer) {
		// Same exact-type check as above: derived classes are refused.
		if (ReferenceEquals(obj.GetType(), typeof(protocol.pChunkExtraData)) == false)
			ThrowUnexpectedSubtype(typeof(protocol.pChunkExtraData), obj.GetType());
	    System.Collections.Generic.List<protocol.pBlockEntity> blockEntities = obj.block_entity;
	    if (blockEntities != null) {
	    	System.Collections.Generic.List<protocol.pBlockEntity> blockList = blockEntities;
	    	// The list's struct enumerator is used directly and disposed in the finally block.
	    	// Adding to or removing from block_entity while writing makes MoveNext throw
	    	// InvalidOperationException.
	    	System.Collections.Generic.List<protocol.pBlockEntity>.Enumerator blockEnumerator = blockList.GetEnumerator();
	    	try {
	    	    while (blockEnumerator.MoveNext()) {
	    	        // Each element gets its own header, so a list of three entities produces three
	    	        // separate field-1 entries rather than one packed block.
	    	        ProtoWriter.WriteFieldHeader((Int32) 1, WireType.String, writer);
	    	        // Each element is wrapped in its own token pair around the pBlockEntity
	    	        // overload of Write, and each token is closed before the next element starts.
	    	        ProtoBuf.SubItemToken blockToken = (ProtoWriter.StartSubItem((object) blockEnumerator.Current, writer));
	    	        Write(blockEnumerator.Current, writer);
	    	        ProtoWriter.EndSubItem(blockToken, writer);
	    	    }
	    	} finally {
	    	    blockEnumerator.Dispose();
	    	}
	    }
	    // map_entity is written only after every block entity, so on the wire all field-1 entries
	    // precede all field-2 entries.
	    System.Collections.Generic.List<protocol.pMapEntity> mapEntities = obj.map_entity;
	    if (mapEntities != null) {
	    	System.Collections.Generic.List<protocol.pMapEntity> mapList = mapEntities;
	    	// Same enumerator and dispose pattern as the block list; modifying map_entity during
	    	// the write makes MoveNext throw.
	    	System.Collections.Generic.List<protocol.pMapEntity>.Enumerator mapEnumerator = mapList.GetEnumerator();
	    	try {
	    	    while (mapEnumerator.MoveNext()) {
	    	        ProtoWriter.WriteFieldHeader((Int32) 2, WireType.String, writer);
	    	        // Each map entity is wrapped in its own token pair around the pMapEntity
	    	        // overload of Write.
	    	        ProtoBuf.SubItemToken mapToken = (ProtoWriter.StartSubItem((object) mapEnumerator.Current, writer));
	    	        Write(mapEnumerator.Current, writer);
	    	        ProtoWriter.EndSubItem(mapToken, writer);
	    	    }
	    	} finally {
	    	    mapEnumerator.Dispose();
	    	}
	    }
	    // Replays unknown fields last, after both lists; the cast requires pChunkExtraData to
	    // implement IExtensible.
	    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
	}
}
