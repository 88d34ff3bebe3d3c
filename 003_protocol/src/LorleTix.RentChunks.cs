/*
 * Converts rent-chunk protocol messages and two enums to and from the protobuf wire format inside
 * the LorleTix type model, with one Write and one Read overload per type. Each message Write
 * rejects subclasses, emits known fields in ascending field-number order, and ends by appending
 * any stored extension data. Each message Read loops over field headers until the reader reports
 * the end of the message, creates the target lazily on the first field, and routes unrecognised
 * fields into extension data. Enum values are checked against fixed sets of accepted numbers in
 * both directions, and anything else raises an exception. Nested messages are bracketed with
 * StartSubItem/EndSubItem around the overload for the nested type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Emits its own field-1 header before the value, so this overload always writes the enum under
    /// field number 1, whatever message it is used inside. For example, a value of 3 produces the
    /// field-1 varint header followed by the varint 3.
    /// </summary>
    private static void Write(pRemoteLogoutReason value, ProtoWriter writer)
    {
        // The header goes out before the value is checked, so for a rejected value the header is
        // already in the output when the exception is raised.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case (pRemoteLogoutReason)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (pRemoteLogoutReason)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case (pRemoteLogoutReason)3:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case (pRemoteLogoutReason)4:
                ProtoWriter.WriteInt32(4, writer);
                break;
            // default(pRemoteLogoutReason) is 0, which has no case, so an unset value is rejected
            // here rather than written as 0; negative numbers and anything above 4 are rejected
            // the same way.
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads only the varint payload, so the reader must already be past the field header. It maps
    /// the raw number back to the enum through an explicit whitelist of 1 to 4 rather than a plain
    /// cast.
    /// </summary>
    private static pRemoteLogoutReason Read(pRemoteLogoutReason value, ProtoReader reader)
    {
        var result = default(pRemoteLogoutReason);
        var rawValue = reader.ReadInt32();
        if (rawValue == 1)
        {
            result = (pRemoteLogoutReason)1;
        }
        else if (rawValue == 2)
        {
            result = (pRemoteLogoutReason)2;
        }
        else if (rawValue == 3)
        {
            result = (pRemoteLogoutReason)3;
        }
        else if (rawValue == 4)
        {
            result = (pRemoteLogoutReason)4;
        }
        else
        {
            // A plain cast would accept any int, but here a raw 0 or 5, for instance, raises an
            // exception instead of producing an enum value outside the accepted set.
            reader.ThrowEnumException(typeof(pRemoteLogoutReason), rawValue);
        }

        return result;
    }

    /// <summary>
    /// Writes days as field 1 and each chunk position as a repeated length-delimited field 2, then
    /// appends extension data.
    /// </summary>
    private static void Write(pRentChunksAction obj, ProtoWriter writer)
    {
        // An exact type match is required: a subclass could carry members this method does not
        // write, so it is rejected rather than serialized partially.
        if (obj.GetType() != typeof(pRentChunksAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pRentChunksAction), obj.GetType());
        }

        var days = obj.days;
        // days has no default-value check, so field 1 is written even when it is 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(days, writer);
        var chunk_positions = obj.chunk_positions;
        // A null list writes nothing, and an empty list also writes nothing because the loop body
        // never runs, so on the wire the two cases look the same.
        if (chunk_positions != null)
        {
            var pList = chunk_positions;
            foreach (var item in pList)
            {
                // Each element gets its own field-2 header, not a packed block. StartSubItem and
                // EndSubItem bracket the nested message so its length can be recorded around
                // whatever the pChunkPosition overload writes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Extension data goes last, after all known fields, so fields captured as unknown on an
        // earlier read are written back out and survive a read/write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// ReadFieldHeader returns 0 at the end of the current message, which ends the loop. A non-null
    /// obj passed in is filled in place, so incoming fields are merged into an existing instance.
    /// </summary>
    private static pRentChunksAction Read(pRentChunksAction obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int field;
            if (fieldNumber == 1)
            {
                // The instance is created only when the first field arrives. NoteObject registers
                // it with the reader so reference tracking sees it before any of its fields are
                // read.
                if (obj == null)
                {
                    pRentChunksAction instance = new pRentChunksAction();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }

                // If field 1 appears more than once, each read overwrites days, so the last
                // occurrence wins.
                field = reader.ReadInt32();
                obj.days = field;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    pRentChunksAction instance = new pRentChunksAction();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }

                var chunk_positions = obj.chunk_positions;
                if (chunk_positions == null)
                {
                    chunk_positions = new List<pChunkPosition>();
                }

                // Records the current field number, which is 2, so TryReadFieldHeader below only
                // continues while the next header has that same number.
                field = reader.FieldNumber;
                // Consecutive field-2 entries are consumed here without returning to the outer
                // loop. For example, three chunk positions in a row take three passes. A field-1
                // header in between ends this loop, and a later field 2 re-enters this branch.
                do
                {
                    var pList = chunk_positions;
                    var token = ProtoReader.StartSubItem(reader);
                    var item = Read((pChunkPosition)null, reader);
                    // EndSubItem must run before the next header is tried, so the reader is back
                    // at the level of this message and does not read into the nested item's bytes.
                    ProtoReader.EndSubItem(token, reader);
                    pList.Add(item);
                } while (reader.TryReadFieldHeader(field));
            }
            else
            {
                if (obj == null)
                {
                    pRentChunksAction instance = new pRentChunksAction();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }

                // Any field number other than 1 or 2 is stored as extension data rather than
                // skipped, so the matching Write can emit it again.
                reader.AppendExtensionData(obj);
            }
        }

        // A message with no fields at all still yields a fresh instance, so this method never
        // returns null.
        if (obj == null)
        {
            var instance = new pRentChunksAction();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }

        return obj;
    }

    /// <summary>
    /// Writes the single error_code field as field 1, accepting only the numbers listed in the
    /// switch: 1 to 5, 7 to 23, 25 to 49 and 51 to 85.
    /// </summary>
    private static void Write(pRentChunksFailedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pRentChunksFailedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pRentChunksFailedEvent), obj.GetType());
        }

        var error_code = obj.error_code;
        // As with the logout reason, the header is written before the value is validated, so an
        // exception leaves a header without a value in the output.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // error_code has no default-value check, so field 1 is always written when the code is
        // accepted.
        switch (error_code)
        {
            case (ActionError)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (ActionError)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case (ActionError)3:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case (ActionError)4:
                ProtoWriter.WriteInt32(4, writer);
                break;
            // 6 has no case, so the accepted list jumps from 5 to 7. The same kind of gap leaves
            // out 24 and 50 further down.
            case (ActionError)5:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case (ActionError)7:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case (ActionError)8:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case (ActionError)9:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case (ActionError)10:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case (ActionError)11:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case (ActionError)12:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case (ActionError)13:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case (ActionError)14:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case (ActionError)15:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case (ActionError)16:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case (ActionError)17:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case (ActionError)18:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case (ActionError)19:
                ProtoWriter.WriteInt32(19, writer);
                break;
            case (ActionError)20:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case (ActionError)21:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case (ActionError)22:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case (ActionError)23:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case (ActionError)25:
                ProtoWriter.WriteInt32(25, writer);
                break;
            case (ActionError)26:
                ProtoWriter.WriteInt32(26, writer);
                break;
            case (ActionError)27:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case (ActionError)28:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case (ActionError)29:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case (ActionError)30:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case (ActionError)31:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case (ActionError)32:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case (ActionError)33:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case (ActionError)34:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case (ActionError)35:
                ProtoWriter.WriteInt32(35, writer);
                break;
            case (ActionError)36:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case (ActionError)37:
                ProtoWriter.WriteInt32(37, writer);
                break;
            case (ActionError)38:
                ProtoWriter.WriteInt32(38, writer);
                break;
            case (ActionError)39:
                ProtoWriter.WriteInt32(39, writer);
                break;
            case (ActionError)40:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case (ActionError)41:
                ProtoWriter.WriteInt32(41, writer);
                break;
            case (ActionError)42:
                ProtoWriter.WriteInt32(42, writer);
                break;
            case (ActionError)43:
                ProtoWriter.WriteInt32(43, writer);
                break;
            case (ActionError)44:
                ProtoWriter.WriteInt32(44, writer);
                break;
            case (ActionError)45:
                ProtoWriter.WriteInt32(45, writer);
                break;
            case (ActionError)46:
                ProtoWriter.WriteInt32(46, writer);
                break;
            case (ActionError)47:
                ProtoWriter.WriteInt32(47, writer);
                break;
            case (ActionError)48:
                ProtoWriter.WriteInt32(48, writer);
                break;
            case (ActionError)49:
                ProtoWriter.WriteInt32(49, writer);
                break;
            case (ActionError)51:
                ProtoWriter.WriteInt32(51, writer);
                break;
            case (ActionError)52:
                ProtoWriter.WriteInt32(52, writer);
                break;
            case (ActionError)53:
                ProtoWriter.WriteInt32(53, writer);
                break;
            case (ActionError)54:
                ProtoWriter.WriteInt32(54, writer);
                break;
            case (ActionError)55:
                ProtoWriter.WriteInt32(55, writer);
                break;
            case (ActionError)56:
                ProtoWriter.WriteInt32(56, writer);
                break;
            case (ActionError)57:
                ProtoWriter.WriteInt32(57, writer);
                break;
            case (ActionError)58:
                ProtoWriter.WriteInt32(58, writer);
                break;
            case (ActionError)59:
                ProtoWriter.WriteInt32(59, writer);
                break;
            case (ActionError)60:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case (ActionError)61:
                ProtoWriter.WriteInt32(61, writer);
                break;
            case (ActionError)62:
                ProtoWriter.WriteInt32(62, writer);
                break;
            case (ActionError)63:
                ProtoWriter.WriteInt32(63, writer);
                break;
            case (ActionError)64:
                ProtoWriter.WriteInt32(64, writer);
                break;
            case (ActionError)65:
                ProtoWriter.WriteInt32(65, writer);
                break;
            case (ActionError)66:
                ProtoWriter.WriteInt32(66, writer);
                break;
            case (ActionError)67:
                ProtoWriter.WriteInt32(67, writer);
                break;
            case (ActionError)68:
                ProtoWriter.WriteInt32(68, writer);
                break;
            case (ActionError)69:
                ProtoWriter.WriteInt32(69, writer);
                break;
            case (ActionError)70:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case (ActionError)71:
                ProtoWriter.WriteInt32(71, writer);
                break;
            case (ActionError)72:
                ProtoWriter.WriteInt32(72, writer);
                break;
            case (ActionError)73:
                ProtoWriter.WriteInt32(73, writer);
                break;
            case (ActionError)74:
                ProtoWriter.WriteInt32(74, writer);
                break;
            case (ActionError)75:
                ProtoWriter.WriteInt32(75, writer);
                break;
            case (ActionError)76:
                ProtoWriter.WriteInt32(76, writer);
                break;
            case (ActionError)77:
                ProtoWriter.WriteInt32(77, writer);
                break;
            case (ActionError)78:
                ProtoWriter.WriteInt32(78, writer);
                break;
            case (ActionError)79:
                ProtoWriter.WriteInt32(79, writer);
                break;
            case (ActionError)80:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case (ActionError)81:
                ProtoWriter.WriteInt32(81, writer);
                break;
            case (ActionError)82:
                ProtoWriter.WriteInt32(82, writer);
                break;
            case (ActionError)83:
                ProtoWriter.WriteInt32(83, writer);
                break;
            case (ActionError)84:
                ProtoWriter.WriteInt32(84, writer);
                break;
            case (ActionError)85:
                ProtoWriter.WriteInt32(85, writer);
                break;
            // Reached for 0 (the enum's default), 6, 24, 50, negatives and anything above 85. Each
            // of these raises an exception instead of being written.
            default:
                ProtoWriter.ThrowEnumException(writer, error_code);
                break;
        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes field 1 into an ActionError through the same whitelist that Write uses, so any code
    /// this method returns can be written back without an exception.
    /// </summary>
    private static pRentChunksFailedEvent Read(pRentChunksFailedEvent obj, ProtoReader reader)
    {
        // Declared outside the loop and copied into obj only inside the field-1 branch. If field 1
        // never arrives, obj.error_code keeps whatever value the instance already held.
        var errorCode = default(ActionError);
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    pRentChunksFailedEvent instance = new pRentChunksFailedEvent();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }

                // Only the varint payload is read here; the header was already consumed by
                // ReadFieldHeader in the loop condition.
                var rawValue = reader.ReadInt32();
                switch (rawValue)
                {
                    case 1:
                        errorCode = (ActionError)1;
                        break;
                    case 2:
                        errorCode = (ActionError)2;
                        break;
                    case 3:
                        errorCode = (ActionError)3;
                        break;
                    case 4:
                        errorCode = (ActionError)4;
                        break;
                    case 5:
                        errorCode = (ActionError)5;
                        break;
                    case 7:
                        errorCode = (ActionError)7;
                        break;
                    case 8:
                        errorCode = (ActionError)8;
                        break;
                    case 9:
                        errorCode = (ActionError)9;
                        break;
                    case 10:
                        errorCode = (ActionError)10;
                        break;
                    case 11:
                        errorCode = (ActionError)11;
                        break;
                    case 12:
                        errorCode = (ActionError)12;
                        break;
                    case 13:
                        errorCode = (ActionError)13;
                        break;
                    case 14:
                        errorCode = (ActionError)14;
                        break;
                    case 15:
                        errorCode = (ActionError)15;
                        break;
                    case 16:
                        errorCode = (ActionError)16;
                        break;
                    case 17:
                        errorCode = (ActionError)17;
                        break;
                    case 18:
                        errorCode = (ActionError)18;
                        break;
                    case 19:
                        errorCode = (ActionError)19;
                        break;
                    case 20:
                        errorCode = (ActionError)20;
                        break;
                    case 21:
                        errorCode = (ActionError)21;
                        break;
                    case 22:
                        errorCode = (ActionError)22;
                        break;
                    case 23:
                        errorCode = (ActionError)23;
                        break;
                    case 25:
                        errorCode = (ActionError)25;
                        break;
                    case 26:
                        errorCode = (ActionError)26;
                        break;
                    case 27:
                        errorCode = (ActionError)27;
                        break;
                    case 28:
                        errorCode = (ActionError)28;
                        break;
                    case 29:
                        errorCode = (ActionError)29;
                        break;
                    case 30:
                        errorCode = (ActionError)30;
                        break;
                    case 31:
                        errorCode = (ActionError)31;
                        break;
                    case 32:
                        errorCode = (ActionError)32;
                        break;
                    case 33:
                        errorCode = (ActionError)33;
                        break;
                    case 34:
                        errorCode = (ActionError)34;
                        break;
                    case 35:
                        errorCode = (ActionError)35;
                        break;
                    case 36:
                        errorCode = (ActionError)36;
                        break;
                    case 37:
                        errorCode = (ActionError)37;
                        break;
                    case 38:
                        errorCode = (ActionError)38;
                        break;
                    case 39:
                        errorCode = (ActionError)39;
                        break;
                    case 40:
                        errorCode = (ActionError)40;
                        break;
                    case 41:
                        errorCode = (ActionError)41;
                        break;
                    case 42:
                        errorCode = (ActionError)42;
                        break;
                    case 43:
                        errorCode = (ActionError)43;
                        break;
                    case 44:
                        errorCode = (ActionError)44;
                        break;
                    case 45:
                        errorCode = (ActionError)45;
                        break;
                    case 46:
                        errorCode = (ActionError)46;
                        break;
                    case 47:
                        errorCode = (ActionError)47;
                        break;
                    case 48:
                        errorCode = (ActionError)48;
                        break;
                    case 49:
                        errorCode = (ActionError)49;
                        break;
                    case 51:
                        errorCode = (ActionError)51;
                        break;
                    case 52:
                        errorCode = (ActionError)52;
                        break;
                    case 53:
                        errorCode = (ActionError)53;
                        break;
                    case 54:
                        errorCode = (ActionError)54;
                        break;
                    case 55:
                        errorCode = (ActionError)55;
                        break;
                    case 56:
                        errorCode = (ActionError)56;
                        break;
                    case 57:
                        errorCode = (ActionError)57;
                        break;
                    case 58:
                        errorCode = (ActionError)58;
                        break;
                    case 59:
                        errorCode = (ActionError)59;
                        break;
                    case 60:
                        errorCode = (ActionError)60;
                        break;
                    case 61:
                        errorCode = (ActionError)61;
                        break;
                    case 62:
                        errorCode = (ActionError)62;
                        break;
                    case 63:
                        errorCode = (ActionError)63;
                        break;
                    case 64:
                        errorCode = (ActionError)64;
                        break;
                    case 65:
                        errorCode = (ActionError)65;
                        break;
                    case 66:
                        errorCode = (ActionError)66;
                        break;
                    case 67:
                        errorCode = (ActionError)67;
                        break;
                    case 68:
                        errorCode = (ActionError)68;
                        break;
                    case 69:
                        errorCode = (ActionError)69;
                        break;
                    case 70:
                        errorCode = (ActionError)70;
                        break;
                    case 71:
                        errorCode = (ActionError)71;
                        break;
                    case 72:
                        errorCode = (ActionError)72;
                        break;
                    case 73:
                        errorCode = (ActionError)73;
                        break;
                    case 74:
                        errorCode = (ActionError)74;
                        break;
                    case 75:
                        errorCode = (ActionError)75;
                        break;
                    case 76:
                        errorCode = (ActionError)76;
                        break;
                    case 77:
                        errorCode = (ActionError)77;
                        break;
                    case 78:
                        errorCode = (ActionError)78;
                        break;
                    case 79:
                        errorCode = (ActionError)79;
                        break;
                    case 80:
                        errorCode = (ActionError)80;
                        break;
                    case 81:
                        errorCode = (ActionError)81;
                        break;
                    case 82:
                        errorCode = (ActionError)82;
                        break;
                    case 83:
                        errorCode = (ActionError)83;
                        break;
                    case 84:
                        errorCode = (ActionError)84;
                        break;
                    case 85:
                        errorCode = (ActionError)85;
                        break;
                    // A raw value outside the whitelist, such as 24, 50 or 0, raises an exception
                    // naming ActionError and the offending number.
                    default:
                        reader.ThrowEnumException(typeof(ActionError), rawValue);
                        break;
                }

                // Assigned on every field-1 occurrence, so with repeated field-1 entries the last
                // decoded code is the one kept.
                obj.error_code = errorCode;
            }
            else
            {
                if (obj == null)
                {
                    pRentChunksFailedEvent instance = new pRentChunksFailedEvent();
                    ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }

                // Any other field number is kept as extension data on obj, which Write appends
                // again after error_code.
                reader.AppendExtensionData(obj);
            }
        }

        // An empty message produces a new instance rather than null.
        if (obj == null)
        {
            var instance = new pRentChunksFailedEvent();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }

        return obj;
    }

    /// <summary>
    /// This message type has no known fields, so Write performs only the exact-type check and then
    /// re-emits any stored extension data.
    /// </summary>
    private static void Write(pRentChunksSucceededEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pRentChunksSucceededEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pRentChunksSucceededEvent), obj.GetType());
        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// With no known fields, every field header routes its field into extension data. The instance
    /// is created on the first field, or at the end if there are none.
    /// </summary>
    private static pRentChunksSucceededEvent Read(pRentChunksSucceededEvent obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                pRentChunksSucceededEvent instance = new pRentChunksSucceededEvent();
                ProtoReader.NoteObject(instance, reader);
                obj = instance;
            }

            reader.AppendExtensionData(obj);
        }

        // Covers the case with no fields at all, so callers always receive an instance.
        if (obj == null)
        {
            pRentChunksSucceededEvent instance = new pRentChunksSucceededEvent();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
        }

        return obj;
    }

    /// <summary>
    /// Writes position as nested field 1, rent_time_left as varint field 2, and title as string
    /// field 3, then appends extension data.
    /// </summary>
    private static void Write(pRentedChunk obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pRentedChunk))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pRentedChunk), obj.GetType());
        }

        var very = obj.position;
        // A null position omits field 1 entirely rather than writing an empty nested message.
        if (very != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The nested position is bracketed by StartSubItem/EndSubItem so its length is
            // recorded around the output of the overload for the position's type.
            var token = ProtoWriter.StartSubItem(very, writer);
            Write(very, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        var very2 = obj.rent_time_left;
        // rent_time_left has no default-value check, so field 2 is always written as a 64-bit
        // varint, even when it is 0.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(very2, writer);
        var title = obj.title;
        // Both null and an empty title omit field 3. A reader therefore cannot tell which of the
        // two was written, and gets back whatever the type itself holds for an absent title.
        if (title != null && title != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(title, writer);
        }

        // Unknown fields kept from an earlier read are appended after the known fields, matching
        // the other Write overloads in this class.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
