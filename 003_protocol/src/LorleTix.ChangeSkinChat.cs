/*
 * Turns four protocol messages into protobuf wire data and back: a skin-change failure event, a
 * skin-change success event, a chat action and a chat event. Each message has its own Write and
 * Read pair on this TypeModel subclass. Write rejects any object that is not exactly the expected
 * type. It emits the known fields in ascending field-number order and then appends the object's
 * extension data. Read loops over field headers until the reader returns zero, and creates the
 * object the first time it needs it. Fields it does not know go into extension data, so they can
 * travel back out through Write. The error code is checked against the same fixed set of
 * ActionError values in both directions, while the skin, player id and message are passed through
 * unchecked.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel {
    /// <summary>
    /// Writes the failure event as one varint field 1 that holds error_code, followed by extension
    /// data. The code is accepted only if it is one of the 82 listed values, which cover 1 to 85
    /// except 6, 24 and 50. Any other value, including 0, ends in ThrowEnumException, so the object
    /// must hold one of the listed values before it is written. obj must be non-null, because
    /// GetType is called on it.
    /// </summary>
    private static void Write(global::protocol.pChangeSkinFailedEvent obj, global::ProtoBuf.ProtoWriter writer) {
        // The check is for the exact type, not assignability, so an instance of a subclass is
        // rejected by ThrowUnexpectedSubtype before any bytes are written.
        if (obj.GetType() != typeof(global::protocol.pChangeSkinFailedEvent))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pChangeSkinFailedEvent), obj.GetType());
        // The field is read once into a local, and both the switch and every branch use that copy.
        global::protocol.ActionError errorCode = obj.error_code;
        // Field 1 with wire type Variant gives the tag byte (1 << 3) | 0 = 0x08. For example,
        // INVALID_DEVICE_ID is written as 0x08 0x04.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // The header was written before this check, so when the default branch throws, the tag
        // byte 0x08 is already in the writer with no value after it. The switch works as an
        // allow-list: each case writes the same integer it matched, and every other value falls
        // through to the exception.
        switch (errorCode) {
            // Each case writes the enum's underlying integer unchanged. For example,
            // (ActionError)12 becomes the varint 0x0C, so the whole field is 0x08 0x0C.
            case (global::protocol.ActionError)1:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case (global::protocol.ActionError)2:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case (global::protocol.ActionError)3:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case (global::protocol.ActionError)4:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case (global::protocol.ActionError)5:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            // The value 6 has no case, so an error_code of (ActionError)6 reaches the default
            // branch and throws instead of being written.
            case (global::protocol.ActionError)7:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            case (global::protocol.ActionError)8:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                break;
            case (global::protocol.ActionError)9:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                break;
            case (global::protocol.ActionError)10:
                global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                break;
            case (global::protocol.ActionError)11:
                global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                break;
            case (global::protocol.ActionError)12:
                global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case (global::protocol.ActionError)13:
                global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            case (global::protocol.ActionError)14:
                global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                break;
            case (global::protocol.ActionError)15:
                global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                break;
            case (global::protocol.ActionError)16:
                global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                break;
            case (global::protocol.ActionError)17:
                global::ProtoBuf.ProtoWriter.WriteInt32(17, writer);
                break;
            case (global::protocol.ActionError)18:
                global::ProtoBuf.ProtoWriter.WriteInt32(18, writer);
                break;
            case (global::protocol.ActionError)19:
                global::ProtoBuf.ProtoWriter.WriteInt32(19, writer);
                break;
            case (global::protocol.ActionError)20:
                global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                break;
            case (global::protocol.ActionError)21:
                global::ProtoBuf.ProtoWriter.WriteInt32(21, writer);
                break;
            case (global::protocol.ActionError)22:
                global::ProtoBuf.ProtoWriter.WriteInt32(22, writer);
                break;
            case (global::protocol.ActionError)23:
                global::ProtoBuf.ProtoWriter.WriteInt32(23, writer);
                break;
            // The value 24 has no case, so it is rejected by the default branch like 6.
            case (global::protocol.ActionError)25:
                global::ProtoBuf.ProtoWriter.WriteInt32(25, writer);
                break;
            case (global::protocol.ActionError)26:
                global::ProtoBuf.ProtoWriter.WriteInt32(26, writer);
                break;
            case (global::protocol.ActionError)27:
                global::ProtoBuf.ProtoWriter.WriteInt32(27, writer);
                break;
            case (global::protocol.ActionError)28:
                global::ProtoBuf.ProtoWriter.WriteInt32(28, writer);
                break;
            case (global::protocol.ActionError)29:
                global::ProtoBuf.ProtoWriter.WriteInt32(29, writer);
                break;
            case (global::protocol.ActionError)30:
                global::ProtoBuf.ProtoWriter.WriteInt32(30, writer);
                break;
            case (global::protocol.ActionError)31:
                global::ProtoBuf.ProtoWriter.WriteInt32(31, writer);
                break;
            case (global::protocol.ActionError)32:
                global::ProtoBuf.ProtoWriter.WriteInt32(32, writer);
                break;
            case (global::protocol.ActionError)33:
                global::ProtoBuf.ProtoWriter.WriteInt32(33, writer);
                break;
            case (global::protocol.ActionError)34:
                global::ProtoBuf.ProtoWriter.WriteInt32(34, writer);
                break;
            case (global::protocol.ActionError)35:
                global::ProtoBuf.ProtoWriter.WriteInt32(35, writer);
                break;
            case (global::protocol.ActionError)36:
                global::ProtoBuf.ProtoWriter.WriteInt32(36, writer);
                break;
            case (global::protocol.ActionError)37:
                global::ProtoBuf.ProtoWriter.WriteInt32(37, writer);
                break;
            case (global::protocol.ActionError)38:
                global::ProtoBuf.ProtoWriter.WriteInt32(38, writer);
                break;
            case (global::protocol.ActionError)39:
                global::ProtoBuf.ProtoWriter.WriteInt32(39, writer);
                break;
            case (global::protocol.ActionError)40:
                global::ProtoBuf.ProtoWriter.WriteInt32(40, writer);
                break;
            case (global::protocol.ActionError)41:
                global::ProtoBuf.ProtoWriter.WriteInt32(41, writer);
                break;
            case (global::protocol.ActionError)42:
                global::ProtoBuf.ProtoWriter.WriteInt32(42, writer);
                break;
            case (global::protocol.ActionError)43:
                global::ProtoBuf.ProtoWriter.WriteInt32(43, writer);
                break;
            case (global::protocol.ActionError)44:
                global::ProtoBuf.ProtoWriter.WriteInt32(44, writer);
                break;
            case (global::protocol.ActionError)45:
                global::ProtoBuf.ProtoWriter.WriteInt32(45, writer);
                break;
            case (global::protocol.ActionError)46:
                global::ProtoBuf.ProtoWriter.WriteInt32(46, writer);
                break;
            case (global::protocol.ActionError)47:
                global::ProtoBuf.ProtoWriter.WriteInt32(47, writer);
                break;
            case (global::protocol.ActionError)48:
                global::ProtoBuf.ProtoWriter.WriteInt32(48, writer);
                break;
            case (global::protocol.ActionError)49:
                global::ProtoBuf.ProtoWriter.WriteInt32(49, writer);
                break;
            // The value 50 has no case either. Together with 6 and 24, it is one of the three gaps
            // in the 1 to 85 range.
            case (global::protocol.ActionError)51:
                global::ProtoBuf.ProtoWriter.WriteInt32(51, writer);
                break;
            case (global::protocol.ActionError)52:
                global::ProtoBuf.ProtoWriter.WriteInt32(52, writer);
                break;
            case (global::protocol.ActionError)53:
                global::ProtoBuf.ProtoWriter.WriteInt32(53, writer);
                break;
            case (global::protocol.ActionError)54:
                global::ProtoBuf.ProtoWriter.WriteInt32(54, writer);
                break;
            case (global::protocol.ActionError)55:
                global::ProtoBuf.ProtoWriter.WriteInt32(55, writer);
                break;
            case (global::protocol.ActionError)56:
                global::ProtoBuf.ProtoWriter.WriteInt32(56, writer);
                break;
            case (global::protocol.ActionError)57:
                global::ProtoBuf.ProtoWriter.WriteInt32(57, writer);
                break;
            case (global::protocol.ActionError)58:
                global::ProtoBuf.ProtoWriter.WriteInt32(58, writer);
                break;
            case (global::protocol.ActionError)59:
                global::ProtoBuf.ProtoWriter.WriteInt32(59, writer);
                break;
            case (global::protocol.ActionError)60:
                global::ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                break;
            case (global::protocol.ActionError)61:
                global::ProtoBuf.ProtoWriter.WriteInt32(61, writer);
                break;
            case (global::protocol.ActionError)62:
                global::ProtoBuf.ProtoWriter.WriteInt32(62, writer);
                break;
            case (global::protocol.ActionError)63:
                global::ProtoBuf.ProtoWriter.WriteInt32(63, writer);
                break;
            case (global::protocol.ActionError)64:
                global::ProtoBuf.ProtoWriter.WriteInt32(64, writer);
                break;
            case (global::protocol.ActionError)65:
                global::ProtoBuf.ProtoWriter.WriteInt32(65, writer);
                break;
            case (global::protocol.ActionError)66:
                global::ProtoBuf.ProtoWriter.WriteInt32(66, writer);
                break;
            case (global::protocol.ActionError)67:
                global::ProtoBuf.ProtoWriter.WriteInt32(67, writer);
                break;
            case (global::protocol.ActionError)68:
                global::ProtoBuf.ProtoWriter.WriteInt32(68, writer);
                break;
            case (global::protocol.ActionError)69:
                global::ProtoBuf.ProtoWriter.WriteInt32(69, writer);
                break;
            case (global::protocol.ActionError)70:
                global::ProtoBuf.ProtoWriter.WriteInt32(70, writer);
                break;
            case (global::protocol.ActionError)71:
                global::ProtoBuf.ProtoWriter.WriteInt32(71, writer);
                break;
            case (global::protocol.ActionError)72:
                global::ProtoBuf.ProtoWriter.WriteInt32(72, writer);
                break;
            case (global::protocol.ActionError)73:
                global::ProtoBuf.ProtoWriter.WriteInt32(73, writer);
                break;
            case (global::protocol.ActionError)74:
                global::ProtoBuf.ProtoWriter.WriteInt32(74, writer);
                break;
            case (global::protocol.ActionError)75:
                global::ProtoBuf.ProtoWriter.WriteInt32(75, writer);
                break;
            case (global::protocol.ActionError)76:
                global::ProtoBuf.ProtoWriter.WriteInt32(76, writer);
                break;
            case (global::protocol.ActionError)77:
                global::ProtoBuf.ProtoWriter.WriteInt32(77, writer);
                break;
            case (global::protocol.ActionError)78:
                global::ProtoBuf.ProtoWriter.WriteInt32(78, writer);
                break;
            case (global::protocol.ActionError)79:
                global::ProtoBuf.ProtoWriter.WriteInt32(79, writer);
                break;
            case (global::protocol.ActionError)80:
                global::ProtoBuf.ProtoWriter.WriteInt32(80, writer);
                break;
            case (global::protocol.ActionError)81:
                global::ProtoBuf.ProtoWriter.WriteInt32(81, writer);
                break;
            case (global::protocol.ActionError)82:
                global::ProtoBuf.ProtoWriter.WriteInt32(82, writer);
                break;
            case (global::protocol.ActionError)83:
                global::ProtoBuf.ProtoWriter.WriteInt32(83, writer);
                break;
            case (global::protocol.ActionError)84:
                global::ProtoBuf.ProtoWriter.WriteInt32(84, writer);
                break;
            // 85 is the largest accepted value and encodes as the single varint byte 0x55. Every
            // accepted value is below 128, so this field always takes exactly two bytes on the
            // wire.
            case (global::protocol.ActionError)85:
                global::ProtoBuf.ProtoWriter.WriteInt32(85, writer);
                break;
            default:
                // This branch handles 0, which is the default of an enum field that was never
                // assigned. It also handles every negative value and every value above 85, and it
                // throws with the writer and the rejected value.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, errorCode);
                break;
        }
        // Extension data comes after field 1. Unknown fields that Read kept on this object are
        // emitted again here, after the known field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a failure event. obj may be an existing instance to merge into, or null. In that case
    /// a new instance is created the first time a field arrives, or at the end if none arrives.
    /// </summary>
    private static global::protocol.pChangeSkinFailedEvent Read(global::protocol.pChangeSkinFailedEvent obj, global::ProtoBuf.ProtoReader reader) {
        // The local starts at the enum default, but it reaches obj only inside the field 1 branch.
        // If field 1 is absent, obj.error_code keeps whatever value the instance already had.
        global::protocol.ActionError errorCode = default(global::protocol.ActionError);
        int field;
        // ReadFieldHeader returns zero at the end of the message, which ends the loop. If field 1
        // appears more than once, each occurrence overwrites error_code, so the last one wins.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    // The instance is created lazily and registered through NoteObject as it is
                    // created, before any of its fields are assigned.
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChangeSkinFailedEvent(), reader);
                    // Reads the varint payload as a 32-bit int. For example, the bytes 0x08 0x0C
                    // give 12 here.
                    int value = reader.ReadInt32();
                    // This mirrors the allow-list in Write with the same 82 values, so every value
                    // Write can emit is accepted here, and vice versa.
                    switch (value) {
                        case 1:
                            errorCode = (global::protocol.ActionError)1;
                            break;
                        case 2:
                            errorCode = (global::protocol.ActionError)2;
                            break;
                        case 3:
                            errorCode = (global::protocol.ActionError)3;
                            break;
                        case 4:
                            errorCode = (global::protocol.ActionError)4;
                            break;
                        case 5:
                            errorCode = (global::protocol.ActionError)5;
                            break;
                        // Input of 6 has no case and goes to the default branch, which matches
                        // Write's refusal to emit it.
                        case 7:
                            errorCode = (global::protocol.ActionError)7;
                            break;
                        case 8:
                            errorCode = (global::protocol.ActionError)8;
                            break;
                        case 9:
                            errorCode = (global::protocol.ActionError)9;
                            break;
                        case 10:
                            errorCode = (global::protocol.ActionError)10;
                            break;
                        case 11:
                            errorCode = (global::protocol.ActionError)11;
                            break;
                        case 12:
                            errorCode = (global::protocol.ActionError)12;
                            break;
                        case 13:
                            errorCode = (global::protocol.ActionError)13;
                            break;
                        case 14:
                            errorCode = (global::protocol.ActionError)14;
                            break;
                        case 15:
                            errorCode = (global::protocol.ActionError)15;
                            break;
                        case 16:
                            errorCode = (global::protocol.ActionError)16;
                            break;
                        case 17:
                            errorCode = (global::protocol.ActionError)17;
                            break;
                        case 18:
                            errorCode = (global::protocol.ActionError)18;
                            break;
                        case 19:
                            errorCode = (global::protocol.ActionError)19;
                            break;
                        case 20:
                            errorCode = (global::protocol.ActionError)20;
                            break;
                        case 21:
                            errorCode = (global::protocol.ActionError)21;
                            break;
                        case 22:
                            errorCode = (global::protocol.ActionError)22;
                            break;
                        case 23:
                            errorCode = (global::protocol.ActionError)23;
                            break;
                        case 25:
                            errorCode = (global::protocol.ActionError)25;
                            break;
                        case 26:
                            errorCode = (global::protocol.ActionError)26;
                            break;
                        case 27:
                            errorCode = (global::protocol.ActionError)27;
                            break;
                        case 28:
                            errorCode = (global::protocol.ActionError)28;
                            break;
                        case 29:
                            errorCode = (global::protocol.ActionError)29;
                            break;
                        case 30:
                            errorCode = (global::protocol.ActionError)30;
                            break;
                        case 31:
                            errorCode = (global::protocol.ActionError)31;
                            break;
                        case 32:
                            errorCode = (global::protocol.ActionError)32;
                            break;
                        case 33:
                            errorCode = (global::protocol.ActionError)33;
                            break;
                        case 34:
                            errorCode = (global::protocol.ActionError)34;
                            break;
                        case 35:
                            errorCode = (global::protocol.ActionError)35;
                            break;
                        case 36:
                            errorCode = (global::protocol.ActionError)36;
                            break;
                        case 37:
                            errorCode = (global::protocol.ActionError)37;
                            break;
                        case 38:
                            errorCode = (global::protocol.ActionError)38;
                            break;
                        case 39:
                            errorCode = (global::protocol.ActionError)39;
                            break;
                        case 40:
                            errorCode = (global::protocol.ActionError)40;
                            break;
                        case 41:
                            errorCode = (global::protocol.ActionError)41;
                            break;
                        case 42:
                            errorCode = (global::protocol.ActionError)42;
                            break;
                        case 43:
                            errorCode = (global::protocol.ActionError)43;
                            break;
                        case 44:
                            errorCode = (global::protocol.ActionError)44;
                            break;
                        case 45:
                            errorCode = (global::protocol.ActionError)45;
                            break;
                        case 46:
                            errorCode = (global::protocol.ActionError)46;
                            break;
                        case 47:
                            errorCode = (global::protocol.ActionError)47;
                            break;
                        case 48:
                            errorCode = (global::protocol.ActionError)48;
                            break;
                        case 49:
                            errorCode = (global::protocol.ActionError)49;
                            break;
                        case 51:
                            errorCode = (global::protocol.ActionError)51;
                            break;
                        case 52:
                            errorCode = (global::protocol.ActionError)52;
                            break;
                        case 53:
                            errorCode = (global::protocol.ActionError)53;
                            break;
                        case 54:
                            errorCode = (global::protocol.ActionError)54;
                            break;
                        case 55:
                            errorCode = (global::protocol.ActionError)55;
                            break;
                        case 56:
                            errorCode = (global::protocol.ActionError)56;
                            break;
                        case 57:
                            errorCode = (global::protocol.ActionError)57;
                            break;
                        case 58:
                            errorCode = (global::protocol.ActionError)58;
                            break;
                        case 59:
                            errorCode = (global::protocol.ActionError)59;
                            break;
                        case 60:
                            errorCode = (global::protocol.ActionError)60;
                            break;
                        case 61:
                            errorCode = (global::protocol.ActionError)61;
                            break;
                        case 62:
                            errorCode = (global::protocol.ActionError)62;
                            break;
                        case 63:
                            errorCode = (global::protocol.ActionError)63;
                            break;
                        case 64:
                            errorCode = (global::protocol.ActionError)64;
                            break;
                        case 65:
                            errorCode = (global::protocol.ActionError)65;
                            break;
                        case 66:
                            errorCode = (global::protocol.ActionError)66;
                            break;
                        case 67:
                            errorCode = (global::protocol.ActionError)67;
                            break;
                        case 68:
                            errorCode = (global::protocol.ActionError)68;
                            break;
                        case 69:
                            errorCode = (global::protocol.ActionError)69;
                            break;
                        case 70:
                            errorCode = (global::protocol.ActionError)70;
                            break;
                        case 71:
                            errorCode = (global::protocol.ActionError)71;
                            break;
                        case 72:
                            errorCode = (global::protocol.ActionError)72;
                            break;
                        case 73:
                            errorCode = (global::protocol.ActionError)73;
                            break;
                        case 74:
                            errorCode = (global::protocol.ActionError)74;
                            break;
                        case 75:
                            errorCode = (global::protocol.ActionError)75;
                            break;
                        case 76:
                            errorCode = (global::protocol.ActionError)76;
                            break;
                        case 77:
                            errorCode = (global::protocol.ActionError)77;
                            break;
                        case 78:
                            errorCode = (global::protocol.ActionError)78;
                            break;
                        case 79:
                            errorCode = (global::protocol.ActionError)79;
                            break;
                        case 80:
                            errorCode = (global::protocol.ActionError)80;
                            break;
                        case 81:
                            errorCode = (global::protocol.ActionError)81;
                            break;
                        case 82:
                            errorCode = (global::protocol.ActionError)82;
                            break;
                        case 83:
                            errorCode = (global::protocol.ActionError)83;
                            break;
                        case 84:
                            errorCode = (global::protocol.ActionError)84;
                            break;
                        case 85:
                            errorCode = (global::protocol.ActionError)85;
                            break;
                        default:
                            // A value outside the set, such as 0, 6 or 86, throws with the enum
                            // type and the raw integer. obj.error_code is not changed in that
                            // case.
                            reader.ThrowEnumException(typeof(global::protocol.ActionError), value);
                            break;
                    }
                    // The assignment happens only after the switch has validated the value, so an
                    // accepted value is the only thing written to obj.
                    obj.error_code = errorCode;
                    break;
                // Any other field number, such as field 2 sent by a newer peer, is kept as
                // extension data on obj instead of being discarded.
                default:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChangeSkinFailedEvent(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        // Input with no fields leaves obj null after the loop, so a fresh instance is created
        // here. Read therefore never returns null.
        if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChangeSkinFailedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the success event as varint field 1 holding skin, followed by extension data. Unlike
    /// error_code, the skin value is not checked against any list.
    /// </summary>
    private static void Write(global::protocol.pChangeSkinSucceededEvent obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::protocol.pChangeSkinSucceededEvent))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pChangeSkinSucceededEvent), obj.GetType());
        int skin = obj.skin;
        // Field 1 is always written, even when skin is 0, which gives 0x08 0x00. A skin of 300
        // gives 0x08 0xAC 0x02, because 300 splits into the low seven bits 0x2C plus the
        // continuation bit, followed by 300 >> 7 = 2.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Negative values are written as sign-extended varints. For example, -1 takes ten bytes
        // after the tag, compared with one byte for small positive values.
        global::ProtoBuf.ProtoWriter.WriteInt32(skin, writer);
        // Extension data that was kept on the object when it was read is written out after the
        // skin field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a success event, merging into obj if one is supplied. Any int32 value is accepted for
    /// skin.
    /// </summary>
    private static global::protocol.pChangeSkinSucceededEvent Read(global::protocol.pChangeSkinSucceededEvent obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        // The loop runs until the header reader returns zero. A repeated field 1 overwrites skin,
        // so the last value read is the one kept.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChangeSkinSucceededEvent(), reader);
                    // The value is stored without a range check, so any int32, including
                    // negatives, becomes obj.skin.
                    int skin = reader.ReadInt32();
                    obj.skin = skin;
                    break;
                // Unknown field numbers are stored as extension data rather than dropped, just as
                // in the failure event.
                default:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChangeSkinSucceededEvent(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        // An empty message still yields an instance with skin left at its initial value.
        if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChangeSkinSucceededEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a chat action whose only known field is the message string at field 1.
    /// </summary>
    private static void Write(global::protocol.pChatAction obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::protocol.pChatAction))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pChatAction), obj.GetType());
        string message = obj.message;
        // A null message leaves field 1 out entirely. On Read, an absent field leaves obj.message
        // at its initial value.
        if (message != null) {
            // Wire type String means length-delimited with tag (1 << 3) | 2 = 0x0A. For example,
            // "hi" becomes 0x0A 0x02 0x68 0x69. The length counts UTF-8 bytes, not characters.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(message, writer);
        }
        // Extension data is appended after the message field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a chat action, merging into obj when one is given and creating an instance lazily
    /// otherwise.
    /// </summary>
    private static global::protocol.pChatAction Read(global::protocol.pChatAction obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                case 1:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChatAction(), reader);
                    // Consumes the length prefix and decodes that many UTF-8 bytes into a string.
                    string message = reader.ReadString();
                    // obj.message is assigned only for a non-null result. When field 1 is
                    // repeated, the last non-null string wins.
                    if (message != null)
                        obj.message = message;
                    break;
                default:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChatAction(), reader);
                    // Fields other than 1 go into extension data on the instance.
                    reader.AppendExtensionData(obj);
                    break;
            }
        // A chat action with no fields read still returns a new, non-null instance.
        if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChatAction(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a chat event as player_id at field 1 followed by message at field 2, and then
    /// extension data. Fields are emitted in ascending order, even though Read handles them in
    /// either order.
    /// </summary>
    private static void Write(global::protocol.pChatEvent obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::protocol.pChatEvent))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pChatEvent), obj.GetType());
        // player_id is a 64-bit value and is always written, unlike the message, which is skipped
        // when it is null.
        long playerId = obj.player_id;
        // The tag is 0x08. A player_id of 1000 becomes 0x08 0xE8 0x07, which is the low seven bits
        // 0x68 with the continuation bit set, followed by 1000 >> 7 = 7. A zero id still costs two
        // bytes, 0x08 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(playerId, writer);
        // A null message omits field 2, so the event carries only the player id.
        string message = obj.message;
        if (message != null) {
            // The tag for field 2 with a length-delimited payload is (2 << 3) | 2 = 0x12. For
            // example, "hi" becomes 0x12 0x02 0x68 0x69.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(message, writer);
        }
        // Extension data follows both known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a chat event. Fields are matched by number, not position, so a stream that has field 2
    /// before field 1 fills both members the same way. The order of the cases in the switch has no
    /// effect.
    /// </summary>
    private static global::protocol.pChatEvent Read(global::protocol.pChatEvent obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field) {
                // The message branch uses the same null guard as the chat action, so a null read
                // does not overwrite an existing message.
                case 2:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChatEvent(), reader);
                    string message = reader.ReadString();
                    if (message != null)
                        obj.message = message;
                    break;
                case 1:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChatEvent(), reader);
                    // Reads a varint as a signed 64-bit value, which covers the full range that
                    // WriteInt64 can produce, including the ten-byte form used for negative ids.
                    long playerId = reader.ReadInt64();
                    obj.player_id = playerId;
                    break;
                // Unknown fields are kept as extension data so that Write can emit them again
                // later.
                default:
                    if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChatEvent(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        // A message with no fields still gives a non-null instance, whose player_id and message
        // stay at their initial values.
        if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pChatEvent(), reader);
        return obj;
    }
}
