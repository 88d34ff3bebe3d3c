public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds a pGuestLoginCredentials from the stream. It fills obj when one is passed in, or
    /// creates one when the first field header arrives; a field that appears twice overwrites the
    /// earlier value, since each case simply assigns.
    /// </summary>
    private static protocol.pGuestLoginCredentials Read(protocol.pGuestLoginCredentials obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        // A header of zero or less ends this object's data, which stops the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The new object is registered with the reader right after creation, before any field
            // value is stored into it.
            if (obj == null) { obj = new protocol.pGuestLoginCredentials(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            switch (field) {
            case 1:
                obj.id = reader.ReadInt64();
                break;
            case 2:
                string authKey = reader.ReadString();
                // Only a non-null string replaces auth_key; otherwise auth_key keeps its current
                // value.
                if (authKey != null) obj.auth_key = authKey;
                break;
            case 3:
                string deviceId = reader.ReadString();
                if (deviceId != null) obj.device_id = deviceId;
                break;
            default:
                // Unrecognized field numbers are stored on the object instead of being dropped,
                // and the Write methods in this class emit them again through AppendExtensionData.
                reader.AppendExtensionData(obj);
                break;
            }
        }
        // With no fields at all, obj can still be null here, so an empty message still yields a
        // fresh instance rather than null.
        if (obj == null) { obj = new protocol.pGuestLoginCredentials(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    private static void Write(protocol.pGuestRegisterCredentials obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted; a subclass instance throws before any byte is written.
        if (obj.GetType() != typeof(protocol.pGuestRegisterCredentials)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pGuestRegisterCredentials), obj.GetType()); }
        string deviceId = obj.device_id;
        // An empty device_id is still written as field 1, unlike nickname below.
        if (deviceId != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(deviceId, writer);
        }
        string nickname = obj.nickname;
        // Both null and "" are skipped, so a nickname of "" produces no field 2 and a reader never
        // assigns nickname.
        if (nickname != null && nickname != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(nickname, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static protocol.pGuestRegisterCredentials Read(protocol.pGuestRegisterCredentials obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) { obj = new protocol.pGuestRegisterCredentials(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            switch (field) {
            case 1:
                string deviceId = reader.ReadString();
                if (deviceId != null) obj.device_id = deviceId;
                break;
            case 2:
                string nickname = reader.ReadString();
                if (nickname != null) obj.nickname = nickname;
                break;
            default:
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) { obj = new protocol.pGuestRegisterCredentials(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// Writes gesture as field 1 on every call, then item as field 2 only when item is non-zero.
    /// </summary>
    private static void Write(protocol.pHandAction obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.pHandAction)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pHandAction), obj.GetType()); }
        protocol.HandGesture gesture = obj.gesture;
        // The header is written before the range check, so an out-of-range gesture throws after
        // the header is already in the stream.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        int gestureValue = (int)gesture;
        // Accepted gesture values are 0 through 3; for example, 4 or -1 goes to
        // ThrowEnumException.
        if (gestureValue >= 0 && gestureValue <= 3) {
            global::ProtoBuf.ProtoWriter.WriteInt32(gestureValue, writer);
        } else {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, gesture);
        }
        int item = obj.item;
        // Zero is not written, so a reader sees no field 2 and item keeps whatever value its
        // object started with.
        if (item != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static protocol.pHandAction Read(protocol.pHandAction obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) { obj = new protocol.pHandAction(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            switch (field) {
            case 1:
                int gestureValue = reader.ReadInt32();
                // Uses the same 0 to 3 range as Write, so every gesture Write accepts reads back,
                // and other numbers throw instead of being cast.
                if (gestureValue >= 0 && gestureValue <= 3) {
                    obj.gesture = (protocol.HandGesture)gestureValue;
                } else {
                    reader.ThrowEnumException(typeof(protocol.HandGesture), gestureValue);
                }
                break;
            case 2:
                // Any int is taken as is, including a 0 that was sent explicitly.
                obj.item = reader.ReadInt32();
                break;
            default:
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) { obj = new protocol.pHandAction(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    private static void Write(protocol.pHandActionFailedEvent obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.pHandActionFailedEvent)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pHandActionFailedEvent), obj.GetType()); }
        protocol.ActionError errorCode = obj.error_code;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        int errorValue = (int)errorCode;
        // Valid codes are 1 to 85 except 6, 24 and 50, which leaves 82 values. For example, 7 is
        // written, while 6, 0 or 86 throw.
        if (errorValue >= 1 && errorValue <= 85 && errorValue != 6 && errorValue != 24 && errorValue != 50) {
            global::ProtoBuf.ProtoWriter.WriteInt32(errorValue, writer);
        } else {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, errorCode);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static protocol.pHandActionFailedEvent Read(protocol.pHandActionFailedEvent obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) { obj = new protocol.pHandActionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            switch (field) {
            case 1:
                int errorValue = reader.ReadInt32();
                // Mirrors the Write check, so Read rejects exactly the numbers that Write refuses
                // to send.
                if (errorValue >= 1 && errorValue <= 85 && errorValue != 6 && errorValue != 24 && errorValue != 50) {
                    obj.error_code = (protocol.ActionError)errorValue;
                } else {
                    reader.ThrowEnumException(typeof(protocol.ActionError), errorValue);
                }
                break;
            default:
                reader.AppendExtensionData(obj);
                break;
            }
        }
        // Same fallback as the other Read methods: a message with no fields still produces an
        // instance.
        if (obj == null) { obj = new protocol.pHandActionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
