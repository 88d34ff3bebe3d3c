/*
 * Decodes a protocol settings message from a protobuf stream into a pProtocolSettings, and encodes
 * a purchase-failed event into a protobuf stream. Read loops over field headers until the reader
 * reports the end of the current message. It creates the target object only when it first needs
 * one and dispatches on the field number. Repeated fields are read by nested loops, and any field
 * it does not know is kept as extension data. Write rejects subtypes, then emits the error code,
 * an optional receipt and the retry flag in field order, followed by any stored extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

//machine generated type model used for serializing and deserializing messages
public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Deserializes one settings message, either into the passed instance or into a new one when
    /// value is null, and returns the populated object. A caller can pass an existing instance to
    /// merge fields into it, because only fields present in the stream are assigned.
    /// </summary>
    private static protocol.pProtocolSettings Read(protocol.pProtocolSettings value, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop; a positive result is the field number whose payload the next read
        // consumes.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily, on the first field, so a caller-supplied object is
            // reused and a new one is made only when needed. NoteObject registers the new instance
            // with the reader before any field is assigned to it.
            if (value == null)
            {
                protocol.pProtocolSettings created = new protocol.pProtocolSettings();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            switch (num)
            {
                case 1:
                    // Scalar fields are last-wins: if field 1 appears twice, say with 10 and then
                    // 30, ping_interval_in_sec ends up as 30.
                    value.ping_interval_in_sec = reader.ReadInt32();
                    break;
                case 2:
                    value.is_update_needed = reader.ReadBoolean();
                    break;
                case 3:
                    value.max_chat_message_length = reader.ReadInt32();
                    break;
                case 4:
                    value.min_nickname_length = reader.ReadInt32();
                    break;
                case 5:
                    value.max_nickname_length = reader.ReadInt32();
                    break;
                case 6:
                    value.min_time_between_move_actions_in_millis = reader.ReadInt32();
                    break;
                case 7:
                    // Field 7 is read as a 64-bit integer, unlike most numeric fields here.
                    // Reading it with ReadInt32 would reject large values, so the reader call must
                    // match the field's declared width.
                    value.daily_chunk_rent_price = reader.ReadInt64();
                    break;
                case 8:
                    value.max_subscribed_chunks = reader.ReadInt32();
                    break;
                case 9:
                    value.idle_timeout_in_sec = reader.ReadInt32();
                    break;
                case 10:
                    value.keep_alive_timeout_in_sec = reader.ReadInt32();
                    break;
                case 11:
                    value.connect_to_facebook_bonus = reader.ReadInt64();
                    break;
                case 12:
                    {
                        // A null string does not overwrite the current value, so an instance
                        // passed in by the caller keeps its market_url in that case.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.market_url = text;
                        }
                        break;
                    }
                case 13:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.facebook_app_id = text;
                        }
                        break;
                    }
                case 14:
                    // Fields 14 to 17 are 32-bit floats read with ReadSingle. Their wire encoding
                    // is fixed-width, so each reader call must stay matched to its field's wire
                    // type.
                    value.max_put_block_distance = reader.ReadSingle();
                    break;
                case 15:
                    value.max_hit_distance = reader.ReadSingle();
                    break;
                case 16:
                    value.safe_height_to_fall = reader.ReadSingle();
                    break;
                case 17:
                    value.pick_up_radius = reader.ReadSingle();
                    break;
                case 18:
                    value.minimize_gestures = reader.ReadBoolean();
                    break;
                case 19:
                    value.purchase_retry_interval = reader.ReadInt64();
                    break;
                case 20:
                    {
                        // Starts from whatever list the instance already holds, so decoded
                        // products are added after any existing entries rather than replacing
                        // them.
                        List<protocol.pProduct> list = value.products;
                        if (list == null)
                        {
                            list = new List<protocol.pProduct>();
                        }
                        // The field number is captured so that TryReadFieldHeader consumes the
                        // next header only when it repeats field 20. Any other field is left in
                        // the stream for the outer loop.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Each product is a length-prefixed nested message. StartSubItem
                            // limits reading to that length, so the nested Read stops at the
                            // product's end and not at the end of the settings message.
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing default makes the pProduct overload of Read build a fresh
                            // product for each entry, so entries never share an instance.
                            protocol.pProduct product = Read(default(protocol.pProduct), reader);
                            // EndSubItem closes the bounded region opened by StartSubItem. It must
                            // be called with the same token after the nested Read so the outer
                            // loop resumes right after this product.
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                            list.Add(product);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 21:
                    {
                        // Exchanges follow the same pattern as products. Consecutive field 21
                        // entries are read in one do-while, and each one is decoded as its own
                        // bounded sub-item.
                        List<protocol.pExchange> list2 = value.exchanges;
                        if (list2 == null)
                        {
                            list2 = new List<protocol.pExchange>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            protocol.pExchange exchange = Read(default(protocol.pExchange), reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
                            list2.Add(exchange);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 22:
                    value.purchase_removes_ads = reader.ReadBoolean();
                    break;
                case 25:
                    {
                        List<int> list3 = value.valid_block_types;
                        if (list3 == null)
                        {
                            list3 = new List<int>();
                        }
                        // Repeated integers can arrive in two encodings. Unpacked, each value
                        // carries its own header with Variant wire type. Packed, a single header
                        // with String wire type is followed by a length and all values back to
                        // back. Both forms must be accepted.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber = reader.FieldNumber;
                            // Unpacked form: the first value's header has already been read by the
                            // outer loop, so the loop reads a value first and then checks for
                            // another header with the same field number.
                            do
                            {
                                list3.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // Packed form: the length-prefixed block is opened as a sub-item, and
                            // varints are read until it is exhausted. For example, a block of
                            // length 2 holding bytes 03 and 07 adds 3 and then 7.
                            ProtoBuf.SubItemToken subItemToken3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list3.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken3, reader);
                        }
                        break;
                    }
                case 26:
                    value.mobs_enabled = reader.ReadBoolean();
                    break;
                case 27:
                    value.chunk_height = reader.ReadInt32();
                    break;
                // Field numbers with no case here, such as 23, 24 or anything above 27, are not
                // discarded. AppendExtensionData stores their raw data on the instance so it can
                // be written back out later.
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message never enters the loop. This creates the instance anyway, so Read always
        // returns a non-null object.
        if (value == null)
        {
            protocol.pProtocolSettings created = new protocol.pProtocolSettings();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Serializes a purchase-failed event as fields 1 to 3 in ascending order, then appends any
    /// stored extension data.
    /// </summary>
    private static void Write(protocol.pPurchaseFailedEvent value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance throws instead of being silently
        // written as its base type and losing its extra data.
        if (value.GetType() != typeof(protocol.pPurchaseFailedEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPurchaseFailedEvent), value.GetType());
        }
        protocol.ActionError error_code = value.error_code;
        // Field 1 is always emitted, even for the first listed value, so a reader will always find
        // an error code in the message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Only the enumerated values are accepted. Any value not listed, including 0, 6, 24, 50
        // and anything above 85, reaches the default branch and throws, which stops the message
        // from being written.
        switch (error_code)
        {
            case (protocol.ActionError)1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case (protocol.ActionError)2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case (protocol.ActionError)3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case (protocol.ActionError)4: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case (protocol.ActionError)5: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case (protocol.ActionError)7: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case (protocol.ActionError)8: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            case (protocol.ActionError)9: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
            case (protocol.ActionError)10: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
            case (protocol.ActionError)11: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
            case (protocol.ActionError)12: ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
            case (protocol.ActionError)13: ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
            case (protocol.ActionError)14: ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
            case (protocol.ActionError)15: ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
            case (protocol.ActionError)16: ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
            case (protocol.ActionError)17: ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
            case (protocol.ActionError)18: ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
            case (protocol.ActionError)19: ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
            case (protocol.ActionError)20: ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
            case (protocol.ActionError)21: ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
            case (protocol.ActionError)22: ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
            case (protocol.ActionError)23: ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
            case (protocol.ActionError)25: ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
            case (protocol.ActionError)26: ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
            case (protocol.ActionError)27: ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
            case (protocol.ActionError)28: ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
            case (protocol.ActionError)29: ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
            case (protocol.ActionError)30: ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
            case (protocol.ActionError)31: ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
            case (protocol.ActionError)32: ProtoBuf.ProtoWriter.WriteInt32(32, writer); break;
            case (protocol.ActionError)33: ProtoBuf.ProtoWriter.WriteInt32(33, writer); break;
            case (protocol.ActionError)34: ProtoBuf.ProtoWriter.WriteInt32(34, writer); break;
            case (protocol.ActionError)35: ProtoBuf.ProtoWriter.WriteInt32(35, writer); break;
            case (protocol.ActionError)36: ProtoBuf.ProtoWriter.WriteInt32(36, writer); break;
            case (protocol.ActionError)37: ProtoBuf.ProtoWriter.WriteInt32(37, writer); break;
            case (protocol.ActionError)38: ProtoBuf.ProtoWriter.WriteInt32(38, writer); break;
            case (protocol.ActionError)39: ProtoBuf.ProtoWriter.WriteInt32(39, writer); break;
            case (protocol.ActionError)40: ProtoBuf.ProtoWriter.WriteInt32(40, writer); break;
            case (protocol.ActionError)41: ProtoBuf.ProtoWriter.WriteInt32(41, writer); break;
            case (protocol.ActionError)42: ProtoBuf.ProtoWriter.WriteInt32(42, writer); break;
            case (protocol.ActionError)43: ProtoBuf.ProtoWriter.WriteInt32(43, writer); break;
            case (protocol.ActionError)44: ProtoBuf.ProtoWriter.WriteInt32(44, writer); break;
            case (protocol.ActionError)45: ProtoBuf.ProtoWriter.WriteInt32(45, writer); break;
            case (protocol.ActionError)46: ProtoBuf.ProtoWriter.WriteInt32(46, writer); break;
            case (protocol.ActionError)47: ProtoBuf.ProtoWriter.WriteInt32(47, writer); break;
            case (protocol.ActionError)48: ProtoBuf.ProtoWriter.WriteInt32(48, writer); break;
            case (protocol.ActionError)49: ProtoBuf.ProtoWriter.WriteInt32(49, writer); break;
            case (protocol.ActionError)51: ProtoBuf.ProtoWriter.WriteInt32(51, writer); break;
            case (protocol.ActionError)52: ProtoBuf.ProtoWriter.WriteInt32(52, writer); break;
            case (protocol.ActionError)53: ProtoBuf.ProtoWriter.WriteInt32(53, writer); break;
            case (protocol.ActionError)54: ProtoBuf.ProtoWriter.WriteInt32(54, writer); break;
            case (protocol.ActionError)55: ProtoBuf.ProtoWriter.WriteInt32(55, writer); break;
            case (protocol.ActionError)56: ProtoBuf.ProtoWriter.WriteInt32(56, writer); break;
            case (protocol.ActionError)57: ProtoBuf.ProtoWriter.WriteInt32(57, writer); break;
            case (protocol.ActionError)58: ProtoBuf.ProtoWriter.WriteInt32(58, writer); break;
            case (protocol.ActionError)59: ProtoBuf.ProtoWriter.WriteInt32(59, writer); break;
            case (protocol.ActionError)60: ProtoBuf.ProtoWriter.WriteInt32(60, writer); break;
            case (protocol.ActionError)61: ProtoBuf.ProtoWriter.WriteInt32(61, writer); break;
            case (protocol.ActionError)62: ProtoBuf.ProtoWriter.WriteInt32(62, writer); break;
            case (protocol.ActionError)63: ProtoBuf.ProtoWriter.WriteInt32(63, writer); break;
            case (protocol.ActionError)64: ProtoBuf.ProtoWriter.WriteInt32(64, writer); break;
            case (protocol.ActionError)65: ProtoBuf.ProtoWriter.WriteInt32(65, writer); break;
            case (protocol.ActionError)66: ProtoBuf.ProtoWriter.WriteInt32(66, writer); break;
            case (protocol.ActionError)67: ProtoBuf.ProtoWriter.WriteInt32(67, writer); break;
            case (protocol.ActionError)68: ProtoBuf.ProtoWriter.WriteInt32(68, writer); break;
            case (protocol.ActionError)69: ProtoBuf.ProtoWriter.WriteInt32(69, writer); break;
            case (protocol.ActionError)70: ProtoBuf.ProtoWriter.WriteInt32(70, writer); break;
            case (protocol.ActionError)71: ProtoBuf.ProtoWriter.WriteInt32(71, writer); break;
            case (protocol.ActionError)72: ProtoBuf.ProtoWriter.WriteInt32(72, writer); break;
            case (protocol.ActionError)73: ProtoBuf.ProtoWriter.WriteInt32(73, writer); break;
            case (protocol.ActionError)74: ProtoBuf.ProtoWriter.WriteInt32(74, writer); break;
            case (protocol.ActionError)75: ProtoBuf.ProtoWriter.WriteInt32(75, writer); break;
            case (protocol.ActionError)76: ProtoBuf.ProtoWriter.WriteInt32(76, writer); break;
            case (protocol.ActionError)77: ProtoBuf.ProtoWriter.WriteInt32(77, writer); break;
            case (protocol.ActionError)78: ProtoBuf.ProtoWriter.WriteInt32(78, writer); break;
            case (protocol.ActionError)79: ProtoBuf.ProtoWriter.WriteInt32(79, writer); break;
            case (protocol.ActionError)80: ProtoBuf.ProtoWriter.WriteInt32(80, writer); break;
            case (protocol.ActionError)81: ProtoBuf.ProtoWriter.WriteInt32(81, writer); break;
            case (protocol.ActionError)82: ProtoBuf.ProtoWriter.WriteInt32(82, writer); break;
            case (protocol.ActionError)83: ProtoBuf.ProtoWriter.WriteInt32(83, writer); break;
            case (protocol.ActionError)84: ProtoBuf.ProtoWriter.WriteInt32(84, writer); break;
            case (protocol.ActionError)85: ProtoBuf.ProtoWriter.WriteInt32(85, writer); break;
            default:
                // ThrowEnumException reports the value that could not be mapped. The header for
                // field 1 has already been written at this point, so the writer's output is
                // incomplete once this throws.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, error_code);
                break;
        }
        // The receipt is optional on the wire. When it is null, field 2 is omitted entirely rather
        // than written as an empty string.
        string receipt = value.receipt;
        if (receipt != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(receipt, writer);
        }
        bool should_retry = value.should_retry;
        // should_retry is written unconditionally, so a false value is encoded explicitly rather
        // than left out.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(should_retry, writer);
        // Extension data goes after all known fields. Any unknown fields captured when the event
        // was read are re-emitted, so they survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
