/*
 * Serializes and deserializes several protocol message types to and from the protobuf wire format,
 * through paired static Write and Read overloads on the shared type model. Each message Write
 * first rejects derived runtime types, then writes its known fields with explicit field numbers
 * and wire types, then appends extension data holding fields the type does not know. Each Read
 * loops over field headers until a zero header ends the message. It creates the target object on
 * the first field and routes unknown field numbers into extension data, so they survive a later
 * Write. Nested messages are bracketed by StartSubItem and EndSubItem tokens around a recursive
 * call to the matching overload, and enums map through explicit switches in which any unlisted
 * value throws.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
using System;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Writes chunk_position as length-delimited field 1 only when it is non-null. It then always
    /// writes block_index as varint field 2, followed by any stored extension bytes.
    /// </summary>
    private static void Write(pCloseBlockEntityAction obj, ProtoWriter writer)
    {
        // The runtime type must match exactly, so an instance of a subclass throws here rather
        // than being written with only the base fields.
        if (obj.GetType() != typeof(pCloseBlockEntityAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCloseBlockEntityAction), obj.GetType());
        }
        pChunkPosition chunkPositionM = obj.chunk_position;
        // A null chunk writes nothing for field 1, so on the reading side chunk_position keeps
        // whatever value the target object already had.
        if (chunkPositionM != null)
        {
            // Field 1 with the length-delimited wire type gives tag byte (1 << 3) | 2 = 0x0A ahead
            // of the nested bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The token must be handed back to EndSubItem after the nested write; it is how the
            // writer settles the length prefix of field 1 around the bytes the recursive call
            // produces.
            SubItemToken token = ProtoWriter.StartSubItem(chunkPositionM, writer);
            Write(chunkPositionM, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Written with no default check, so 0 still costs two bytes (0x10 0x00), and 5 becomes
        // 0x10 0x05. A negative index becomes a ten-byte varint, because int32 values are
        // sign-extended on the wire.
        int blockIndex = obj.block_index;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(blockIndex, writer);
        // Re-emits unknown fields stored on the object by an earlier Read, so a message that
        // passed through this code keeps fields this type does not declare.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges fields into obj when one is passed and otherwise builds a new instance. Callers must
    /// use the returned object, because obj may be replaced inside. An empty message still yields a
    /// fresh registered instance from the final null check.
    /// </summary>
    private static pCloseBlockEntityAction Read(pCloseBlockEntityAction obj, ProtoReader reader)
    {
        // ReadFieldHeader yields 0 at the end of the message or sub-item, which ends the loop. A
        // field number can appear more than once if the sender repeated it.
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            switch (num)
            {
                case 1:
                    // The object is created only when the first field arrives. It is registered
                    // with NoteObject so that the reader's reference tracking sees the same
                    // instance that is later returned.
                    if (obj == null)
                    {
                        pCloseBlockEntityAction obj2 = new pCloseBlockEntityAction();
                        ProtoReader.NoteObject(obj2, reader);
                        obj = obj2;
                    }
                    // The current chunk is passed to the nested Read, so a second field 1 merges
                    // into the existing position instead of replacing it.
                    pChunkPosition obj3 = obj.chunk_position;
                    // StartSubItem reads the length prefix and limits the nested Read to that many
                    // bytes. EndSubItem must follow to check the limit and resume the outer
                    // message.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    pChunkPosition obj4 = Read(obj3, reader);
                    ProtoReader.EndSubItem(token, reader);
                    pChunkPosition chunkPosition = obj4;
                    // chunk_position is assigned only from a non-null result, so an existing value
                    // is never cleared by this branch.
                    if (chunkPosition != null)
                    {
                        obj.chunk_position = chunkPosition;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        pCloseBlockEntityAction obj5 = new pCloseBlockEntityAction();
                        ProtoReader.NoteObject(obj5, reader);
                        obj = obj5;
                    }
                    // Stored directly with no range check; if field 2 appears twice, the later
                    // value overwrites the earlier one.
                    int blockIndex = reader.ReadInt32();
                    obj.block_index = blockIndex;
                    break;
                // Any other field number is kept as raw extension data instead of being dropped or
                // raising an error.
                default:
                    if (obj == null)
                    {
                        pCloseBlockEntityAction obj6 = new pCloseBlockEntityAction();
                        ProtoReader.NoteObject(obj6, reader);
                        obj = obj6;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached when the message had no fields at all; the result is then a default instance,
        // never null.
        if (obj == null)
        {
            pCloseBlockEntityAction obj7 = new pCloseBlockEntityAction();
            ProtoReader.NoteObject(obj7, reader);
            obj = obj7;
        }
        return obj;
    }

    /// <summary>
    /// The message has no known fields, so a fresh instance writes zero bytes; only extension data
    /// captured by a previous Read reaches the output.
    /// </summary>
    private static void Write(pConsumeHandItemAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pConsumeHandItemAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pConsumeHandItemAction), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field in the stream is unknown to this type and goes to extension data, so the
    /// returned object carries those fields unchanged to the next Write.
    /// </summary>
    private static pConsumeHandItemAction Read(pConsumeHandItemAction obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                pConsumeHandItemAction obj2 = new pConsumeHandItemAction();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            // AppendExtensionData consumes the field's payload itself, so the loop moves straight
            // on to the next header.
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pConsumeHandItemAction obj3 = new pConsumeHandItemAction();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// Same empty layout as the hand-item action: the exact-type check, then only stored extension
    /// data is written.
    /// </summary>
    private static void Write(pCow obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCow))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCow), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Routes each field to extension data; with no fields at all, the final check still returns a
    /// new registered instance.
    /// </summary>
    private static pCow Read(pCow obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                pCow obj2 = new pCow();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pCow obj3 = new pCow();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// Always writes error_code as varint field 1 with no default skip, mapping each allowed value
    /// to the identical integer. The allowed set is 1 to 85 without 6, 24 and 50. Any other value,
    /// including the default 0, reaches the throw, so error_code must be set before writing.
    /// </summary>
    private static void Write(pCraftingFailedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCraftingFailedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCraftingFailedEvent), obj.GetType());
        }
        // For example, error_code 7 is written as tag byte 0x08 followed by 0x07.
        ActionError errorCode = obj.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ActionError actionError = errorCode;
        // Each case writes its own numeric value, so the switch changes no number; its effect is
        // to accept only values in the allowed set.
        switch (actionError)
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
            // The field header is emitted before the switch, so an unlisted value fails after the
            // tag for field 1 is already in the output.
            default:
                ProtoWriter.ThrowEnumException(writer, actionError);
                break;
        }
        // Unknown fields kept from an earlier Read follow error_code in the output.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes field 1 as a varint int32 and maps it back through the same allowed set that Write
    /// accepts; every other field number goes to extension data. Wire bytes 0x08 0x07 give
    /// error_code 7, while a value of 6 or 0 reaches ThrowEnumException.
    /// </summary>
    private static pCraftingFailedEvent Read(pCraftingFailedEvent obj, ProtoReader reader)
    {
        // Starts at the default 0 and holds the last accepted code across loop iterations. It
        // serves as the fallback on the default branch, and when field 1 appears twice, the later
        // value is the one stored.
        ActionError actionError = default(ActionError);
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            // Any field number other than 1 is kept as raw extension data.
            if (num != 1)
            {
                if (obj == null)
                {
                    pCraftingFailedEvent obj2 = new pCraftingFailedEvent();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    pCraftingFailedEvent obj3 = new pCraftingFailedEvent();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                // The raw value is read as int32 before validation, so a negative number sent as a
                // ten-byte varint still arrives here and then falls to the default branch.
                int actionError2 = reader.ReadInt32();
                ActionError actionError3;
                switch (actionError2)
                {
                    case 1:
                        actionError3 = (ActionError)1;
                        break;
                    case 2:
                        actionError3 = (ActionError)2;
                        break;
                    case 3:
                        actionError3 = (ActionError)3;
                        break;
                    case 4:
                        actionError3 = (ActionError)4;
                        break;
                    case 5:
                        actionError3 = (ActionError)5;
                        break;
                    case 7:
                        actionError3 = (ActionError)7;
                        break;
                    case 8:
                        actionError3 = (ActionError)8;
                        break;
                    case 9:
                        actionError3 = (ActionError)9;
                        break;
                    case 10:
                        actionError3 = (ActionError)10;
                        break;
                    case 11:
                        actionError3 = (ActionError)11;
                        break;
                    case 12:
                        actionError3 = (ActionError)12;
                        break;
                    case 13:
                        actionError3 = (ActionError)13;
                        break;
                    case 14:
                        actionError3 = (ActionError)14;
                        break;
                    case 15:
                        actionError3 = (ActionError)15;
                        break;
                    case 16:
                        actionError3 = (ActionError)16;
                        break;
                    case 17:
                        actionError3 = (ActionError)17;
                        break;
                    case 18:
                        actionError3 = (ActionError)18;
                        break;
                    case 19:
                        actionError3 = (ActionError)19;
                        break;
                    case 20:
                        actionError3 = (ActionError)20;
                        break;
                    case 21:
                        actionError3 = (ActionError)21;
                        break;
                    case 22:
                        actionError3 = (ActionError)22;
                        break;
                    case 23:
                        actionError3 = (ActionError)23;
                        break;
                    case 25:
                        actionError3 = (ActionError)25;
                        break;
                    case 26:
                        actionError3 = (ActionError)26;
                        break;
                    case 27:
                        actionError3 = (ActionError)27;
                        break;
                    case 28:
                        actionError3 = (ActionError)28;
                        break;
                    case 29:
                        actionError3 = (ActionError)29;
                        break;
                    case 30:
                        actionError3 = (ActionError)30;
                        break;
                    case 31:
                        actionError3 = (ActionError)31;
                        break;
                    case 32:
                        actionError3 = (ActionError)32;
                        break;
                    case 33:
                        actionError3 = (ActionError)33;
                        break;
                    case 34:
                        actionError3 = (ActionError)34;
                        break;
                    case 35:
                        actionError3 = (ActionError)35;
                        break;
                    case 36:
                        actionError3 = (ActionError)36;
                        break;
                    case 37:
                        actionError3 = (ActionError)37;
                        break;
                    case 38:
                        actionError3 = (ActionError)38;
                        break;
                    case 39:
                        actionError3 = (ActionError)39;
                        break;
                    case 40:
                        actionError3 = (ActionError)40;
                        break;
                    case 41:
                        actionError3 = (ActionError)41;
                        break;
                    case 42:
                        actionError3 = (ActionError)42;
                        break;
                    case 43:
                        actionError3 = (ActionError)43;
                        break;
                    case 44:
                        actionError3 = (ActionError)44;
                        break;
                    case 45:
                        actionError3 = (ActionError)45;
                        break;
                    case 46:
                        actionError3 = (ActionError)46;
                        break;
                    case 47:
                        actionError3 = (ActionError)47;
                        break;
                    case 48:
                        actionError3 = (ActionError)48;
                        break;
                    case 49:
                        actionError3 = (ActionError)49;
                        break;
                    case 51:
                        actionError3 = (ActionError)51;
                        break;
                    case 52:
                        actionError3 = (ActionError)52;
                        break;
                    case 53:
                        actionError3 = (ActionError)53;
                        break;
                    case 54:
                        actionError3 = (ActionError)54;
                        break;
                    case 55:
                        actionError3 = (ActionError)55;
                        break;
                    case 56:
                        actionError3 = (ActionError)56;
                        break;
                    case 57:
                        actionError3 = (ActionError)57;
                        break;
                    case 58:
                        actionError3 = (ActionError)58;
                        break;
                    case 59:
                        actionError3 = (ActionError)59;
                        break;
                    case 60:
                        actionError3 = (ActionError)60;
                        break;
                    case 61:
                        actionError3 = (ActionError)61;
                        break;
                    case 62:
                        actionError3 = (ActionError)62;
                        break;
                    case 63:
                        actionError3 = (ActionError)63;
                        break;
                    case 64:
                        actionError3 = (ActionError)64;
                        break;
                    case 65:
                        actionError3 = (ActionError)65;
                        break;
                    case 66:
                        actionError3 = (ActionError)66;
                        break;
                    case 67:
                        actionError3 = (ActionError)67;
                        break;
                    case 68:
                        actionError3 = (ActionError)68;
                        break;
                    case 69:
                        actionError3 = (ActionError)69;
                        break;
                    case 70:
                        actionError3 = (ActionError)70;
                        break;
                    case 71:
                        actionError3 = (ActionError)71;
                        break;
                    case 72:
                        actionError3 = (ActionError)72;
                        break;
                    case 73:
                        actionError3 = (ActionError)73;
                        break;
                    case 74:
                        actionError3 = (ActionError)74;
                        break;
                    case 75:
                        actionError3 = (ActionError)75;
                        break;
                    case 76:
                        actionError3 = (ActionError)76;
                        break;
                    case 77:
                        actionError3 = (ActionError)77;
                        break;
                    case 78:
                        actionError3 = (ActionError)78;
                        break;
                    case 79:
                        actionError3 = (ActionError)79;
                        break;
                    case 80:
                        actionError3 = (ActionError)80;
                        break;
                    case 81:
                        actionError3 = (ActionError)81;
                        break;
                    case 82:
                        actionError3 = (ActionError)82;
                        break;
                    case 83:
                        actionError3 = (ActionError)83;
                        break;
                    case 84:
                        actionError3 = (ActionError)84;
                        break;
                    case 85:
                        actionError3 = (ActionError)85;
                        break;
                    // Unlisted values, 0 included, go to ThrowEnumException. The assignment after
                    // it uses the last accepted code, or 0 when none has been read yet.
                    default:
                        reader.ThrowEnumException(typeof(ActionError), actionError2);
                        actionError3 = actionError;
                        break;
                }
                actionError = actionError3;
                // The object is updated inside the loop, so each accepted field 1 takes effect at
                // once.
                obj.error_code = actionError;
            }
        }
        // With no fields, the result is a fresh instance whose error_code is the default 0, a
        // value the matching Write rejects.
        if (obj == null)
        {
            pCraftingFailedEvent obj4 = new pCraftingFailedEvent();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }

    /// <summary>
    /// The succeeded event carries no known fields; only extension data from a prior Read is
    /// written.
    /// </summary>
    private static void Write(pCraftingSucceededEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCraftingSucceededEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCraftingSucceededEvent), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// As with the other empty messages, every field becomes extension data, and an empty stream
    /// still yields a new registered instance.
    /// </summary>
    private static pCraftingSucceededEvent Read(pCraftingSucceededEvent obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                pCraftingSucceededEvent obj2 = new pCraftingSucceededEvent();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pCraftingSucceededEvent obj3 = new pCraftingSucceededEvent();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// recipe_id is always written as varint field 1, including 0; recipe_id 12 produces tag 0x08
    /// and then 0x0C.
    /// </summary>
    private static void Write(pCraftItemAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCraftItemAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCraftItemAction), obj.GetType());
        }
        int recipeId = obj.recipe_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(recipeId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 into recipe_id, where the last occurrence wins, and keeps every other field as
    /// extension data. A missing field 1 leaves recipe_id at the value obj already had, or at
    /// whatever a new instance starts with.
    /// </summary>
    private static pCraftItemAction Read(pCraftItemAction obj, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    pCraftItemAction obj4 = new pCraftItemAction();
                    ProtoReader.NoteObject(obj4, reader);
                    obj = obj4;
                }
                int recipeId = reader.ReadInt32();
                obj.recipe_id = recipeId;
                // continue skips the extension-data path below, which handles every field number
                // other than 1.
                continue;
            }
            if (obj == null)
            {
                pCraftItemAction obj2 = new pCraftItemAction();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pCraftItemAction obj3 = new pCraftItemAction();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// This writes a bare enum value, so no subtype check or extension data applies. The wire
    /// values are GUEST as 1 and FACEBOOK as 2, and any other value throws. Readers must use the same
    /// numbers.
    /// </summary>
    private static void Write(pCredentialsType obj, ProtoWriter writer)
    {
        // The header goes out before the value is checked, so a rejected value throws after the
        // tag for field 1 has already been written.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The default value 0 is not among the cases, so an unset credentials type cannot be
        // written.
        switch (obj)
        {
            case (pCredentialsType)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (pCredentialsType)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
}
