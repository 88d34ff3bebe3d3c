public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Shared by Write and Read so both directions accept the same code set; for example, 175
    /// passes, while 174 and 191 fall into gaps and are rejected.
    /// </summary>
    private static bool IsKnownMessageType(int value) {
        return (value >= 2 && value <= 47)
            || (value >= 129 && value <= 173)
            || value == 175
            || (value >= 186 && value <= 190)
            || (value >= 192 && value <= 210);
    }

    private static void Write(protocol.pMessage.Type value, ProtoBuf.ProtoWriter writer) {
        // The field-1 varint header is written before validation, so a rejected value leaves only
        // the header on the writer.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        int code = (int)value;
        if (IsKnownMessageType(code)) {
            ProtoBuf.ProtoWriter.WriteInt32(code, writer);
        } else {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        }
    }

    private static protocol.pMessage.Type Read(protocol.pMessage.Type value, ProtoBuf.ProtoReader reader) {
        protocol.pMessage.Type result = default(protocol.pMessage.Type);
        int code = reader.ReadInt32();
        // A code outside the accepted ranges goes to ThrowEnumException instead of being cast to
        // the enum.
        if (IsKnownMessageType(code)) {
            result = (protocol.pMessage.Type)code;
        } else {
            reader.ThrowEnumException(typeof(protocol.pMessage.Type), code);
        }
        return result;
    }
}
