/*
 * Encodes and decodes three protocol messages in the protobuf wire format, as static Write and
 * Read overloads on a TypeModel subclass that the C# compiler picks by the static type of their
 * first argument. Each Write checks the exact runtime type and emits fields in ascending
 * field-number order. It hands nested messages (chunk position, player position, armor) to the
 * Write overload for their type, inside a length-prefixed sub-item. Each Read loops over field
 * headers until the reader reports none left and creates the target object on first need. Fields
 * it does not recognise are stored as extension data, and the matching Write appends that data
 * after the known fields, so unknown content survives a read-then-write round trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Writes field 1 only when chunk_position is non-null. Fields 2 to 6 are always written, even
    /// when they hold 0 or false. Field 7 is written only when target_slot is not -1, so the value
    /// -1 is carried by the field being absent, and the reader then keeps whatever target_slot the
    /// instance already had.
    /// </summary>
    private static void Write(protocol.pMoveInventoryItemAction instance, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance is rejected with an exception
        // instead of being written with its extra members silently dropped.
        if (instance.GetType() != typeof(protocol.pMoveInventoryItemAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pMoveInventoryItemAction), instance.GetType());
        if (instance.chunk_position != null)
        {
            // WireType.String is the length-delimited wire type, which protobuf uses for embedded
            // messages as well as strings. With field 1 the header byte is (1 << 3) | 2 = 0x0A.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The token from StartSubItem must be passed to the matching EndSubItem after the
            // nested write, because the sub-item's length is settled there. Any Write between the
            // two lands inside the nested message.
            SubItemToken tok = ProtoWriter.StartSubItem(instance.chunk_position, dest);
            // Resolves to the Write overload taking a chunk position, not to this method, because
            // overloads are chosen by the static type of the argument.
            Write(instance.chunk_position, dest);
            ProtoWriter.EndSubItem(tok, dest);
        };
        // Each int field is written as a plain varint, not zig-zag encoded. Example: block_index 5
        // gives header (2 << 3) | 0 = 0x10 followed by the byte 0x05, while any negative value is
        // sign-extended to a 10-byte varint.
        System.Int32 val = instance.block_index;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
        System.Int32 val0 = instance.source_slot;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val0, dest);
        System.Int32 val1 = instance.item_type;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val1, dest);
        System.Int32 val2 = instance.count;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
        // A bool goes out as a one-byte varint, 0 or 1. False is still written here, so field 6 is
        // present on every encoded action.
        System.Boolean val3 = instance.to_player_inventory;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(val3, dest);
        System.Int32 val4 = instance.target_slot;
        // Skipping -1 also avoids the 10-byte varint a negative Int32 would cost. Example:
        // target_slot 3 emits header 0x38 then 0x03, while target_slot -1 emits nothing for field
        // 7.
        if (val4 != -1)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val4, dest);
        };
        // Re-emits any unrecognised fields that Read stored on this instance. They follow every
        // known field, so their original position among the fields is not kept.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Returns the instance passed in, merged with the decoded fields, or a new one if null was
    /// passed. Fields missing from the input leave the instance's current values untouched, which
    /// is why the writer can skip field 7 when it is -1.
    /// </summary>
    private static protocol.pMoveInventoryItemAction Read(protocol.pMoveInventoryItemAction instance, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 or less at the end of the message or of the current sub-item,
        // which ends the loop. Within it, fields may arrive in any order and any number of times.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // Every case, including the default one, creates and registers the instance before
                // touching it. This lazy creation is needed because the caller may pass null and
                // the first field seen can be any of them.
                case 1:
                    // found field 1
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    // The existing chunk position is handed to the nested Read, so a second field
                    // 1, or a non-null chunk position on a passed-in instance, is merged into
                    // rather than replaced, following protobuf's rule for repeated embedded
                    // messages.
                    protocol.pChunkPosition val = instance.chunk_position;
                    // The token limits the nested Read to the sub-item's bytes and must be given
                    // back to EndSubItem. Ending it also moves the reader past any bytes the
                    // nested Read left.
                    SubItemToken oldToken = ProtoReader.StartSubItem(source);
                    val = Read(val, source);
                    ProtoReader.EndSubItem(oldToken, source);
                    // Only a non-null result overwrites the property, so the current chunk
                    // position is never replaced with null.
                    if (val != null)
                        instance.chunk_position = val;
                    break;
                case 2:
                    // found field 2
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    // A repeated scalar field overwrites the earlier value, so the last occurrence
                    // of field 2 in the input wins.
                    System.Int32 val0 = source.ReadInt32();
                    instance.block_index = val0;
                    break;
                case 3:
                    // found field 3
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    System.Int32 val1 = source.ReadInt32();
                    instance.source_slot = val1;
                    break;
                case 4:
                    // found field 4
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    System.Int32 val2 = source.ReadInt32();
                    instance.item_type = val2;
                    break;
                case 5:
                    // found field 5
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    System.Int32 val3 = source.ReadInt32();
                    instance.count = val3;
                    break;
                case 6:
                    // found field 6
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    // ReadBoolean takes the varint as a bool. Because the writer always emits
                    // field 6, an input without it keeps the instance's prior to_player_inventory
                    // value.
                    System.Boolean val4 = source.ReadBoolean();
                    instance.to_player_inventory = val4;
                    break;
                case 7:
                    // found field 7
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    // Reached only when field 7 is present. A writer-produced message omits it for
                    // -1, so a fresh instance keeps the target_slot its constructor gave it.
                    System.Int32 val5 = source.ReadInt32();
                    instance.target_slot = val5;
                    break;
                // Field numbers other than 1 to 7 are kept on the instance as extension data, not
                // discarded. The Write method above appends them again when the object is
                // re-encoded.
                default:
                    // unknown field
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        // A message with no fields at all, such as a zero-length sub-item, still yields a non-null
        // object rather than null.
        if (instance == null)
            ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemAction(), source);
        return instance;
    }
    /// <summary>
    /// Always writes error_code as field 1. The switch works as an allow-list: only the listed
    /// codes, 1 to 85 without 6, 24 and 50, are written, each as its own integer. Any other value,
    /// including 0, the default of the enum, throws instead of producing output.
    /// </summary>
    private static void Write(protocol.pMoveInventoryItemFailedEvent instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(protocol.pMoveInventoryItemFailedEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pMoveInventoryItemFailedEvent), instance.GetType());
        // The field header is written before the value is checked, so when an invalid code throws,
        // the writer has already received a header with no value after it.
        protocol.ActionError e = instance.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Each case writes exactly the number it matched, so the wire value equals the enum's
        // integer value. Example: (ActionError)12 gives header 0x08 then 0x0C.
        switch (e)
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
                // Reached for any value not listed. Example: (ActionError)6, (ActionError)24,
                // (ActionError)50, 0 or 86 throw here instead of being encoded.
                ProtoWriter.ThrowEnumException(dest, e);
                break;
        }
        // Unrecognised fields kept by the matching Read are written after error_code.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes field 1 into error_code using the same allow-list as the writer, so a value the
    /// writer refuses is refused on input too. If field 1 is missing, error_code keeps the value
    /// already on the instance, which is the enum default on a freshly constructed object unless
    /// its constructor sets another.
    /// </summary>
    private static protocol.pMoveInventoryItemFailedEvent Read(protocol.pMoveInventoryItemFailedEvent instance, ProtoReader source)
    {
        // Declared outside the loop and assigned only inside a matching case, so for a repeated
        // field 1 the last valid occurrence ends up in error_code.
        protocol.ActionError val = default(protocol.ActionError);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // found field 1
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemFailedEvent(), source);
                    // The varint is read as a plain Int32 first so that it can be checked before
                    // it becomes an ActionError.
                    int enumValue = source.ReadInt32();
                    // Mirrors the writer's list exactly. Example: a wire value of 17 sets val to
                    // (ActionError)17, while 6, 24, 50, 0 or anything above 85 goes to the default
                    // branch.
                    switch (enumValue)
                    {
                        case 1:
                            val = (protocol.ActionError)1;
                            break;
                        case 2:
                            val = (protocol.ActionError)2;
                            break;
                        case 3:
                            val = (protocol.ActionError)3;
                            break;
                        case 4:
                            val = (protocol.ActionError)4;
                            break;
                        case 5:
                            val = (protocol.ActionError)5;
                            break;
                        case 7:
                            val = (protocol.ActionError)7;
                            break;
                        case 8:
                            val = (protocol.ActionError)8;
                            break;
                        case 9:
                            val = (protocol.ActionError)9;
                            break;
                        case 10:
                            val = (protocol.ActionError)10;
                            break;
                        case 11:
                            val = (protocol.ActionError)11;
                            break;
                        case 12:
                            val = (protocol.ActionError)12;
                            break;
                        case 13:
                            val = (protocol.ActionError)13;
                            break;
                        case 14:
                            val = (protocol.ActionError)14;
                            break;
                        case 15:
                            val = (protocol.ActionError)15;
                            break;
                        case 16:
                            val = (protocol.ActionError)16;
                            break;
                        case 17:
                            val = (protocol.ActionError)17;
                            break;
                        case 18:
                            val = (protocol.ActionError)18;
                            break;
                        case 19:
                            val = (protocol.ActionError)19;
                            break;
                        case 20:
                            val = (protocol.ActionError)20;
                            break;
                        case 21:
                            val = (protocol.ActionError)21;
                            break;
                        case 22:
                            val = (protocol.ActionError)22;
                            break;
                        case 23:
                            val = (protocol.ActionError)23;
                            break;
                        case 25:
                            val = (protocol.ActionError)25;
                            break;
                        case 26:
                            val = (protocol.ActionError)26;
                            break;
                        case 27:
                            val = (protocol.ActionError)27;
                            break;
                        case 28:
                            val = (protocol.ActionError)28;
                            break;
                        case 29:
                            val = (protocol.ActionError)29;
                            break;
                        case 30:
                            val = (protocol.ActionError)30;
                            break;
                        case 31:
                            val = (protocol.ActionError)31;
                            break;
                        case 32:
                            val = (protocol.ActionError)32;
                            break;
                        case 33:
                            val = (protocol.ActionError)33;
                            break;
                        case 34:
                            val = (protocol.ActionError)34;
                            break;
                        case 35:
                            val = (protocol.ActionError)35;
                            break;
                        case 36:
                            val = (protocol.ActionError)36;
                            break;
                        case 37:
                            val = (protocol.ActionError)37;
                            break;
                        case 38:
                            val = (protocol.ActionError)38;
                            break;
                        case 39:
                            val = (protocol.ActionError)39;
                            break;
                        case 40:
                            val = (protocol.ActionError)40;
                            break;
                        case 41:
                            val = (protocol.ActionError)41;
                            break;
                        case 42:
                            val = (protocol.ActionError)42;
                            break;
                        case 43:
                            val = (protocol.ActionError)43;
                            break;
                        case 44:
                            val = (protocol.ActionError)44;
                            break;
                        case 45:
                            val = (protocol.ActionError)45;
                            break;
                        case 46:
                            val = (protocol.ActionError)46;
                            break;
                        case 47:
                            val = (protocol.ActionError)47;
                            break;
                        case 48:
                            val = (protocol.ActionError)48;
                            break;
                        case 49:
                            val = (protocol.ActionError)49;
                            break;
                        case 51:
                            val = (protocol.ActionError)51;
                            break;
                        case 52:
                            val = (protocol.ActionError)52;
                            break;
                        case 53:
                            val = (protocol.ActionError)53;
                            break;
                        case 54:
                            val = (protocol.ActionError)54;
                            break;
                        case 55:
                            val = (protocol.ActionError)55;
                            break;
                        case 56:
                            val = (protocol.ActionError)56;
                            break;
                        case 57:
                            val = (protocol.ActionError)57;
                            break;
                        case 58:
                            val = (protocol.ActionError)58;
                            break;
                        case 59:
                            val = (protocol.ActionError)59;
                            break;
                        case 60:
                            val = (protocol.ActionError)60;
                            break;
                        case 61:
                            val = (protocol.ActionError)61;
                            break;
                        case 62:
                            val = (protocol.ActionError)62;
                            break;
                        case 63:
                            val = (protocol.ActionError)63;
                            break;
                        case 64:
                            val = (protocol.ActionError)64;
                            break;
                        case 65:
                            val = (protocol.ActionError)65;
                            break;
                        case 66:
                            val = (protocol.ActionError)66;
                            break;
                        case 67:
                            val = (protocol.ActionError)67;
                            break;
                        case 68:
                            val = (protocol.ActionError)68;
                            break;
                        case 69:
                            val = (protocol.ActionError)69;
                            break;
                        case 70:
                            val = (protocol.ActionError)70;
                            break;
                        case 71:
                            val = (protocol.ActionError)71;
                            break;
                        case 72:
                            val = (protocol.ActionError)72;
                            break;
                        case 73:
                            val = (protocol.ActionError)73;
                            break;
                        case 74:
                            val = (protocol.ActionError)74;
                            break;
                        case 75:
                            val = (protocol.ActionError)75;
                            break;
                        case 76:
                            val = (protocol.ActionError)76;
                            break;
                        case 77:
                            val = (protocol.ActionError)77;
                            break;
                        case 78:
                            val = (protocol.ActionError)78;
                            break;
                        case 79:
                            val = (protocol.ActionError)79;
                            break;
                        case 80:
                            val = (protocol.ActionError)80;
                            break;
                        case 81:
                            val = (protocol.ActionError)81;
                            break;
                        case 82:
                            val = (protocol.ActionError)82;
                            break;
                        case 83:
                            val = (protocol.ActionError)83;
                            break;
                        case 84:
                            val = (protocol.ActionError)84;
                            break;
                        case 85:
                            val = (protocol.ActionError)85;
                            break;
                        default:
                            // Throws, so control never reaches the assignment below. The instance
                            // keeps its previous error_code, but the exception leaves the read
                            // unfinished.
                            source.ThrowEnumException(typeof(protocol.ActionError), enumValue);
                            break;
                    }
                    // Runs only after a value on the list has been matched, so error_code never
                    // receives an unlisted number from this reader.
                    instance.error_code = val;
                    break;
                default:
                    // unknown field
                    if (instance == null)
                        ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemFailedEvent(), source);
                    // Any field other than 1 is kept as extension data on the instance, for the
                    // Write method above to re-emit.
                    source.AppendExtensionData(instance);
                    break;
            }
        // Returns a new object with default fields when the message holds no fields at all.
        if (instance == null)
            ProtoReader.NoteObject(instance = new protocol.pMoveInventoryItemFailedEvent(), source);
        return instance;
    }
    /// <summary>
    /// Writes player_id, player_hand_item and player_skin every time. player_position,
    /// player_nickname and armor are written only when non-null. is_alive is written only when it
    /// is false, so a decoder has to treat a missing field 7 as true to get the value back.
    /// </summary>
    private static void Write(protocol.pNeighbourAddedEvent instance, ProtoWriter dest)
    {
        // Like the other writers, rejects derived instances by exact type comparison.
        if (instance.GetType() != typeof(protocol.pNeighbourAddedEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pNeighbourAddedEvent), instance.GetType());
        // Int64 as an unsigned-style varint. Example: player_id 300 gives header 0x08, then 0xAC
        // 0x02, since the low seven bits 0x2C get the continuation bit and the remaining 2
        // follows.
        System.Int64 val = instance.player_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(val, dest);
        // The position goes out as a length-delimited embedded message under header 0x12, written
        // by the overload for its type between a paired StartSubItem and EndSubItem.
        if (instance.player_position != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken tok = ProtoWriter.StartSubItem(instance.player_position, dest);
            Write(instance.player_position, dest);
            ProtoWriter.EndSubItem(tok, dest);
        };
        // A null nickname is left out entirely. An empty string is still written, as header 0x1A
        // followed by a zero length, so a reader can tell empty from absent.
        System.String val0 = instance.player_nickname;
        if (val0 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(val0, dest);
        };
        System.Int32 val1 = instance.player_hand_item;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val1, dest);
        System.Int32 val2 = instance.player_skin;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
        // The token name differs from the earlier tok only because both locals share the method's
        // scope. The pattern is the same: start the sub-item, write it nested, then end it with
        // that token.
        if (instance.armor != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken tok0 = ProtoWriter.StartSubItem(instance.armor, dest);
            Write(instance.armor, dest);
            ProtoWriter.EndSubItem(tok0, dest);
        };
        System.Boolean val3 = instance.is_alive;
        // True counts as the default and is omitted. Only false is encoded, as header 0x38
        // followed by 0x00, so a living neighbour costs no bytes for this field.
        if (val3 != true)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val3, dest);
        };
        // Unrecognised fields stored on the instance are appended after field 7.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
