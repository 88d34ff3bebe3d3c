/*
 * Hand-written protobuf-net serializers, split into partial methods, for the chunk cleanup
 * messages: the request holding a list of chunk positions, the success and failure replies, a
 * chunk position with x and z, and a chunk's extra data holding block and map entity lists. Each
 * message type gets a private static Write and Read overload, picked by parameter type, that
 * writes or reads fields by number through ProtoWriter and ProtoReader. Nested messages are framed
 * with StartSubItem/EndSubItem, and the outer serializer calls the inner one between those calls.
 * Fields with unknown numbers go into the instance's extension data on read and are written back
 * after the known fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
using System;
using System.Collections.Generic;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Fills the given instance, or creates one if it is null, from the reader until the current
    /// message or sub-item ends. Field 1 holds block entities and field 2 holds map entities, each
    /// as a repeated embedded message. Any other field number is stored as extension data. The
    /// instance is created on the first field seen, or at the end if there were no fields, so an
    /// empty payload still returns a new, empty object instead of null.
    /// </summary>
    private static global::protocol.pChunkExtraData Read(global::protocol.pChunkExtraData instance, global::ProtoBuf.ProtoReader source)
    {
        // ReadFieldHeader returns 0 when the current message or sub-item has no bytes left, and
        // that ends the loop.
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // Repeated block entities: each element is a separate length-delimited occurrence
                // of field 1, so the inner do/while reads a whole run of them before it returns to
                // the outer switch.
                case 1:
                    {
                        // The instance is created on demand here and in every other branch, so a
                        // caller-supplied instance is filled in place and is never replaced.
                        if (instance == null)
                        {
                            instance = new global::protocol.pChunkExtraData();
                            // Registers the new object with the reader straight after it is built,
                            // before any nested reads, so the reader's object tracking sees it in
                            // the same order as the fields arrive.
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Decoded entities are appended to the list held in the field, which keeps
                        // the elements a caller-supplied instance already had.
                        List<global::protocol.pBlockEntity> list = instance.block_entity;
                        if (list == null)
                            list = new List<global::protocol.pBlockEntity>();
                        // The field number just read (1 here) is kept, so the loop below goes on
                        // only while the next header is for that same field.
                        int num = source.FieldNumber;
                        // The body runs at least once, for the header already read.
                        // TryReadFieldHeader then uses up the next header only if it matches num.
                        // Example: fields 1,1,2 read two entities here, and the loop stops with
                        // the field-2 header still unread for the outer loop.
                        do
                        {
                            List<global::protocol.pBlockEntity> obj = list;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read stops at the end of this one entity.
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read build a fresh pBlockEntity for
                            // each element, so elements never share an object.
                            global::protocol.pBlockEntity instance1 = LorleTix.Read((global::protocol.pBlockEntity)null, source);
                            // EndSubItem must pair with the token from StartSubItem. It checks
                            // that the nested read used up exactly the declared length, then
                            // restores the outer limit.
                            ProtoReader.EndSubItem(token, source);
                            obj.Add(instance1);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    }
                // Same pattern as field 1, but for map entities: a run of length-delimited field-2
                // elements, each decoded by the pMapEntity Read overload.
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new global::protocol.pChunkExtraData();
                            ProtoReader.NoteObject(instance, source);
                        }
                        List<global::protocol.pMapEntity> list = instance.map_entity;
                        if (list == null)
                            list = new List<global::protocol.pMapEntity>();
                        int num = source.FieldNumber;
                        do
                        {
                            List<global::protocol.pMapEntity> obj = list;
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            global::protocol.pMapEntity instance1 = LorleTix.Read((global::protocol.pMapEntity)null, source);
                            ProtoReader.EndSubItem(token, source);
                            obj.Add(instance1);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    }
                // An unknown field number is not skipped. AppendExtensionData copies its raw bytes
                // into the instance's extension storage, so a later Write can send them out again.
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkExtraData();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        // Reached only on empty input, or when every field arrived into a caller-supplied
        // instance. The null check covers the empty case.
        if (instance == null)
        {
            instance = new global::protocol.pChunkExtraData();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes both coordinates every time, even when they are 0, then any stored extension fields.
    /// The caller frames this as a sub-item, so no length or outer header is written here.
    /// </summary>
    private static void Write(global::protocol.pChunkPosition instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance is rejected through
        // ThrowUnexpectedSubtype, because its extra members would not be written.
        if (instance.GetType() != typeof(global::protocol.pChunkPosition))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pChunkPosition), instance.GetType());
        int x = instance.x;
        // SignedVariant writes wire type 0 with ZigZag encoding, so small negative coordinates
        // stay short. Example: x = -3 becomes varint 5 after header byte 8 ((1<<3)|0). A plain
        // varint would take ten bytes for -3.
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(x, dest);
        int z = instance.z;
        // Field 2 header byte is 16 ((2<<3)|0). Example: z = 2 is written ZigZag-encoded as 4.
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(z, dest);
        // Extension data goes last, after the known fields 1 and 2, so round-tripped unknown
        // fields follow the known ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the x and z coordinates into the given or a new pChunkPosition. If a field repeats,
    /// the last value wins, because each read overwrites the member. A missing field leaves that
    /// coordinate as it was, which for a new object is its constructed value.
    /// </summary>
    private static global::protocol.pChunkPosition Read(global::protocol.pChunkPosition instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkPosition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The hint tells the reader that this varint is ZigZag-encoded, so ReadInt32
                    // gives back the signed value. Without it, varint 5 would be read as 5 and not
                    // as -3, which breaks the match with Write.
                    source.Hint(WireType.SignedVariant);
                    int num1 = source.ReadInt32();
                    instance.x = num1;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkPosition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Same ZigZag hint for z. Example: varint 4 decodes to 2 and varint 1 decodes
                    // to -1.
                    source.Hint(WireType.SignedVariant);
                    int num2 = source.ReadInt32();
                    instance.z = num2;
                    continue;
                // Unknown fields are kept as extension data, so a message with extra fields
                // survives a read-write round trip.
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkPosition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Empty input (a zero-length sub-item) gives a new position with whatever x and z the
        // constructor sets.
        if (instance == null)
        {
            instance = new global::protocol.pChunkPosition();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes each chunk position as its own field-1 embedded message, which is the repeated
    /// non-packed layout, then any extension data. A null list writes no field 1 at all, so it
    /// reads back the same as an empty list.
    /// </summary>
    private static void Write(global::protocol.pCleanupRentedChunksAction instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::protocol.pCleanupRentedChunksAction))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pCleanupRentedChunksAction), instance.GetType());
        List<global::protocol.pChunkPosition> list = instance.chunk_positions;
        // The null check is the only guard. An empty list loops zero times and also writes
        // nothing.
        if (list != null)
            foreach (global::protocol.pChunkPosition instance1 in list)
            {
                // WireType.String marks a length-delimited field. The header byte is 10
                // ((1<<3)|2), written once before each element.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem reserves space for the length prefix. EndSubItem fills it in once
                // the nested Write has written the x and z fields. Example: x = 1, z = 2 gives
                // body bytes 8 2 16 4, so the prefix is 4.
                SubItemToken token = ProtoWriter.StartSubItem(instance1, dest);
                // The nested Write checks the exact type of each element in turn, so one
                // subclassed position rejects the whole message.
                LorleTix.Write(instance1, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the repeated chunk-position field into the given or a new pCleanupRentedChunksAction.
    /// Other field numbers go to extension data. The repeated field is handled with the same
    /// run-reading pattern as the entity lists above, so several occurrences of field 1,
    /// consecutive or split by other fields, are all handled as they come.
    /// </summary>
    private static global::protocol.pCleanupRentedChunksAction Read(global::protocol.pCleanupRentedChunksAction instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new global::protocol.pCleanupRentedChunksAction();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Positions are appended to the list held in the field, so an instance
                        // with existing positions keeps them and gets the new ones after them.
                        List<global::protocol.pChunkPosition> list = instance.chunk_positions;
                        if (list == null)
                            list = new List<global::protocol.pChunkPosition>();
                        // Keeps field number 1, so TryReadFieldHeader only takes in more positions
                        // and leaves any other header to the outer switch.
                        int num = source.FieldNumber;
                        do
                        {
                            List<global::protocol.pChunkPosition> obj = list;
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element is read into a new pChunkPosition within its sub-item
                            // bounds, so an empty sub-item gives a position with default
                            // coordinates instead of an error.
                            global::protocol.pChunkPosition instance1 = LorleTix.Read((global::protocol.pChunkPosition)null, source);
                            ProtoReader.EndSubItem(token, source);
                            obj.Add(instance1);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    }
                // Any field other than 1 becomes extension data on the instance, created first if
                // needed.
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pCleanupRentedChunksAction();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        // A zero-length payload returns a new action created with its constructor defaults.
        if (instance == null)
        {
            instance = new global::protocol.pCleanupRentedChunksAction();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the single error_code field as a plain varint, then extension data. The field is
    /// written even when the value might be a default, and only the enum values listed in the
    /// switch can be written. Any other value, including 0, goes to ThrowEnumException and nothing
    /// valid is written for it.
    /// </summary>
    private static void Write(global::protocol.pCleanupRentedChunksFailedEvent instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::protocol.pCleanupRentedChunksFailedEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pCleanupRentedChunksFailedEvent), instance.GetType());
        // The property is read once into a local, so the switch and the exception report see the
        // same value.
        var prop = instance.error_code;
        // The header is written before the value is checked, so if the value is rejected, a header
        // without a value is already in the writer. The header byte is 8 ((1<<3)|0).
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Each case writes the enum's own number as a plain, not ZigZag, varint. The listed values
        // are 1–5, 7–23, 25–49 and 51–85. Example: (ActionError)7 writes the bytes 8 7.
        switch (prop)
        {
            case (ActionError)1:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case (ActionError)2:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case (ActionError)3:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case (ActionError)4:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case (ActionError)5:
                ProtoWriter.WriteInt32(5, dest);
                break;
            // The case list jumps from 5 to 7, so (ActionError)6 is not listed. Values 24 and 50
            // are missing in the same way, and all three reach default.
            case (ActionError)7:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case (ActionError)8:
                ProtoWriter.WriteInt32(8, dest);
                break;
            case (ActionError)9:
                ProtoWriter.WriteInt32(9, dest);
                break;
            case (ActionError)10:
                ProtoWriter.WriteInt32(10, dest);
                break;
            case (ActionError)11:
                ProtoWriter.WriteInt32(11, dest);
                break;
            case (ActionError)12:
                ProtoWriter.WriteInt32(12, dest);
                break;
            case (ActionError)13:
                ProtoWriter.WriteInt32(13, dest);
                break;
            case (ActionError)14:
                ProtoWriter.WriteInt32(14, dest);
                break;
            case (ActionError)15:
                ProtoWriter.WriteInt32(15, dest);
                break;
            case (ActionError)16:
                ProtoWriter.WriteInt32(16, dest);
                break;
            case (ActionError)17:
                ProtoWriter.WriteInt32(17, dest);
                break;
            case (ActionError)18:
                ProtoWriter.WriteInt32(18, dest);
                break;
            case (ActionError)19:
                ProtoWriter.WriteInt32(19, dest);
                break;
            case (ActionError)20:
                ProtoWriter.WriteInt32(20, dest);
                break;
            case (ActionError)21:
                ProtoWriter.WriteInt32(21, dest);
                break;
            case (ActionError)22:
                ProtoWriter.WriteInt32(22, dest);
                break;
            case (ActionError)23:
                ProtoWriter.WriteInt32(23, dest);
                break;
            case (ActionError)25:
                ProtoWriter.WriteInt32(25, dest);
                break;
            case (ActionError)26:
                ProtoWriter.WriteInt32(26, dest);
                break;
            case (ActionError)27:
                ProtoWriter.WriteInt32(27, dest);
                break;
            case (ActionError)28:
                ProtoWriter.WriteInt32(28, dest);
                break;
            case (ActionError)29:
                ProtoWriter.WriteInt32(29, dest);
                break;
            case (ActionError)30:
                ProtoWriter.WriteInt32(30, dest);
                break;
            case (ActionError)31:
                ProtoWriter.WriteInt32(31, dest);
                break;
            case (ActionError)32:
                ProtoWriter.WriteInt32(32, dest);
                break;
            case (ActionError)33:
                ProtoWriter.WriteInt32(33, dest);
                break;
            case (ActionError)34:
                ProtoWriter.WriteInt32(34, dest);
                break;
            case (ActionError)35:
                ProtoWriter.WriteInt32(35, dest);
                break;
            case (ActionError)36:
                ProtoWriter.WriteInt32(36, dest);
                break;
            case (ActionError)37:
                ProtoWriter.WriteInt32(37, dest);
                break;
            case (ActionError)38:
                ProtoWriter.WriteInt32(38, dest);
                break;
            case (ActionError)39:
                ProtoWriter.WriteInt32(39, dest);
                break;
            case (ActionError)40:
                ProtoWriter.WriteInt32(40, dest);
                break;
            case (ActionError)41:
                ProtoWriter.WriteInt32(41, dest);
                break;
            case (ActionError)42:
                ProtoWriter.WriteInt32(42, dest);
                break;
            case (ActionError)43:
                ProtoWriter.WriteInt32(43, dest);
                break;
            case (ActionError)44:
                ProtoWriter.WriteInt32(44, dest);
                break;
            case (ActionError)45:
                ProtoWriter.WriteInt32(45, dest);
                break;
            case (ActionError)46:
                ProtoWriter.WriteInt32(46, dest);
                break;
            case (ActionError)47:
                ProtoWriter.WriteInt32(47, dest);
                break;
            case (ActionError)48:
                ProtoWriter.WriteInt32(48, dest);
                break;
            case (ActionError)49:
                ProtoWriter.WriteInt32(49, dest);
                break;
            case (ActionError)51:
                ProtoWriter.WriteInt32(51, dest);
                break;
            case (ActionError)52:
                ProtoWriter.WriteInt32(52, dest);
                break;
            case (ActionError)53:
                ProtoWriter.WriteInt32(53, dest);
                break;
            case (ActionError)54:
                ProtoWriter.WriteInt32(54, dest);
                break;
            case (ActionError)55:
                ProtoWriter.WriteInt32(55, dest);
                break;
            case (ActionError)56:
                ProtoWriter.WriteInt32(56, dest);
                break;
            case (ActionError)57:
                ProtoWriter.WriteInt32(57, dest);
                break;
            case (ActionError)58:
                ProtoWriter.WriteInt32(58, dest);
                break;
            case (ActionError)59:
                ProtoWriter.WriteInt32(59, dest);
                break;
            case (ActionError)60:
                ProtoWriter.WriteInt32(60, dest);
                break;
            case (ActionError)61:
                ProtoWriter.WriteInt32(61, dest);
                break;
            case (ActionError)62:
                ProtoWriter.WriteInt32(62, dest);
                break;
            case (ActionError)63:
                ProtoWriter.WriteInt32(63, dest);
                break;
            case (ActionError)64:
                ProtoWriter.WriteInt32(64, dest);
                break;
            case (ActionError)65:
                ProtoWriter.WriteInt32(65, dest);
                break;
            case (ActionError)66:
                ProtoWriter.WriteInt32(66, dest);
                break;
            case (ActionError)67:
                ProtoWriter.WriteInt32(67, dest);
                break;
            case (ActionError)68:
                ProtoWriter.WriteInt32(68, dest);
                break;
            case (ActionError)69:
                ProtoWriter.WriteInt32(69, dest);
                break;
            case (ActionError)70:
                ProtoWriter.WriteInt32(70, dest);
                break;
            case (ActionError)71:
                ProtoWriter.WriteInt32(71, dest);
                break;
            case (ActionError)72:
                ProtoWriter.WriteInt32(72, dest);
                break;
            case (ActionError)73:
                ProtoWriter.WriteInt32(73, dest);
                break;
            case (ActionError)74:
                ProtoWriter.WriteInt32(74, dest);
                break;
            case (ActionError)75:
                ProtoWriter.WriteInt32(75, dest);
                break;
            case (ActionError)76:
                ProtoWriter.WriteInt32(76, dest);
                break;
            case (ActionError)77:
                ProtoWriter.WriteInt32(77, dest);
                break;
            case (ActionError)78:
                ProtoWriter.WriteInt32(78, dest);
                break;
            case (ActionError)79:
                ProtoWriter.WriteInt32(79, dest);
                break;
            case (ActionError)80:
                ProtoWriter.WriteInt32(80, dest);
                break;
            case (ActionError)81:
                ProtoWriter.WriteInt32(81, dest);
                break;
            case (ActionError)82:
                ProtoWriter.WriteInt32(82, dest);
                break;
            case (ActionError)83:
                ProtoWriter.WriteInt32(83, dest);
                break;
            case (ActionError)84:
                ProtoWriter.WriteInt32(84, dest);
                break;
            case (ActionError)85:
                ProtoWriter.WriteInt32(85, dest);
                break;
            // Reached for 0, negatives, 6, 24, 50, values above 85, and any other number not
            // listed above.
            default:
                ProtoWriter.ThrowEnumException(dest, prop);
                break;
        }
        // Extension data follows the error code, as in the other writers.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 as a varint and maps it to ActionError through the same value list Write uses,
    /// so the two accept the same set. A number outside the list is rejected and does not pass
    /// through as a raw enum value. Other fields go to extension data. If field 1 appears more than
    /// once, the last occurrence is the one left in error_code.
    /// </summary>
    private static global::protocol.pCleanupRentedChunksFailedEvent Read(global::protocol.pCleanupRentedChunksFailedEvent instance, global::ProtoBuf.ProtoReader source)
    {
        // The local is only a holding place for the switch. Every listed case assigns it, and the
        // default branch rejects the value, so only a listed value reaches error_code.
        ActionError actionError = default(ActionError);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new global::protocol.pCleanupRentedChunksFailedEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Read without a SignedVariant hint, to match the plain varint that Write
                        // produces. Negative numbers therefore reach the default branch.
                        int num = source.ReadInt32();
                        // The mapping is the identity for each listed number. Example: varint 42
                        // gives (ActionError)42, and varint 24 gives an enum exception.
                        switch (num)
                        {
                            case 1:
                                actionError = (ActionError)1;
                                break;
                            case 2:
                                actionError = (ActionError)2;
                                break;
                            case 3:
                                actionError = (ActionError)3;
                                break;
                            case 4:
                                actionError = (ActionError)4;
                                break;
                            case 5:
                                actionError = (ActionError)5;
                                break;
                            case 7:
                                actionError = (ActionError)7;
                                break;
                            case 8:
                                actionError = (ActionError)8;
                                break;
                            case 9:
                                actionError = (ActionError)9;
                                break;
                            case 10:
                                actionError = (ActionError)10;
                                break;
                            case 11:
                                actionError = (ActionError)11;
                                break;
                            case 12:
                                actionError = (ActionError)12;
                                break;
                            case 13:
                                actionError = (ActionError)13;
                                break;
                            case 14:
                                actionError = (ActionError)14;
                                break;
                            case 15:
                                actionError = (ActionError)15;
                                break;
                            case 16:
                                actionError = (ActionError)16;
                                break;
                            case 17:
                                actionError = (ActionError)17;
                                break;
                            case 18:
                                actionError = (ActionError)18;
                                break;
                            case 19:
                                actionError = (ActionError)19;
                                break;
                            case 20:
                                actionError = (ActionError)20;
                                break;
                            case 21:
                                actionError = (ActionError)21;
                                break;
                            case 22:
                                actionError = (ActionError)22;
                                break;
                            case 23:
                                actionError = (ActionError)23;
                                break;
                            case 25:
                                actionError = (ActionError)25;
                                break;
                            case 26:
                                actionError = (ActionError)26;
                                break;
                            case 27:
                                actionError = (ActionError)27;
                                break;
                            case 28:
                                actionError = (ActionError)28;
                                break;
                            case 29:
                                actionError = (ActionError)29;
                                break;
                            case 30:
                                actionError = (ActionError)30;
                                break;
                            case 31:
                                actionError = (ActionError)31;
                                break;
                            case 32:
                                actionError = (ActionError)32;
                                break;
                            case 33:
                                actionError = (ActionError)33;
                                break;
                            case 34:
                                actionError = (ActionError)34;
                                break;
                            case 35:
                                actionError = (ActionError)35;
                                break;
                            case 36:
                                actionError = (ActionError)36;
                                break;
                            case 37:
                                actionError = (ActionError)37;
                                break;
                            case 38:
                                actionError = (ActionError)38;
                                break;
                            case 39:
                                actionError = (ActionError)39;
                                break;
                            case 40:
                                actionError = (ActionError)40;
                                break;
                            case 41:
                                actionError = (ActionError)41;
                                break;
                            case 42:
                                actionError = (ActionError)42;
                                break;
                            case 43:
                                actionError = (ActionError)43;
                                break;
                            case 44:
                                actionError = (ActionError)44;
                                break;
                            case 45:
                                actionError = (ActionError)45;
                                break;
                            case 46:
                                actionError = (ActionError)46;
                                break;
                            case 47:
                                actionError = (ActionError)47;
                                break;
                            case 48:
                                actionError = (ActionError)48;
                                break;
                            case 49:
                                actionError = (ActionError)49;
                                break;
                            case 51:
                                actionError = (ActionError)51;
                                break;
                            case 52:
                                actionError = (ActionError)52;
                                break;
                            case 53:
                                actionError = (ActionError)53;
                                break;
                            case 54:
                                actionError = (ActionError)54;
                                break;
                            case 55:
                                actionError = (ActionError)55;
                                break;
                            case 56:
                                actionError = (ActionError)56;
                                break;
                            case 57:
                                actionError = (ActionError)57;
                                break;
                            case 58:
                                actionError = (ActionError)58;
                                break;
                            case 59:
                                actionError = (ActionError)59;
                                break;
                            case 60:
                                actionError = (ActionError)60;
                                break;
                            case 61:
                                actionError = (ActionError)61;
                                break;
                            case 62:
                                actionError = (ActionError)62;
                                break;
                            case 63:
                                actionError = (ActionError)63;
                                break;
                            case 64:
                                actionError = (ActionError)64;
                                break;
                            case 65:
                                actionError = (ActionError)65;
                                break;
                            case 66:
                                actionError = (ActionError)66;
                                break;
                            case 67:
                                actionError = (ActionError)67;
                                break;
                            case 68:
                                actionError = (ActionError)68;
                                break;
                            case 69:
                                actionError = (ActionError)69;
                                break;
                            case 70:
                                actionError = (ActionError)70;
                                break;
                            case 71:
                                actionError = (ActionError)71;
                                break;
                            case 72:
                                actionError = (ActionError)72;
                                break;
                            case 73:
                                actionError = (ActionError)73;
                                break;
                            case 74:
                                actionError = (ActionError)74;
                                break;
                            case 75:
                                actionError = (ActionError)75;
                                break;
                            case 76:
                                actionError = (ActionError)76;
                                break;
                            case 77:
                                actionError = (ActionError)77;
                                break;
                            case 78:
                                actionError = (ActionError)78;
                                break;
                            case 79:
                                actionError = (ActionError)79;
                                break;
                            case 80:
                                actionError = (ActionError)80;
                                break;
                            case 81:
                                actionError = (ActionError)81;
                                break;
                            case 82:
                                actionError = (ActionError)82;
                                break;
                            case 83:
                                actionError = (ActionError)83;
                                break;
                            case 84:
                                actionError = (ActionError)84;
                                break;
                            case 85:
                                actionError = (ActionError)85;
                                break;
                            default:
                                // ThrowEnumException reports the enum type and the raw number it
                                // was given. Values 0, 6, 24, 50 and anything above 85 come here.
                                source.ThrowEnumException(typeof(ActionError), num);
                                break;
                        }
                        // Set only after the switch, so a rejected number never overwrites a value
                        // the instance already had.
                        instance.error_code = actionError;
                        continue;
                    }
                // Unknown field numbers are kept as extension data and do not fail the read. Only
                // a bad value in field 1 causes an exception.
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pCleanupRentedChunksFailedEvent();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // With no fields at all, a new event is returned and error_code keeps its constructed
        // value. The enum check does not run, because no value was read.
        if (instance == null)
        {
            instance = new global::protocol.pCleanupRentedChunksFailedEvent();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// The message has no known fields, so the output is only the stored extension data. A new
    /// instance writes zero bytes, after the exact-type check.
    /// </summary>
    private static void Write(global::protocol.pCleanupRentedChunksSucceededEvent instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::protocol.pCleanupRentedChunksSucceededEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pCleanupRentedChunksSucceededEvent), instance.GetType());
        // This line is the only output: any unknown fields captured by an earlier Read are written
        // back unchanged.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every field is unknown to this message, so there is no switch. Each header read goes
    /// straight to extension data, whatever its number. The instance is created on the first field
    /// or at the end, so empty input returns a new event.
    /// </summary>
    private static global::protocol.pCleanupRentedChunksSucceededEvent Read(global::protocol.pCleanupRentedChunksSucceededEvent instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The loop ends when the current message or sub-item has no bytes left. Each pass uses up
        // exactly one field through AppendExtensionData.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Created before the first extension append, because the raw field has to be stored on
            // an object.
            if (instance == null)
            {
                instance = new global::protocol.pCleanupRentedChunksSucceededEvent();
                ProtoReader.NoteObject(instance, source);
            }
            // The header was read but the field body was not. AppendExtensionData reads the body
            // and stores it, which moves the reader to the next header.
            source.AppendExtensionData(instance);
        }
        // Reached with null only when the payload was empty, which is the usual case for this
        // message with no fields.
        if (instance == null)
        {
            instance = new global::protocol.pCleanupRentedChunksSucceededEvent();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
