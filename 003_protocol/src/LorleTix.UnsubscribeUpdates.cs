public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a pUnsubscribeChunksFailedEvent as a single field 1 that carries error_code as a
    /// varint, followed by any retained extension data. The enum's numeric value goes out
    /// unchanged, so an error_code of 12 appears on the wire as tag byte 8 (field 1, varint) and
    /// then the value byte 12.
    /// </summary>
    private static void Write(protocol.pUnsubscribeChunksFailedEvent obj, ProtoBuf.ProtoWriter dest)
    {
        // The type must match exactly. An instance of a class derived from
        // pUnsubscribeChunksFailedEvent is rejected here rather than written with only the base
        // fields, because this writer has no layout for any subtype.
        if (obj.GetType() != typeof(protocol.pUnsubscribeChunksFailedEvent))
        {
            // ThrowUnexpectedSubtype is given both the expected and the actual type, so the
            // exception names the class that was passed in.
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUnsubscribeChunksFailedEvent), obj.GetType());
        }
        // error_code is read once into a local, so the switch and the value written both see the
        // same number.
        protocol.ActionError val = obj.error_code;
        // The field 1 header is written before the value is checked, and it is written whatever
        // the value is. If the value is not in the accepted set, this header is already in dest
        // when the exception is raised, so the destination holds a field header with no value
        // behind it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // The switch accepts only 1 to 5, 7 to 23, 25 to 49 and 51 to 85. Each case writes the
        // same integer it matched, so the switch filters values rather than translating them.
        // Adding a new code means adding a case here and a matching case in Read.
        switch (val)
        {
            // Every value outside that set lands here. That includes 0 (which is what
            // default(ActionError) holds), 6, 24 and 50, any negative number, and anything above
            // 85. The value is reported through ThrowEnumException together with the writer.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                break;
            // All the cases below follow this pattern and write the matched number as a 32-bit
            // varint. Every accepted value is below 128, so the value part of the field is always
            // a single byte.
            case (protocol.ActionError)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case (protocol.ActionError)2:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case (protocol.ActionError)3:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case (protocol.ActionError)4:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case (protocol.ActionError)5:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case (protocol.ActionError)7:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case (protocol.ActionError)8:
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case (protocol.ActionError)9:
                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            case (protocol.ActionError)10:
                ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                break;
            case (protocol.ActionError)11:
                ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                break;
            case (protocol.ActionError)12:
                ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                break;
            case (protocol.ActionError)13:
                ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                break;
            case (protocol.ActionError)14:
                ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                break;
            case (protocol.ActionError)15:
                ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                break;
            case (protocol.ActionError)16:
                ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                break;
            case (protocol.ActionError)17:
                ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                break;
            case (protocol.ActionError)18:
                ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                break;
            case (protocol.ActionError)19:
                ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                break;
            case (protocol.ActionError)20:
                ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                break;
            case (protocol.ActionError)21:
                ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                break;
            case (protocol.ActionError)22:
                ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                break;
            case (protocol.ActionError)23:
                ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                break;
            case (protocol.ActionError)25:
                ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                break;
            case (protocol.ActionError)26:
                ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                break;
            case (protocol.ActionError)27:
                ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                break;
            case (protocol.ActionError)28:
                ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                break;
            case (protocol.ActionError)29:
                ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                break;
            case (protocol.ActionError)30:
                ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                break;
            case (protocol.ActionError)31:
                ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                break;
            case (protocol.ActionError)32:
                ProtoBuf.ProtoWriter.WriteInt32(32, dest);
                break;
            case (protocol.ActionError)33:
                ProtoBuf.ProtoWriter.WriteInt32(33, dest);
                break;
            case (protocol.ActionError)34:
                ProtoBuf.ProtoWriter.WriteInt32(34, dest);
                break;
            case (protocol.ActionError)35:
                ProtoBuf.ProtoWriter.WriteInt32(35, dest);
                break;
            case (protocol.ActionError)36:
                ProtoBuf.ProtoWriter.WriteInt32(36, dest);
                break;
            case (protocol.ActionError)37:
                ProtoBuf.ProtoWriter.WriteInt32(37, dest);
                break;
            case (protocol.ActionError)38:
                ProtoBuf.ProtoWriter.WriteInt32(38, dest);
                break;
            case (protocol.ActionError)39:
                ProtoBuf.ProtoWriter.WriteInt32(39, dest);
                break;
            case (protocol.ActionError)40:
                ProtoBuf.ProtoWriter.WriteInt32(40, dest);
                break;
            case (protocol.ActionError)41:
                ProtoBuf.ProtoWriter.WriteInt32(41, dest);
                break;
            case (protocol.ActionError)42:
                ProtoBuf.ProtoWriter.WriteInt32(42, dest);
                break;
            case (protocol.ActionError)43:
                ProtoBuf.ProtoWriter.WriteInt32(43, dest);
                break;
            case (protocol.ActionError)44:
                ProtoBuf.ProtoWriter.WriteInt32(44, dest);
                break;
            case (protocol.ActionError)45:
                ProtoBuf.ProtoWriter.WriteInt32(45, dest);
                break;
            case (protocol.ActionError)46:
                ProtoBuf.ProtoWriter.WriteInt32(46, dest);
                break;
            case (protocol.ActionError)47:
                ProtoBuf.ProtoWriter.WriteInt32(47, dest);
                break;
            case (protocol.ActionError)48:
                ProtoBuf.ProtoWriter.WriteInt32(48, dest);
                break;
            case (protocol.ActionError)49:
                ProtoBuf.ProtoWriter.WriteInt32(49, dest);
                break;
            case (protocol.ActionError)51:
                ProtoBuf.ProtoWriter.WriteInt32(51, dest);
                break;
            case (protocol.ActionError)52:
                ProtoBuf.ProtoWriter.WriteInt32(52, dest);
                break;
            case (protocol.ActionError)53:
                ProtoBuf.ProtoWriter.WriteInt32(53, dest);
                break;
            case (protocol.ActionError)54:
                ProtoBuf.ProtoWriter.WriteInt32(54, dest);
                break;
            case (protocol.ActionError)55:
                ProtoBuf.ProtoWriter.WriteInt32(55, dest);
                break;
            case (protocol.ActionError)56:
                ProtoBuf.ProtoWriter.WriteInt32(56, dest);
                break;
            case (protocol.ActionError)57:
                ProtoBuf.ProtoWriter.WriteInt32(57, dest);
                break;
            case (protocol.ActionError)58:
                ProtoBuf.ProtoWriter.WriteInt32(58, dest);
                break;
            case (protocol.ActionError)59:
                ProtoBuf.ProtoWriter.WriteInt32(59, dest);
                break;
            case (protocol.ActionError)60:
                ProtoBuf.ProtoWriter.WriteInt32(60, dest);
                break;
            case (protocol.ActionError)61:
                ProtoBuf.ProtoWriter.WriteInt32(61, dest);
                break;
            case (protocol.ActionError)62:
                ProtoBuf.ProtoWriter.WriteInt32(62, dest);
                break;
            case (protocol.ActionError)63:
                ProtoBuf.ProtoWriter.WriteInt32(63, dest);
                break;
            case (protocol.ActionError)64:
                ProtoBuf.ProtoWriter.WriteInt32(64, dest);
                break;
            case (protocol.ActionError)65:
                ProtoBuf.ProtoWriter.WriteInt32(65, dest);
                break;
            case (protocol.ActionError)66:
                ProtoBuf.ProtoWriter.WriteInt32(66, dest);
                break;
            case (protocol.ActionError)67:
                ProtoBuf.ProtoWriter.WriteInt32(67, dest);
                break;
            case (protocol.ActionError)68:
                ProtoBuf.ProtoWriter.WriteInt32(68, dest);
                break;
            case (protocol.ActionError)69:
                ProtoBuf.ProtoWriter.WriteInt32(69, dest);
                break;
            case (protocol.ActionError)70:
                ProtoBuf.ProtoWriter.WriteInt32(70, dest);
                break;
            case (protocol.ActionError)71:
                ProtoBuf.ProtoWriter.WriteInt32(71, dest);
                break;
            case (protocol.ActionError)72:
                ProtoBuf.ProtoWriter.WriteInt32(72, dest);
                break;
            case (protocol.ActionError)73:
                ProtoBuf.ProtoWriter.WriteInt32(73, dest);
                break;
            case (protocol.ActionError)74:
                ProtoBuf.ProtoWriter.WriteInt32(74, dest);
                break;
            case (protocol.ActionError)75:
                ProtoBuf.ProtoWriter.WriteInt32(75, dest);
                break;
            case (protocol.ActionError)76:
                ProtoBuf.ProtoWriter.WriteInt32(76, dest);
                break;
            case (protocol.ActionError)77:
                ProtoBuf.ProtoWriter.WriteInt32(77, dest);
                break;
            case (protocol.ActionError)78:
                ProtoBuf.ProtoWriter.WriteInt32(78, dest);
                break;
            case (protocol.ActionError)79:
                ProtoBuf.ProtoWriter.WriteInt32(79, dest);
                break;
            case (protocol.ActionError)80:
                ProtoBuf.ProtoWriter.WriteInt32(80, dest);
                break;
            case (protocol.ActionError)81:
                ProtoBuf.ProtoWriter.WriteInt32(81, dest);
                break;
            case (protocol.ActionError)82:
                ProtoBuf.ProtoWriter.WriteInt32(82, dest);
                break;
            case (protocol.ActionError)83:
                ProtoBuf.ProtoWriter.WriteInt32(83, dest);
                break;
            case (protocol.ActionError)84:
                ProtoBuf.ProtoWriter.WriteInt32(84, dest);
                break;
            case (protocol.ActionError)85:
                ProtoBuf.ProtoWriter.WriteInt32(85, dest);
                break;
        }
        // Unknown fields that Read stored on obj through source.AppendExtensionData are written
        // back out here, after the known field. A read followed by a write therefore keeps fields
        // this type does not understand.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Deserializes into obj, or into a new instance when obj is null, and returns the instance it
    /// used. Field 1 becomes error_code and every other field number is kept as extension data.
    /// Fields are read until ReadFieldHeader returns zero, which marks the end of the current
    /// message.
    /// </summary>
    private static protocol.pUnsubscribeChunksFailedEvent Read(protocol.pUnsubscribeChunksFailedEvent obj, ProtoBuf.ProtoReader source)
    {
        // val holds the decoded enum value. It starts at default(ActionError) and is overwritten
        // only by a case that matches, before it is stored on obj.
        protocol.ActionError val = default(protocol.ActionError);
        // fieldNumber is kept after the header is read so the switch can route on it. num2 holds
        // the raw integer from the wire before it is checked.
        int fieldNumber;
        int num2;
        // The loop accepts fields in any order and any number of times. If field 1 appears twice,
        // the later value wins: for example 3 and then 40 leaves error_code at 40.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // An unrecognized field number is not an error. The instance is created if needed
                // and the raw field is passed to AppendExtensionData, so that Write can emit it
                // again unchanged.
                default:
                    // obj is created only inside a case, not before the loop. A caller-supplied
                    // instance is therefore filled in place, and incoming fields are merged over
                    // whatever it already held.
                    if (obj == null)
                    {
                        protocol.pUnsubscribeChunksFailedEvent val2 =
                            new protocol.pUnsubscribeChunksFailedEvent();
                        // NoteObject registers the newly built instance with the reader before any
                        // field is assigned to it. Every creation site in this file repeats this
                        // call immediately after construction.
                        ProtoBuf.ProtoReader.NoteObject(val2, source);
                        obj = val2;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        // The same lazy creation is repeated in each case, because any field may
                        // be the first one in the stream.
                        if (obj == null)
                        {
                            protocol.pUnsubscribeChunksFailedEvent val3 =
                                new protocol.pUnsubscribeChunksFailedEvent();
                            ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        // The value is read as a signed 32-bit varint, which matches the
                        // WriteInt32 call in Write.
                        num2 = source.ReadInt32();
                        // This uses the same accepted set as Write. A wire value of 25 becomes
                        // (ActionError)25, while 24, 50 or 0 fall to the default branch.
                        switch (num2)
                        {
                            // A number that is not listed is raised through the reader's
                            // ThrowEnumException, which names ActionError and the offending
                            // number. A message carrying such a code fails the whole read; the
                            // code is not kept as extension data.
                            default:
                                source.ThrowEnumException(typeof(protocol.ActionError), num2);
                                break;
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
                        }

                        // The assignment comes after the switch, so only a value that matched one
                        // of the listed cases reaches the object.
                        obj.error_code = val;
                        // continue goes straight back to the header loop. Nothing after the switch
                        // runs between fields.
                        continue;
                    }
            }
        }

        // For an empty payload the loop body never runs, and obj is still null if the caller
        // passed null. In that case an instance is created and registered here, so the method
        // never returns null. Its error_code keeps whatever the constructor gave it.
        if (obj == null)
        {
            protocol.pUnsubscribeChunksFailedEvent val4 =
                new protocol.pUnsubscribeChunksFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(val4, source);
            obj = val4;
        }
        return obj;
    }

    /// <summary>
    /// Writes the four contact flags as fields 1 to 4, each as a boolean varint. Only flags that
    /// are true are emitted; a false flag produces no bytes at all. An object with all four flags
    /// false therefore writes nothing except its extension data.
    /// </summary>
    private static void Write(protocol.pUpdateBodyContactsAction obj, ProtoBuf.ProtoWriter dest)
    {
        // The same exact-type check as the other writers: a derived instance is rejected before
        // anything is written.
        if (obj.GetType() != typeof(protocol.pUpdateBodyContactsAction))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUpdateBodyContactsAction),
                obj.GetType());
        }
        // Each flag is tested and written on its own, always in field order 1 to 4. For example,
        // in_water true and head_in_water true, with the other two false, produce field 2 and then
        // field 3 only.
        bool in_lava = obj.in_lava;
        if (in_lava)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(in_lava, dest);
        }
        bool in_water = obj.in_water;
        if (in_water)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(in_water, dest);
        }
        bool head_in_water = obj.head_in_water;
        if (head_in_water)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(head_in_water, dest);
        }
        // head_in_block is the last known field. Because its check follows the same pattern, it is
        // also skipped entirely when it is false.
        bool head_in_block = obj.head_in_block;
        if (head_in_block)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(head_in_block, dest);
        }
        // Extension data follows the known fields. Read accepts fields in any order, so this
        // placement does not affect decoding.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 4 into in_lava, in_water, head_in_water and head_in_block; each flag takes
    /// the last boolean seen for its number. Any other field number is kept as extension data.
    /// </summary>
    private static protocol.pUpdateBodyContactsAction Read(protocol.pUpdateBodyContactsAction obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Write leaves out false flags, so a missing field here leaves the flag untouched. A new
        // instance keeps its flag's initial value. When the caller passes an existing obj, a
        // missing field keeps that object's earlier value, so a flag that was true stays true
        // unless the stream carries an explicit false.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (obj == null)
                    {
                        protocol.pUpdateBodyContactsAction val =
                            new protocol.pUpdateBodyContactsAction();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    // Unknown fields are stored on the object, so a newer sender's extra fields
                    // survive a pass through this type.
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        if (obj == null)
                        {
                            protocol.pUpdateBodyContactsAction val2 =
                                new protocol.pUpdateBodyContactsAction();
                            ProtoBuf.ProtoReader.NoteObject(val2, source);
                            obj = val2;
                        }
                        // Each case decodes its flag and assigns it immediately. The four flags
                        // are independent and may arrive in any order.
                        bool flag = source.ReadBoolean();
                        obj.in_lava = flag;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            protocol.pUpdateBodyContactsAction val3 =
                                new protocol.pUpdateBodyContactsAction();
                            ProtoBuf.ProtoReader.NoteObject(val3, source);
                            obj = val3;
                        }
                        bool flag = source.ReadBoolean();
                        obj.in_water = flag;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            protocol.pUpdateBodyContactsAction val4 =
                                new protocol.pUpdateBodyContactsAction();
                            ProtoBuf.ProtoReader.NoteObject(val4, source);
                            obj = val4;
                        }
                        bool flag = source.ReadBoolean();
                        obj.head_in_water = flag;
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            protocol.pUpdateBodyContactsAction val5 =
                                new protocol.pUpdateBodyContactsAction();
                            ProtoBuf.ProtoReader.NoteObject(val5, source);
                            obj = val5;
                        }
                        bool flag = source.ReadBoolean();
                        obj.head_in_block = flag;
                        continue;
                    }
            }
        }

        // This covers an empty message when no instance was supplied: a new, registered instance
        // is returned with none of its flags assigned by this method.
        if (obj == null)
        {
            protocol.pUpdateBodyContactsAction val6 = new protocol.pUpdateBodyContactsAction();
            ProtoBuf.ProtoReader.NoteObject(val6, source);
            obj = val6;
        }
        return obj;
    }

    /// <summary>
    /// Writes the hotbar list as repeated field 1, with one header and one varint per element, in
    /// list order. This is the unpacked form, not a single length-prefixed block.
    /// </summary>
    private static void Write(protocol.pUpdateHotbarAction obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.pUpdateHotbarAction))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUpdateHotbarAction),
                obj.GetType());
        }
        System.Collections.Generic.List<int> hotbar_items_id = obj.hotbar;
        // A null list and an empty list both produce no field 1 at all, so a reader cannot tell
        // the two apart.
        if (hotbar_items_id != null)
        {
            System.Collections.Generic.List<int> item = hotbar_items_id;
            // For example, a hotbar of [3, 0, 7] produces three field 1 entries with the values 3,
            // 0 and 7. Zero is written like any other element, so list positions are preserved. A
            // negative element written as a 32-bit varint takes ten value bytes.
            foreach (int item2 in item)
            {
                // The header is written inside the loop, so every element pays for its own tag
                // byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item2, dest);
            }
        }
        // Extension data is appended after all the hotbar entries.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads repeated field 1 into hotbar. It accepts both the unpacked form that Write produces
    /// and the packed, length-prefixed form. Other field numbers are kept as extension data.
    /// </summary>
    private static protocol.pUpdateHotbarAction Read(protocol.pUpdateHotbarAction obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (obj == null)
                    {
                        protocol.pUpdateHotbarAction val =
                            new protocol.pUpdateHotbarAction();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        if (obj == null)
                        {
                            protocol.pUpdateHotbarAction val2 =
                                new protocol.pUpdateHotbarAction();
                            ProtoBuf.ProtoReader.NoteObject(val2, source);
                            obj = val2;
                        }
                        // Values are appended to the list obj.hotbar already holds, so reading
                        // into an existing object extends that list rather than replacing it. For
                        // example, an existing [1, 2] plus an incoming 5 gives [1, 2, 5].
                        System.Collections.Generic.List<int> list = obj.hotbar;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<int>();
                        }
                        // The wire type of the header just read decides the form. Anything other
                        // than String (length-delimited) is treated as a single varint element.
                        // String means a packed run of varints inside one length prefix.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            // A do-while is used because the outer loop has already consumed the
                            // header for the first element, so one value must be read before
                            // checking for more.
                            do
                            {
                                // TryReadFieldHeader consumes the next header only when it is
                                // field 1 again, so a run of consecutive elements is taken in this
                                // one pass. A different field number is left for the outer loop.
                                // For example, fields 1, 1, 2, 1 give two elements here, then
                                // field 2 in the outer loop, then the last element on a later pass
                                // through this case.
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes. The returned token must be handed to EndSubItem to
                            // restore the outer limit, so the two calls have to stay paired.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block.
                            // For a block of length 3 holding the varints 4, 0 and 9, the loop
                            // runs three times. An empty block of length 0 adds nothing.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            // EndSubItem closes the block and returns the reader to the enclosing
                            // message, so the outer loop resumes at the next field header.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        // Packed and unpacked runs of field 1 may both appear in the same message.
                        // Each run is appended in the order it arrives.
                        continue;
                    }
            }
        }

        // For an empty message with no supplied instance, a new registered instance is returned
        // and its hotbar is not touched by this method.
        if (obj == null)
        {
            protocol.pUpdateHotbarAction val3 = new protocol.pUpdateHotbarAction();
            ProtoBuf.ProtoReader.NoteObject(val3, source);
            obj = val3;
        }
        return obj;
    }

    /// <summary>
    /// Writes tick as field 1 using a plain 64-bit varint, followed by extension data.
    /// </summary>
    private static void Write(protocol.pUpdateTickEvent obj, ProtoBuf.ProtoWriter dest)
    {
        // The same exact-type rule as the other writers applies before any bytes are produced.
        if (obj.GetType() != typeof(protocol.pUpdateTickEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUpdateTickEvent),
                obj.GetType());
        }
        long tick = obj.tick;
        // Unlike the boolean flags, tick is written even when it is zero, so every serialized
        // pUpdateTickEvent carries field 1. A tick of 0 costs two bytes (tag 8, value 0). A
        // negative tick takes ten value bytes, because a plain varint is not zigzag-encoded.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tick, dest);
        // Extension data is written after the known field, the same as in the other writers.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 into tick as a signed 64-bit varint, matching WriteInt64 in Write. A later
    /// occurrence overwrites an earlier one, and unknown fields are kept as extension data.
    /// </summary>
    private static protocol.pUpdateTickEvent Read(protocol.pUpdateTickEvent obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (obj == null)
                    {
                        protocol.pUpdateTickEvent val =
                            new protocol.pUpdateTickEvent();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                // Field 1 is the only known field, so every other number takes the default branch
                // above.
                case 1:
                    {
                        if (obj == null)
                        {
                            protocol.pUpdateTickEvent val2 =
                                new protocol.pUpdateTickEvent();
                            ProtoBuf.ProtoReader.NoteObject(val2, source);
                            obj = val2;
                        }
                        // The value is assigned immediately. If the stream holds 5 and then 9 for
                        // field 1, tick ends at 9.
                        long num = source.ReadInt64();
                        obj.tick = num;
                        continue;
                    }
            }
        }

        // A message with no fields still yields a registered instance, so callers never receive
        // null. In that case tick keeps its initial value, since Read did not assign it.
        if (obj == null)
        {
            protocol.pUpdateTickEvent val3 = new protocol.pUpdateTickEvent();
            ProtoBuf.ProtoReader.NoteObject(val3, source);
            obj = val3;
        }
        return obj;
    }
}
