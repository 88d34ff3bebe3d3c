public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a pLeaveMapFailedEvent as a single varint field 1 holding error_code, followed by
    /// any unknown fields captured when it was read. The enum goes through an explicit table rather
    /// than a plain cast, so only listed values reach the wire. The Read overload below holds the
    /// matching table, and the two tables must stay in step.
    /// </summary>
    private static void Write(protocol.pLeaveMapFailedEvent obj, ProtoBuf.ProtoWriter writer)
    {
        // The check compares exact runtime types, so an instance of any class derived from
        // pLeaveMapFailedEvent is rejected here before anything is written.
        if (obj.GetType() != typeof(protocol.pLeaveMapFailedEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pLeaveMapFailedEvent), obj.GetType());
        // Field 1 is written every time, with no skip for a default value. Because
        // default(ActionError) is 0 and 0 has no case below, an event whose error_code was never
        // set ends in the enum exception instead of being written as an empty message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Each accepted value is written as its own number; for example, (ActionError)42 becomes
        // the varint 42. The accepted set is 1–5, 7–23, 25–49 and 51–85. The values 0, 6, 24 and
        // 50, negatives, and anything above 85 fall through to default.
        switch (obj.error_code)
        {
            case (protocol.ActionError)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case (protocol.ActionError)2:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case (protocol.ActionError)3:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case (protocol.ActionError)4:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case (protocol.ActionError)5:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case (protocol.ActionError)7:
                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            case (protocol.ActionError)8:
                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                break;
            case (protocol.ActionError)9:
                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                break;
            case (protocol.ActionError)10:
                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                break;
            case (protocol.ActionError)11:
                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                break;
            case (protocol.ActionError)12:
                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case (protocol.ActionError)13:
                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            case (protocol.ActionError)14:
                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                break;
            case (protocol.ActionError)15:
                ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                break;
            case (protocol.ActionError)16:
                ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                break;
            case (protocol.ActionError)17:
                ProtoBuf.ProtoWriter.WriteInt32(17, writer);
                break;
            case (protocol.ActionError)18:
                ProtoBuf.ProtoWriter.WriteInt32(18, writer);
                break;
            case (protocol.ActionError)19:
                ProtoBuf.ProtoWriter.WriteInt32(19, writer);
                break;
            case (protocol.ActionError)20:
                ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                break;
            case (protocol.ActionError)21:
                ProtoBuf.ProtoWriter.WriteInt32(21, writer);
                break;
            case (protocol.ActionError)22:
                ProtoBuf.ProtoWriter.WriteInt32(22, writer);
                break;
            case (protocol.ActionError)23:
                ProtoBuf.ProtoWriter.WriteInt32(23, writer);
                break;
            case (protocol.ActionError)25:
                ProtoBuf.ProtoWriter.WriteInt32(25, writer);
                break;
            case (protocol.ActionError)26:
                ProtoBuf.ProtoWriter.WriteInt32(26, writer);
                break;
            case (protocol.ActionError)27:
                ProtoBuf.ProtoWriter.WriteInt32(27, writer);
                break;
            case (protocol.ActionError)28:
                ProtoBuf.ProtoWriter.WriteInt32(28, writer);
                break;
            case (protocol.ActionError)29:
                ProtoBuf.ProtoWriter.WriteInt32(29, writer);
                break;
            case (protocol.ActionError)30:
                ProtoBuf.ProtoWriter.WriteInt32(30, writer);
                break;
            case (protocol.ActionError)31:
                ProtoBuf.ProtoWriter.WriteInt32(31, writer);
                break;
            case (protocol.ActionError)32:
                ProtoBuf.ProtoWriter.WriteInt32(32, writer);
                break;
            case (protocol.ActionError)33:
                ProtoBuf.ProtoWriter.WriteInt32(33, writer);
                break;
            case (protocol.ActionError)34:
                ProtoBuf.ProtoWriter.WriteInt32(34, writer);
                break;
            case (protocol.ActionError)35:
                ProtoBuf.ProtoWriter.WriteInt32(35, writer);
                break;
            case (protocol.ActionError)36:
                ProtoBuf.ProtoWriter.WriteInt32(36, writer);
                break;
            case (protocol.ActionError)37:
                ProtoBuf.ProtoWriter.WriteInt32(37, writer);
                break;
            case (protocol.ActionError)38:
                ProtoBuf.ProtoWriter.WriteInt32(38, writer);
                break;
            case (protocol.ActionError)39:
                ProtoBuf.ProtoWriter.WriteInt32(39, writer);
                break;
            case (protocol.ActionError)40:
                ProtoBuf.ProtoWriter.WriteInt32(40, writer);
                break;
            case (protocol.ActionError)41:
                ProtoBuf.ProtoWriter.WriteInt32(41, writer);
                break;
            case (protocol.ActionError)42:
                ProtoBuf.ProtoWriter.WriteInt32(42, writer);
                break;
            case (protocol.ActionError)43:
                ProtoBuf.ProtoWriter.WriteInt32(43, writer);
                break;
            case (protocol.ActionError)44:
                ProtoBuf.ProtoWriter.WriteInt32(44, writer);
                break;
            case (protocol.ActionError)45:
                ProtoBuf.ProtoWriter.WriteInt32(45, writer);
                break;
            case (protocol.ActionError)46:
                ProtoBuf.ProtoWriter.WriteInt32(46, writer);
                break;
            case (protocol.ActionError)47:
                ProtoBuf.ProtoWriter.WriteInt32(47, writer);
                break;
            case (protocol.ActionError)48:
                ProtoBuf.ProtoWriter.WriteInt32(48, writer);
                break;
            case (protocol.ActionError)49:
                ProtoBuf.ProtoWriter.WriteInt32(49, writer);
                break;
            case (protocol.ActionError)51:
                ProtoBuf.ProtoWriter.WriteInt32(51, writer);
                break;
            case (protocol.ActionError)52:
                ProtoBuf.ProtoWriter.WriteInt32(52, writer);
                break;
            case (protocol.ActionError)53:
                ProtoBuf.ProtoWriter.WriteInt32(53, writer);
                break;
            case (protocol.ActionError)54:
                ProtoBuf.ProtoWriter.WriteInt32(54, writer);
                break;
            case (protocol.ActionError)55:
                ProtoBuf.ProtoWriter.WriteInt32(55, writer);
                break;
            case (protocol.ActionError)56:
                ProtoBuf.ProtoWriter.WriteInt32(56, writer);
                break;
            case (protocol.ActionError)57:
                ProtoBuf.ProtoWriter.WriteInt32(57, writer);
                break;
            case (protocol.ActionError)58:
                ProtoBuf.ProtoWriter.WriteInt32(58, writer);
                break;
            case (protocol.ActionError)59:
                ProtoBuf.ProtoWriter.WriteInt32(59, writer);
                break;
            case (protocol.ActionError)60:
                ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                break;
            case (protocol.ActionError)61:
                ProtoBuf.ProtoWriter.WriteInt32(61, writer);
                break;
            case (protocol.ActionError)62:
                ProtoBuf.ProtoWriter.WriteInt32(62, writer);
                break;
            case (protocol.ActionError)63:
                ProtoBuf.ProtoWriter.WriteInt32(63, writer);
                break;
            case (protocol.ActionError)64:
                ProtoBuf.ProtoWriter.WriteInt32(64, writer);
                break;
            case (protocol.ActionError)65:
                ProtoBuf.ProtoWriter.WriteInt32(65, writer);
                break;
            case (protocol.ActionError)66:
                ProtoBuf.ProtoWriter.WriteInt32(66, writer);
                break;
            case (protocol.ActionError)67:
                ProtoBuf.ProtoWriter.WriteInt32(67, writer);
                break;
            case (protocol.ActionError)68:
                ProtoBuf.ProtoWriter.WriteInt32(68, writer);
                break;
            case (protocol.ActionError)69:
                ProtoBuf.ProtoWriter.WriteInt32(69, writer);
                break;
            case (protocol.ActionError)70:
                ProtoBuf.ProtoWriter.WriteInt32(70, writer);
                break;
            case (protocol.ActionError)71:
                ProtoBuf.ProtoWriter.WriteInt32(71, writer);
                break;
            case (protocol.ActionError)72:
                ProtoBuf.ProtoWriter.WriteInt32(72, writer);
                break;
            case (protocol.ActionError)73:
                ProtoBuf.ProtoWriter.WriteInt32(73, writer);
                break;
            case (protocol.ActionError)74:
                ProtoBuf.ProtoWriter.WriteInt32(74, writer);
                break;
            case (protocol.ActionError)75:
                ProtoBuf.ProtoWriter.WriteInt32(75, writer);
                break;
            case (protocol.ActionError)76:
                ProtoBuf.ProtoWriter.WriteInt32(76, writer);
                break;
            case (protocol.ActionError)77:
                ProtoBuf.ProtoWriter.WriteInt32(77, writer);
                break;
            case (protocol.ActionError)78:
                ProtoBuf.ProtoWriter.WriteInt32(78, writer);
                break;
            case (protocol.ActionError)79:
                ProtoBuf.ProtoWriter.WriteInt32(79, writer);
                break;
            case (protocol.ActionError)80:
                ProtoBuf.ProtoWriter.WriteInt32(80, writer);
                break;
            case (protocol.ActionError)81:
                ProtoBuf.ProtoWriter.WriteInt32(81, writer);
                break;
            case (protocol.ActionError)82:
                ProtoBuf.ProtoWriter.WriteInt32(82, writer);
                break;
            case (protocol.ActionError)83:
                ProtoBuf.ProtoWriter.WriteInt32(83, writer);
                break;
            case (protocol.ActionError)84:
                ProtoBuf.ProtoWriter.WriteInt32(84, writer);
                break;
            case (protocol.ActionError)85:
                ProtoBuf.ProtoWriter.WriteInt32(85, writer);
                break;
            default:
                // The writer and the offending value are handed to ThrowEnumException. For
                // example, (ActionError)24 lands here because the table has no case for it. The
                // field 1 header has already gone into the writer by the time this branch is
                // reached.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.error_code);
                break;
        }
        // Unknown fields kept by Read's default branch are written back after field 1, so a
        // message that is read and re-written keeps fields this code does not decode.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }
    
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of this message or
    /// sub-item. When obj is passed in, fields are merged into it; when obj is null, an instance is
    /// created only when first needed. Callers must keep the returned reference, because it may be
    /// a new object that replaces the null they passed.
    /// </summary>
    private static protocol.pLeaveMapFailedEvent Read(protocol.pLeaveMapFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        // Holds the decoded error code. Every accepted branch assigns it before it is stored, so
        // its starting value of 0 is never stored from a field.
        protocol.ActionError errorCode = default(protocol.ActionError);
        int fieldNumber;
        // The loop ends on field number 0. Repeated occurrences of field 1 are each decoded in
        // turn, and the last one wins because each one overwrites obj.error_code.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created only once a field actually arrives. NoteObject
                    // registers it with the reader as soon as it exists, before its contents are
                    // read.
                    if (obj == null)
                    {
                        // The object comes from the parameterless constructor, so any field the
                        // message omits keeps whatever default that constructor sets.
                        protocol.pLeaveMapFailedEvent created = new protocol.pLeaveMapFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 1 is read as a signed 32-bit integer, so a negative value reaches the
                    // table below and falls to its default branch like any other unlisted number.
                    int rawValue = reader.ReadInt32();
                    // This is the inverse of the Write table: 1→USER_NOT_LOGGED_IN,
                    // 85→APPLY_ITEM_TO_BLOCK_FAILED. An entry added to one table must be added to the other
                    // with the same number.
                    switch (rawValue)
                    {
                        case 1:
                            errorCode = (protocol.ActionError)1;
                            break;
                        case 2:
                            errorCode = (protocol.ActionError)2;
                            break;
                        case 3:
                            errorCode = (protocol.ActionError)3;
                            break;
                        case 4:
                            errorCode = (protocol.ActionError)4;
                            break;
                        case 5:
                            errorCode = (protocol.ActionError)5;
                            break;
                        case 7:
                            errorCode = (protocol.ActionError)7;
                            break;
                        case 8:
                            errorCode = (protocol.ActionError)8;
                            break;
                        case 9:
                            errorCode = (protocol.ActionError)9;
                            break;
                        case 10:
                            errorCode = (protocol.ActionError)10;
                            break;
                        case 11:
                            errorCode = (protocol.ActionError)11;
                            break;
                        case 12:
                            errorCode = (protocol.ActionError)12;
                            break;
                        case 13:
                            errorCode = (protocol.ActionError)13;
                            break;
                        case 14:
                            errorCode = (protocol.ActionError)14;
                            break;
                        case 15:
                            errorCode = (protocol.ActionError)15;
                            break;
                        case 16:
                            errorCode = (protocol.ActionError)16;
                            break;
                        case 17:
                            errorCode = (protocol.ActionError)17;
                            break;
                        case 18:
                            errorCode = (protocol.ActionError)18;
                            break;
                        case 19:
                            errorCode = (protocol.ActionError)19;
                            break;
                        case 20:
                            errorCode = (protocol.ActionError)20;
                            break;
                        case 21:
                            errorCode = (protocol.ActionError)21;
                            break;
                        case 22:
                            errorCode = (protocol.ActionError)22;
                            break;
                        case 23:
                            errorCode = (protocol.ActionError)23;
                            break;
                        case 25:
                            errorCode = (protocol.ActionError)25;
                            break;
                        case 26:
                            errorCode = (protocol.ActionError)26;
                            break;
                        case 27:
                            errorCode = (protocol.ActionError)27;
                            break;
                        case 28:
                            errorCode = (protocol.ActionError)28;
                            break;
                        case 29:
                            errorCode = (protocol.ActionError)29;
                            break;
                        case 30:
                            errorCode = (protocol.ActionError)30;
                            break;
                        case 31:
                            errorCode = (protocol.ActionError)31;
                            break;
                        case 32:
                            errorCode = (protocol.ActionError)32;
                            break;
                        case 33:
                            errorCode = (protocol.ActionError)33;
                            break;
                        case 34:
                            errorCode = (protocol.ActionError)34;
                            break;
                        case 35:
                            errorCode = (protocol.ActionError)35;
                            break;
                        case 36:
                            errorCode = (protocol.ActionError)36;
                            break;
                        case 37:
                            errorCode = (protocol.ActionError)37;
                            break;
                        case 38:
                            errorCode = (protocol.ActionError)38;
                            break;
                        case 39:
                            errorCode = (protocol.ActionError)39;
                            break;
                        case 40:
                            errorCode = (protocol.ActionError)40;
                            break;
                        case 41:
                            errorCode = (protocol.ActionError)41;
                            break;
                        case 42:
                            errorCode = (protocol.ActionError)42;
                            break;
                        case 43:
                            errorCode = (protocol.ActionError)43;
                            break;
                        case 44:
                            errorCode = (protocol.ActionError)44;
                            break;
                        case 45:
                            errorCode = (protocol.ActionError)45;
                            break;
                        case 46:
                            errorCode = (protocol.ActionError)46;
                            break;
                        case 47:
                            errorCode = (protocol.ActionError)47;
                            break;
                        case 48:
                            errorCode = (protocol.ActionError)48;
                            break;
                        case 49:
                            errorCode = (protocol.ActionError)49;
                            break;
                        case 51:
                            errorCode = (protocol.ActionError)51;
                            break;
                        case 52:
                            errorCode = (protocol.ActionError)52;
                            break;
                        case 53:
                            errorCode = (protocol.ActionError)53;
                            break;
                        case 54:
                            errorCode = (protocol.ActionError)54;
                            break;
                        case 55:
                            errorCode = (protocol.ActionError)55;
                            break;
                        case 56:
                            errorCode = (protocol.ActionError)56;
                            break;
                        case 57:
                            errorCode = (protocol.ActionError)57;
                            break;
                        case 58:
                            errorCode = (protocol.ActionError)58;
                            break;
                        case 59:
                            errorCode = (protocol.ActionError)59;
                            break;
                        case 60:
                            errorCode = (protocol.ActionError)60;
                            break;
                        case 61:
                            errorCode = (protocol.ActionError)61;
                            break;
                        case 62:
                            errorCode = (protocol.ActionError)62;
                            break;
                        case 63:
                            errorCode = (protocol.ActionError)63;
                            break;
                        case 64:
                            errorCode = (protocol.ActionError)64;
                            break;
                        case 65:
                            errorCode = (protocol.ActionError)65;
                            break;
                        case 66:
                            errorCode = (protocol.ActionError)66;
                            break;
                        case 67:
                            errorCode = (protocol.ActionError)67;
                            break;
                        case 68:
                            errorCode = (protocol.ActionError)68;
                            break;
                        case 69:
                            errorCode = (protocol.ActionError)69;
                            break;
                        case 70:
                            errorCode = (protocol.ActionError)70;
                            break;
                        case 71:
                            errorCode = (protocol.ActionError)71;
                            break;
                        case 72:
                            errorCode = (protocol.ActionError)72;
                            break;
                        case 73:
                            errorCode = (protocol.ActionError)73;
                            break;
                        case 74:
                            errorCode = (protocol.ActionError)74;
                            break;
                        case 75:
                            errorCode = (protocol.ActionError)75;
                            break;
                        case 76:
                            errorCode = (protocol.ActionError)76;
                            break;
                        case 77:
                            errorCode = (protocol.ActionError)77;
                            break;
                        case 78:
                            errorCode = (protocol.ActionError)78;
                            break;
                        case 79:
                            errorCode = (protocol.ActionError)79;
                            break;
                        case 80:
                            errorCode = (protocol.ActionError)80;
                            break;
                        case 81:
                            errorCode = (protocol.ActionError)81;
                            break;
                        case 82:
                            errorCode = (protocol.ActionError)82;
                            break;
                        case 83:
                            errorCode = (protocol.ActionError)83;
                            break;
                        case 84:
                            errorCode = (protocol.ActionError)84;
                            break;
                        case 85:
                            errorCode = (protocol.ActionError)85;
                            break;
                        default:
                            // An unlisted value such as 6, 24, 50 or 86 throws here. The store
                            // below is never reached, so obj.error_code keeps its earlier value
                            // and the read does not complete.
                            reader.ThrowEnumException(typeof (protocol.ActionError), rawValue);
                            break;
                    }
                    // The value is stored only after the table accepts it, so this method never
                    // stores a number that the Write table would reject.
                    obj.error_code = errorCode;
                    break;
                default:
                    // Any field number other than 1 is not an error. obj is created if needed, and
                    // the raw field is kept as extension data, which Write appends back after
                    // field 1.
                    if (obj == null)
                    {
                        protocol.pLeaveMapFailedEvent created = new protocol.pLeaveMapFailedEvent();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    break;
            }
        // An empty message, such as a zero-length sub-item, never enters the loop body. This
        // fallback still creates and registers an instance, so the method never returns null.
        if (obj == null)
        {
            protocol.pLeaveMapFailedEvent created = new protocol.pLeaveMapFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        // Returns either the caller's instance with fields merged into it, or the instance created
        // above.
        return obj;
    }
    
    /// <summary>
    /// Serializes a pLoginAction in a fixed order: field 1 holds the credentials type, fields 2 and
    /// 3 hold the guest and Facebook credentials as nested messages when present, and any preserved
    /// unknown fields come last. Both nested fields are written if both are set; nothing here ties
    /// them to the value of type.
    /// </summary>
    private static void Write(protocol.pLoginAction obj, ProtoBuf.ProtoWriter writer)
    {
        // As in the event writer, only the exact type passes, and a subclass throws before any
        // output.
        if (obj.GetType() != typeof(protocol.pLoginAction)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pLoginAction), obj.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Only 1 and 2 are accepted. default(pCredentialsType) is 0, so a pLoginAction whose type
        // was never assigned throws here, after the field 1 header has been written.
        switch (obj.type)
        {
            case (protocol.pCredentialsType)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case (protocol.pCredentialsType)2:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.type);
                break;
        }
        // The property is read once into a local so the null check and the nested write use the
        // same reference.
        protocol.pGuestLoginCredentials guestCredentials = obj.guest_login_credentials;
        // A null reference skips field 2 entirely, so a reader sees no header for it and leaves
        // its own guest_login_credentials as it was.
        if (guestCredentials != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the writer can emit the
            // length prefix that WireType.String needs. The token from StartSubItem must be handed
            // to EndSubItem, and the nested Write must run between the two calls.
            ProtoBuf.SubItemToken guestToken = ProtoBuf.ProtoWriter.StartSubItem(guestCredentials, writer);
            // Overload resolution on the declared type of guestCredentials picks the writer for
            // the nested guest message.
            Write(guestCredentials, writer);
            ProtoBuf.ProtoWriter.EndSubItem(guestToken, writer);
        }
        protocol.pFacebookLoginCredentials facebookCredentials = obj.facebook_login_credentials;
        if (facebookCredentials != null)
        {
            // Field 3 follows the same length-delimited pattern as field 2, with its own token.
            // This writer always puts field 2 before field 3, but the Read below accepts them in
            // either order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken facebookToken = ProtoBuf.ProtoWriter.StartSubItem(facebookCredentials, writer);
            Write(facebookCredentials, writer);
            ProtoBuf.ProtoWriter.EndSubItem(facebookToken, writer);
        }
        // Unknown fields collected by the Read below are written last, after fields 1 to 3.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
    }
    
    /// <summary>
    /// Reads a pLoginAction and merges into obj when one is given. Field 1 goes through the same
    /// accept-or-throw table as Write, and fields 2 and 3 are read as length-delimited nested
    /// messages.
    /// </summary>
    private static protocol.pLoginAction Read(protocol.pLoginAction obj, ProtoBuf.ProtoReader reader)
    {
        // Like errorCode above, this starts at 0 and is overwritten by every accepted branch
        // before it is stored.
        protocol.pCredentialsType credentialsType = default(protocol.pCredentialsType);
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        protocol.pLoginAction created = new protocol.pLoginAction();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int rawValue = reader.ReadInt32();
                    // For example, a raw 2 maps to (pCredentialsType)2 and is stored. A raw 0 or 3
                    // throws, which leaves obj.type unchanged.
                    switch (rawValue)
                    {
                        case 1:
                            credentialsType = (protocol.pCredentialsType)1;
                            break;
                        case 2:
                            credentialsType = (protocol.pCredentialsType)2;
                            break;
                        default:
                            reader.ThrowEnumException(typeof (protocol.pCredentialsType), rawValue);
                            break;
                    }
                    // Every accepted field 1 overwrites obj.type, so when the field appears more
                    // than once the last occurrence wins.
                    obj.type = credentialsType;
                    break;
                case 2:
                    if (obj == null)
                    {
                        protocol.pLoginAction created = new protocol.pLoginAction();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The current guest credentials are passed into the nested Read so that a
                    // second occurrence of field 2 can merge into the same instance instead of
                    // replacing it. This matches the usual protocol buffer rule for repeated
                    // embedded messages.
                    protocol.pGuestLoginCredentials existingGuest = obj.guest_login_credentials;
                    // StartSubItem limits the reader to this field's length-prefixed bytes.
                    // EndSubItem, called with the same token, returns the reader to the enclosing
                    // message, so the two calls must stay paired around the nested Read.
                    ProtoBuf.SubItemToken guestToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    protocol.pGuestLoginCredentials readGuest = Read(existingGuest, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guestToken, reader);
                    // The property is set only when the nested Read returns a reference. A null
                    // result keeps whatever value was there.
                    if (readGuest != null)
                        obj.guest_login_credentials = readGuest;
                    break;
                case 3:
                    if (obj == null)
                    {
                        protocol.pLoginAction created = new protocol.pLoginAction();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Facebook credentials are handled the same way as guest credentials: they
                    // merge into the existing instance and are assigned only on a non-null result.
                    protocol.pFacebookLoginCredentials existingFacebook = obj.facebook_login_credentials;
                    ProtoBuf.SubItemToken facebookToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    protocol.pFacebookLoginCredentials readFacebook = Read(existingFacebook, reader);
                    ProtoBuf.ProtoReader.EndSubItem(facebookToken, reader);
                    if (readFacebook != null)
                        obj.facebook_login_credentials = readFacebook;
                    break;
                default:
                    // Unknown field numbers, such as 4, are kept as extension data instead of
                    // being rejected, and Write emits them again after field 3.
                    if (obj == null)
                    {
                        protocol.pLoginAction created = new protocol.pLoginAction();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                    break;
            }
        // An empty message still decodes to a new, registered pLoginAction whose type is 0.
        // Writing that instance straight back would reach the enum exception in Write.
        if (obj == null)
        {
            protocol.pLoginAction created = new protocol.pLoginAction();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        // Returns the caller's instance when one was supplied, otherwise the instance created in
        // the first branch that needed it or in the fallback above.
        return obj;
    }
}
