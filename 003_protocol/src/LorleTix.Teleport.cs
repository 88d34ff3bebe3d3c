/*
 * Serializes and deserializes four protocol messages with protobuf-net's low-level ProtoReader and
 * ProtoWriter: a teleport action, teleport failure and success events, and a chunk unsubscribe
 * action. Each Read walks field headers until ReadFieldHeader returns 0. It creates its target
 * object lazily on the first field, or at the end if none arrived, registers it with NoteObject,
 * and hands unknown field numbers to AppendExtensionData. Each Write first rejects subclasses,
 * emits the known fields with their numbers and wire types, then appends the stored extension
 * data. Nested positions go through the pChunkPosition and pMapPosition overloads of Read and
 * Write, each bracketed by a StartSubItem/EndSubItem pair that must match.
 */
using System.Collections.Generic;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes field 1 as a nested chunk position, field 2 as a 64-bit user id and field 3 as a
    /// direction enum. When the caller passes an existing instance, fields are merged into it and
    /// that same instance is returned. Otherwise a new one is built.
    /// </summary>
    private static protocol.pTeleportAction Read(protocol.pTeleportAction a, ProtoBuf.ProtoReader b)
    {
        // Declared outside the loop, so if field 3 appears more than once, each pass overwrites d
        // and the later value wins on the object.
        protocol.pDirection d = default(protocol.pDirection);
        int num;
        // ReadFieldHeader yields the next field number, or 0 at the end of the current message or
        // sub-item, which ends the loop. Fields may arrive in any order and may repeat.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The object is created only when a field actually arrives, so an instance passed
                // in by the caller is filled in place rather than replaced. NoteObject registers a
                // newly created instance with the reader before any nested read happens.
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pTeleportAction();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // Passing the current target_chunk_position lets the nested Read merge into it.
                // When it is null, the nested Read builds a fresh position.
                protocol.pChunkPosition arg = a.target_chunk_position;
                // StartSubItem confines the reader to the length-prefixed nested message, so the
                // nested Read's header loop stops at its end. EndSubItem must follow with the same
                // token, or the outer loop would resume in the middle of the nested bytes.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                protocol.pChunkPosition pChunkPosition = LorleTix.Read(arg, b);
                ProtoBuf.ProtoReader.EndSubItem(token, b);
                protocol.pChunkPosition pChunkPosition2 = pChunkPosition;
                // Only a non-null result replaces the field, so this branch never clears an
                // existing target_chunk_position.
                bool flag2 = pChunkPosition2 != null;
                if (flag2)
                {
                    a.target_chunk_position = pChunkPosition2;
                }
            }
            else
            {
                if (num == 2)
                {
                    bool flag3 = a == null;
                    if (flag3)
                    {
                        a = new protocol.pTeleportAction();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    // ReadInt64 decodes a varint, and a repeated field 2 simply overwrites the
                    // earlier value.
                    long target_user_id = b.ReadInt64();
                    a.target_user_id = target_user_id;
                }
                else
                {
                    if (num == 3)
                    {
                        bool flag4 = a == null;
                        if (flag4)
                        {
                            a = new protocol.pTeleportAction();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Wire values map to directions as 1 North, 2 West, 3 South and 4 East.
                        // This numbering must match the writer for pDirection byte for byte. Zero,
                        // negative values and anything above 4 throw through ThrowEnumException
                        // rather than yielding a default direction.
                        int num2 = b.ReadInt32();
                        // Each accepted number is cast to the identical enum value, so the switch
                        // acts purely as a range check on 1 to 4. For example, wire 3 becomes
                        // (pDirection)3.
                        switch (num2)
                        {
                            case 1:
                                d = (protocol.pDirection)1;
                                break;
                            case 2:
                                d = (protocol.pDirection)2;
                                break;
                            case 3:
                                d = (protocol.pDirection)3;
                                break;
                            case 4:
                                d = (protocol.pDirection)4;
                                break;
                            default:
                                b.ThrowEnumException(typeof(protocol.pDirection), num2);
                                break;
                        }
                        protocol.pDirection pDirection = d;
                        a.portal_direction = pDirection;
                    }
                    else
                    {
                        // Every field number other than 1, 2 and 3 lands here. AppendExtensionData
                        // keeps the raw field with the object instead of dropping it, so unknown
                        // data can travel with the message.
                        bool flag5 = a == null;
                        if (flag5)
                        {
                            a = new protocol.pTeleportAction();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        b.AppendExtensionData(a);
                    }
                }
            }
        }
        // With no fields at all and no instance passed in, the loop never creates one, so an empty
        // message is built here. Callers therefore always receive a non-null result.
        bool flag6 = a == null;
        if (flag6)
        {
            a = new protocol.pTeleportAction();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a single required enum field, error_code, as field 1, followed by any extension data
    /// kept from an earlier Read.
    /// </summary>
    private static void Write(protocol.pTeleportFailedEvent a, ProtoBuf.ProtoWriter b)
    {
        // This is an exact type comparison, so an instance of a derived type is rejected via
        // ThrowUnexpectedSubtype instead of being written as the base message. The argument must
        // be non-null, because GetType is called on it.
        bool flag = !(a.GetType() == typeof(protocol.pTeleportFailedEvent));
        if (flag)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pTeleportFailedEvent), a.GetType());
        }
        protocol.ActionError actionError = a.error_code;
        // The header for field 1 is written unconditionally with the varint wire type, before the
        // value is validated. The value must come straight after it for the pair to form one
        // field.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        protocol.ActionError actionError2 = actionError;
        // Each ActionError member maps to a fixed wire number. The numbers are not contiguous: 6,
        // 24 and 50 are never produced. For example, MOVE_SPEED_EXCEEDED writes 23 and
        // BANNED_USER writes 25. These numbers must stay identical to the cases in the
        // matching Read method, or values will change meaning on a round trip.
        if (actionError2 == (protocol.ActionError)1)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
        }
        else if (actionError2 == (protocol.ActionError)2)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
        }
        else if (actionError2 == (protocol.ActionError)3)
        {
            ProtoBuf.ProtoWriter.WriteInt32(3, b);
        }
        else if (actionError2 == (protocol.ActionError)4)
        {
            ProtoBuf.ProtoWriter.WriteInt32(4, b);
        }
        else if (actionError2 == (protocol.ActionError)5)
        {
            ProtoBuf.ProtoWriter.WriteInt32(5, b);
        }
        else if (actionError2 == (protocol.ActionError)7)
        {
            ProtoBuf.ProtoWriter.WriteInt32(7, b);
        }
        else if (actionError2 == (protocol.ActionError)8)
        {
            ProtoBuf.ProtoWriter.WriteInt32(8, b);
        }
        else if (actionError2 == (protocol.ActionError)9)
        {
            ProtoBuf.ProtoWriter.WriteInt32(9, b);
        }
        else if (actionError2 == (protocol.ActionError)10)
        {
            ProtoBuf.ProtoWriter.WriteInt32(10, b);
        }
        else if (actionError2 == (protocol.ActionError)11)
        {
            ProtoBuf.ProtoWriter.WriteInt32(11, b);
        }
        else if (actionError2 == (protocol.ActionError)12)
        {
            ProtoBuf.ProtoWriter.WriteInt32(12, b);
        }
        else if (actionError2 == (protocol.ActionError)13)
        {
            ProtoBuf.ProtoWriter.WriteInt32(13, b);
        }
        else if (actionError2 == (protocol.ActionError)14)
        {
            ProtoBuf.ProtoWriter.WriteInt32(14, b);
        }
        else if (actionError2 == (protocol.ActionError)15)
        {
            ProtoBuf.ProtoWriter.WriteInt32(15, b);
        }
        else if (actionError2 == (protocol.ActionError)16)
        {
            ProtoBuf.ProtoWriter.WriteInt32(16, b);
        }
        else if (actionError2 == (protocol.ActionError)17)
        {
            ProtoBuf.ProtoWriter.WriteInt32(17, b);
        }
        else if (actionError2 == (protocol.ActionError)18)
        {
            ProtoBuf.ProtoWriter.WriteInt32(18, b);
        }
        else if (actionError2 == (protocol.ActionError)19)
        {
            ProtoBuf.ProtoWriter.WriteInt32(19, b);
        }
        else if (actionError2 == (protocol.ActionError)20)
        {
            ProtoBuf.ProtoWriter.WriteInt32(20, b);
        }
        else if (actionError2 == (protocol.ActionError)21)
        {
            ProtoBuf.ProtoWriter.WriteInt32(21, b);
        }
        else if (actionError2 == (protocol.ActionError)22)
        {
            ProtoBuf.ProtoWriter.WriteInt32(22, b);
        }
        else if (actionError2 == (protocol.ActionError)23)
        {
            ProtoBuf.ProtoWriter.WriteInt32(23, b);
        }
        else if (actionError2 == (protocol.ActionError)25)
        {
            ProtoBuf.ProtoWriter.WriteInt32(25, b);
        }
        else if (actionError2 == (protocol.ActionError)26)
        {
            ProtoBuf.ProtoWriter.WriteInt32(26, b);
        }
        else if (actionError2 == (protocol.ActionError)27)
        {
            ProtoBuf.ProtoWriter.WriteInt32(27, b);
        }
        else if (actionError2 == (protocol.ActionError)28)
        {
            ProtoBuf.ProtoWriter.WriteInt32(28, b);
        }
        else if (actionError2 == (protocol.ActionError)29)
        {
            ProtoBuf.ProtoWriter.WriteInt32(29, b);
        }
        else if (actionError2 == (protocol.ActionError)30)
        {
            ProtoBuf.ProtoWriter.WriteInt32(30, b);
        }
        else if (actionError2 == (protocol.ActionError)31)
        {
            ProtoBuf.ProtoWriter.WriteInt32(31, b);
        }
        else if (actionError2 == (protocol.ActionError)32)
        {
            ProtoBuf.ProtoWriter.WriteInt32(32, b);
        }
        else if (actionError2 == (protocol.ActionError)33)
        {
            ProtoBuf.ProtoWriter.WriteInt32(33, b);
        }
        else if (actionError2 == (protocol.ActionError)34)
        {
            ProtoBuf.ProtoWriter.WriteInt32(34, b);
        }
        else if (actionError2 == (protocol.ActionError)35)
        {
            ProtoBuf.ProtoWriter.WriteInt32(35, b);
        }
        else if (actionError2 == (protocol.ActionError)36)
        {
            ProtoBuf.ProtoWriter.WriteInt32(36, b);
        }
        else if (actionError2 == (protocol.ActionError)37)
        {
            ProtoBuf.ProtoWriter.WriteInt32(37, b);
        }
        else if (actionError2 == (protocol.ActionError)38)
        {
            ProtoBuf.ProtoWriter.WriteInt32(38, b);
        }
        else if (actionError2 == (protocol.ActionError)39)
        {
            ProtoBuf.ProtoWriter.WriteInt32(39, b);
        }
        else if (actionError2 == (protocol.ActionError)40)
        {
            ProtoBuf.ProtoWriter.WriteInt32(40, b);
        }
        else if (actionError2 == (protocol.ActionError)41)
        {
            ProtoBuf.ProtoWriter.WriteInt32(41, b);
        }
        else if (actionError2 == (protocol.ActionError)42)
        {
            ProtoBuf.ProtoWriter.WriteInt32(42, b);
        }
        else if (actionError2 == (protocol.ActionError)43)
        {
            ProtoBuf.ProtoWriter.WriteInt32(43, b);
        }
        else if (actionError2 == (protocol.ActionError)44)
        {
            ProtoBuf.ProtoWriter.WriteInt32(44, b);
        }
        else if (actionError2 == (protocol.ActionError)45)
        {
            ProtoBuf.ProtoWriter.WriteInt32(45, b);
        }
        else if (actionError2 == (protocol.ActionError)46)
        {
            ProtoBuf.ProtoWriter.WriteInt32(46, b);
        }
        else if (actionError2 == (protocol.ActionError)47)
        {
            ProtoBuf.ProtoWriter.WriteInt32(47, b);
        }
        else if (actionError2 == (protocol.ActionError)48)
        {
            ProtoBuf.ProtoWriter.WriteInt32(48, b);
        }
        else if (actionError2 == (protocol.ActionError)49)
        {
            ProtoBuf.ProtoWriter.WriteInt32(49, b);
        }
        else if (actionError2 == (protocol.ActionError)51)
        {
            ProtoBuf.ProtoWriter.WriteInt32(51, b);
        }
        else if (actionError2 == (protocol.ActionError)52)
        {
            ProtoBuf.ProtoWriter.WriteInt32(52, b);
        }
        else if (actionError2 == (protocol.ActionError)53)
        {
            ProtoBuf.ProtoWriter.WriteInt32(53, b);
        }
        else if (actionError2 == (protocol.ActionError)54)
        {
            ProtoBuf.ProtoWriter.WriteInt32(54, b);
        }
        else if (actionError2 == (protocol.ActionError)55)
        {
            ProtoBuf.ProtoWriter.WriteInt32(55, b);
        }
        else if (actionError2 == (protocol.ActionError)56)
        {
            ProtoBuf.ProtoWriter.WriteInt32(56, b);
        }
        else if (actionError2 == (protocol.ActionError)57)
        {
            ProtoBuf.ProtoWriter.WriteInt32(57, b);
        }
        else if (actionError2 == (protocol.ActionError)58)
        {
            ProtoBuf.ProtoWriter.WriteInt32(58, b);
        }
        else if (actionError2 == (protocol.ActionError)59)
        {
            ProtoBuf.ProtoWriter.WriteInt32(59, b);
        }
        else if (actionError2 == (protocol.ActionError)60)
        {
            ProtoBuf.ProtoWriter.WriteInt32(60, b);
        }
        else if (actionError2 == (protocol.ActionError)61)
        {
            ProtoBuf.ProtoWriter.WriteInt32(61, b);
        }
        else if (actionError2 == (protocol.ActionError)62)
        {
            ProtoBuf.ProtoWriter.WriteInt32(62, b);
        }
        else if (actionError2 == (protocol.ActionError)63)
        {
            ProtoBuf.ProtoWriter.WriteInt32(63, b);
        }
        else if (actionError2 == (protocol.ActionError)64)
        {
            ProtoBuf.ProtoWriter.WriteInt32(64, b);
        }
        else if (actionError2 == (protocol.ActionError)65)
        {
            ProtoBuf.ProtoWriter.WriteInt32(65, b);
        }
        else if (actionError2 == (protocol.ActionError)66)
        {
            ProtoBuf.ProtoWriter.WriteInt32(66, b);
        }
        else if (actionError2 == (protocol.ActionError)67)
        {
            ProtoBuf.ProtoWriter.WriteInt32(67, b);
        }
        else if (actionError2 == (protocol.ActionError)68)
        {
            ProtoBuf.ProtoWriter.WriteInt32(68, b);
        }
        else if (actionError2 == (protocol.ActionError)69)
        {
            ProtoBuf.ProtoWriter.WriteInt32(69, b);
        }
        else if (actionError2 == (protocol.ActionError)70)
        {
            ProtoBuf.ProtoWriter.WriteInt32(70, b);
        }
        else if (actionError2 == (protocol.ActionError)71)
        {
            ProtoBuf.ProtoWriter.WriteInt32(71, b);
        }
        else if (actionError2 == (protocol.ActionError)72)
        {
            ProtoBuf.ProtoWriter.WriteInt32(72, b);
        }
        else if (actionError2 == (protocol.ActionError)73)
        {
            ProtoBuf.ProtoWriter.WriteInt32(73, b);
        }
        else if (actionError2 == (protocol.ActionError)74)
        {
            ProtoBuf.ProtoWriter.WriteInt32(74, b);
        }
        else if (actionError2 == (protocol.ActionError)75)
        {
            ProtoBuf.ProtoWriter.WriteInt32(75, b);
        }
        else if (actionError2 == (protocol.ActionError)76)
        {
            ProtoBuf.ProtoWriter.WriteInt32(76, b);
        }
        else if (actionError2 == (protocol.ActionError)77)
        {
            ProtoBuf.ProtoWriter.WriteInt32(77, b);
        }
        else if (actionError2 == (protocol.ActionError)78)
        {
            ProtoBuf.ProtoWriter.WriteInt32(78, b);
        }
        else if (actionError2 == (protocol.ActionError)79)
        {
            ProtoBuf.ProtoWriter.WriteInt32(79, b);
        }
        else if (actionError2 == (protocol.ActionError)80)
        {
            ProtoBuf.ProtoWriter.WriteInt32(80, b);
        }
        else if (actionError2 == (protocol.ActionError)81)
        {
            ProtoBuf.ProtoWriter.WriteInt32(81, b);
        }
        else if (actionError2 == (protocol.ActionError)82)
        {
            ProtoBuf.ProtoWriter.WriteInt32(82, b);
        }
        else if (actionError2 == (protocol.ActionError)83)
        {
            ProtoBuf.ProtoWriter.WriteInt32(83, b);
        }
        else if (actionError2 == (protocol.ActionError)84)
        {
            ProtoBuf.ProtoWriter.WriteInt32(84, b);
        }
        else if (actionError2 == (protocol.ActionError)85)
        {
            ProtoBuf.ProtoWriter.WriteInt32(85, b);
        }
        else
        {
            // Any value that matches none of the branches, including 0 and anything above 85,
            // reaches ThrowEnumException. At that point the field header has already been written
            // to b.
            ProtoBuf.ProtoWriter.ThrowEnumException(b, actionError2);
        }
        // Unknown fields collected by the matching Read are written back after the known field, so
        // a decode-then-encode round trip keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes field 1 into error_code and sets aside any other field as extension data. It merges
    /// into a when a is supplied, and otherwise creates the message on demand.
    /// </summary>
    private static protocol.pTeleportFailedEvent Read(protocol.pTeleportFailedEvent a, ProtoBuf.ProtoReader b)
    {
        // Holds the last decoded enum value between loop passes. It only reaches the object after
        // a switch case accepts the wire number.
        protocol.ActionError error_code = default(protocol.ActionError);
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pTeleportFailedEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // The wire value is a varint read as a 32-bit int. For example, wire 25 becomes
                // (ActionError)25 through its case, while wire 24 has no case and goes to the
                // default branch.
                int num2 = b.ReadInt32();
                switch (num2)
                {
                    case 1: error_code = (protocol.ActionError)1; break;
                    case 2: error_code = (protocol.ActionError)2; break;
                    case 3: error_code = (protocol.ActionError)3; break;
                    case 4: error_code = (protocol.ActionError)4; break;
                    case 5: error_code = (protocol.ActionError)5; break;
                    case 7: error_code = (protocol.ActionError)7; break;
                    case 8: error_code = (protocol.ActionError)8; break;
                    case 9: error_code = (protocol.ActionError)9; break;
                    case 10: error_code = (protocol.ActionError)10; break;
                    case 11: error_code = (protocol.ActionError)11; break;
                    case 12: error_code = (protocol.ActionError)12; break;
                    case 13: error_code = (protocol.ActionError)13; break;
                    case 14: error_code = (protocol.ActionError)14; break;
                    case 15: error_code = (protocol.ActionError)15; break;
                    case 16: error_code = (protocol.ActionError)16; break;
                    case 17: error_code = (protocol.ActionError)17; break;
                    case 18: error_code = (protocol.ActionError)18; break;
                    case 19: error_code = (protocol.ActionError)19; break;
                    case 20: error_code = (protocol.ActionError)20; break;
                    case 21: error_code = (protocol.ActionError)21; break;
                    case 22: error_code = (protocol.ActionError)22; break;
                    case 23: error_code = (protocol.ActionError)23; break;
                    case 25: error_code = (protocol.ActionError)25; break;
                    case 26: error_code = (protocol.ActionError)26; break;
                    case 27: error_code = (protocol.ActionError)27; break;
                    case 28: error_code = (protocol.ActionError)28; break;
                    case 29: error_code = (protocol.ActionError)29; break;
                    case 30: error_code = (protocol.ActionError)30; break;
                    case 31: error_code = (protocol.ActionError)31; break;
                    case 32: error_code = (protocol.ActionError)32; break;
                    case 33: error_code = (protocol.ActionError)33; break;
                    case 34: error_code = (protocol.ActionError)34; break;
                    case 35: error_code = (protocol.ActionError)35; break;
                    case 36: error_code = (protocol.ActionError)36; break;
                    case 37: error_code = (protocol.ActionError)37; break;
                    case 38: error_code = (protocol.ActionError)38; break;
                    case 39: error_code = (protocol.ActionError)39; break;
                    case 40: error_code = (protocol.ActionError)40; break;
                    case 41: error_code = (protocol.ActionError)41; break;
                    case 42: error_code = (protocol.ActionError)42; break;
                    case 43: error_code = (protocol.ActionError)43; break;
                    case 44: error_code = (protocol.ActionError)44; break;
                    case 45: error_code = (protocol.ActionError)45; break;
                    case 46: error_code = (protocol.ActionError)46; break;
                    case 47: error_code = (protocol.ActionError)47; break;
                    case 48: error_code = (protocol.ActionError)48; break;
                    case 49: error_code = (protocol.ActionError)49; break;
                    case 51: error_code = (protocol.ActionError)51; break;
                    case 52: error_code = (protocol.ActionError)52; break;
                    case 53: error_code = (protocol.ActionError)53; break;
                    case 54: error_code = (protocol.ActionError)54; break;
                    case 55: error_code = (protocol.ActionError)55; break;
                    case 56: error_code = (protocol.ActionError)56; break;
                    case 57: error_code = (protocol.ActionError)57; break;
                    case 58: error_code = (protocol.ActionError)58; break;
                    case 59: error_code = (protocol.ActionError)59; break;
                    case 60: error_code = (protocol.ActionError)60; break;
                    case 61: error_code = (protocol.ActionError)61; break;
                    case 62: error_code = (protocol.ActionError)62; break;
                    case 63: error_code = (protocol.ActionError)63; break;
                    case 64: error_code = (protocol.ActionError)64; break;
                    case 65: error_code = (protocol.ActionError)65; break;
                    case 66: error_code = (protocol.ActionError)66; break;
                    case 67: error_code = (protocol.ActionError)67; break;
                    case 68: error_code = (protocol.ActionError)68; break;
                    case 69: error_code = (protocol.ActionError)69; break;
                    case 70: error_code = (protocol.ActionError)70; break;
                    case 71: error_code = (protocol.ActionError)71; break;
                    case 72: error_code = (protocol.ActionError)72; break;
                    case 73: error_code = (protocol.ActionError)73; break;
                    case 74: error_code = (protocol.ActionError)74; break;
                    case 75: error_code = (protocol.ActionError)75; break;
                    case 76: error_code = (protocol.ActionError)76; break;
                    case 77: error_code = (protocol.ActionError)77; break;
                    case 78: error_code = (protocol.ActionError)78; break;
                    case 79: error_code = (protocol.ActionError)79; break;
                    case 80: error_code = (protocol.ActionError)80; break;
                    case 81: error_code = (protocol.ActionError)81; break;
                    case 82: error_code = (protocol.ActionError)82; break;
                    case 83: error_code = (protocol.ActionError)83; break;
                    case 84: error_code = (protocol.ActionError)84; break;
                    case 85: error_code = (protocol.ActionError)85; break;
                    default:
                        // ThrowEnumException aborts the read, so error_code is never assigned an
                        // unlisted number.
                        b.ThrowEnumException(typeof(protocol.ActionError), num2);
                        break;
                }
                // If field 1 never arrives, a.error_code keeps whatever value the object already
                // held.
                protocol.ActionError error_code2 = error_code;
                a.error_code = error_code2;
            }
            else
            {
                // Any field number other than 1 is kept through AppendExtensionData, so the Write
                // above can emit it again.
                bool flag2 = a == null;
                if (flag2)
                {
                    a = new protocol.pTeleportFailedEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
        }
        // Covers an empty message with no instance passed in, so the caller always gets an object
        // back.
        bool flag3 = a == null;
        if (flag3)
        {
            a = new protocol.pTeleportFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Writes one optional nested field, player_position, as field 1, followed by any extension
    /// data.
    /// </summary>
    private static void Write(protocol.pTeleportSucceededEvent a, ProtoBuf.ProtoWriter b)
    {
        // Exact type match only: subclasses are rejected before any byte is written.
        bool flag = !(a.GetType() == typeof(protocol.pTeleportSucceededEvent));
        if (flag)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pTeleportSucceededEvent), a.GetType());
        }
        protocol.pMapPosition player_position = a.player_position;
        // A null player_position omits field 1 entirely. Reading that output leaves an existing
        // player_position on the target unchanged.
        bool flag2 = player_position != null;
        if (flag2)
        {
            // The String wire type means length-delimited. StartSubItem and EndSubItem frame the
            // nested pMapPosition with its length, and the token ties the pair together, so they
            // must nest properly around the nested Write.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player_position, b);
            LorleTix.Write(player_position, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes the optional nested pMapPosition in field 1 and keeps all other fields as extension
    /// data. It merges into a when one is given.
    /// </summary>
    private static protocol.pTeleportSucceededEvent Read(protocol.pTeleportSucceededEvent a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pTeleportSucceededEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // The existing player_position is passed down, so a nested message merges into the
                // current position instead of discarding its fields.
                protocol.pMapPosition arg = a.player_position;
                // The sub-item bounds keep the nested Read from consuming fields of this outer
                // message.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                protocol.pMapPosition pMapPosition = LorleTix.Read(arg, b);
                ProtoBuf.ProtoReader.EndSubItem(token, b);
                protocol.pMapPosition pMapPosition2 = pMapPosition;
                // Only a non-null result is stored, so this path never clears player_position.
                bool flag2 = pMapPosition2 != null;
                if (flag2)
                {
                    a.player_position = pMapPosition2;
                }
            }
            else
            {
                // Unrecognised field numbers are preserved on the object rather than skipped.
                bool flag3 = a == null;
                if (flag3)
                {
                    a = new protocol.pTeleportSucceededEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
        }
        // When there are no fields and no instance was passed in, an empty event is created so the
        // result is non-null.
        bool flag4 = a == null;
        if (flag4)
        {
            a = new protocol.pTeleportSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Writes chunk_positions as a repeated, non-packed field 1, followed by extension data.
    /// </summary>
    private static void Write(protocol.pUnsubscribeChunksAction a, ProtoBuf.ProtoWriter b)
    {
        // Rejects derived types by exact type comparison before anything is encoded.
        bool flag = !(a.GetType() == typeof(protocol.pUnsubscribeChunksAction));
        if (flag)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUnsubscribeChunksAction), a.GetType());
        }
        List<protocol.pChunkPosition> chunk_positions = a.chunk_positions;
        // A null list writes nothing for field 1, and so does an empty list, because the loop
        // never runs. The two cases look the same on the wire.
        bool flag2 = chunk_positions != null;
        if (flag2)
        {
            List<protocol.pChunkPosition> list = chunk_positions;
            int i = 0;
            // Each element becomes its own field-1 record with its own header and length prefix,
            // in list order. For example, three positions produce three consecutive field-1
            // records.
            while (i < list.Count)
            {
                protocol.pChunkPosition pChunkPosition = list[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pChunkPosition, b);
                LorleTix.Write(pChunkPosition, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
                i++;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Collects each field-1 record as one pChunkPosition, in wire order, and keeps other fields as
    /// extension data.
    /// </summary>
    private static protocol.pUnsubscribeChunksAction Read(protocol.pUnsubscribeChunksAction a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pUnsubscribeChunksAction();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // When the object already holds a list, new items are appended to it, so merging
                // into an existing instance extends the list rather than replacing it.
                List<protocol.pChunkPosition> list = a.chunk_positions;
                bool flag2 = list == null;
                if (flag2)
                {
                    list = new List<protocol.pChunkPosition>();
                }
                // FieldNumber is the header just read, here 1. TryReadFieldHeader consumes the
                // next header only if it carries this same number, so a run of consecutive field-1
                // records is read in one pass. A different field ends the do loop and is then seen
                // by the outer loop.
                int fieldNumber = b.FieldNumber;
                do
                {
                    List<protocol.pChunkPosition> list2 = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    // null is passed on purpose, so every element is decoded into a fresh
                    // pChunkPosition rather than merged into a previous one.
                    protocol.pChunkPosition item = LorleTix.Read((protocol.pChunkPosition)null, b);
                    // The nested element's bounds are closed before the next TryReadFieldHeader,
                    // so the next header is read from the outer message.
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    list2.Add(item);
                }
                while (b.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Any field other than 1 is kept as extension data on the object.
                bool flag3 = a == null;
                if (flag3)
                {
                    a = new protocol.pUnsubscribeChunksAction();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
        }
        // An empty message with no supplied instance still yields a new object, never null.
        bool flag4 = a == null;
        if (flag4)
        {
            a = new protocol.pUnsubscribeChunksAction();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }
}
