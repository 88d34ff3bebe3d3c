/*
 * Supplies the typed Write and Read overloads that the key switches in LorleTix.Model.cs call for
 * the types defined here, plus small shared helpers. Each Write first rejects subclasses with
 * CheckType, emits fields in ascending field-number order, and ends with the object's stored
 * extension data. Each Read loops over field headers until ReadFieldHeader returns 0 and creates
 * the instance only when none was passed in. It routes any unlisted field into extension data, so
 * that field survives a read-then-write round trip. Nested messages pass through WriteSub and
 * ReadSub, which frame them as length-delimited sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    // Write/Read for the types no other piece covers. Field numbers and formats follow each
    // class's ProtoMember attributes. The ActionError helpers in LorleTix.cs write and read
    // field 1 themselves, so they serve only error codes numbered 1.

    private static void WriteSub<T>(int field, T value, ProtoWriter writer, Action<T, ProtoWriter> write) where T : class
    {
        // A null nested message is left out entirely: no field header is written, so the reader
        // never sees that field.
        if (value == null) return;
        // WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket the
        // nested fields so the writer can emit their total length, which tells the reader where
        // the sub-message ends.
        ProtoWriter.WriteFieldHeader(field, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(value, writer);
        write(value, writer);
        ProtoWriter.EndSubItem(token, writer);
    }

    private static T ReadSub<T>(T value, ProtoReader reader, Func<T, ProtoReader, T> read) where T : class
    {
        // Limits the reader to the sub-message's length prefix. The nested Read loop then sees
        // ReadFieldHeader return 0 at the end of the sub-item instead of running into the parent's
        // fields.
        SubItemToken token = ProtoReader.StartSubItem(reader);
        T result = read(value, reader);
        ProtoReader.EndSubItem(token, reader);
        // The passed-in value is kept if read returns null. Callers pass the current property as
        // value, so a repeated occurrence of the same field merges into the existing object rather
        // than replacing it. For example, two field-1 entries for player_position both update one
        // instance.
        return result ?? value;
    }

    private static void CheckType<T>(T obj)
    {
        // Requires the exact declared type, since each writer emits only that class's fields. A
        // subclass instance makes ThrowUnexpectedSubtype throw. A null obj fails earlier, with
        // NullReferenceException at GetType.
        if (obj.GetType() != typeof(T)) TypeModel.ThrowUnexpectedSubtype(typeof(T), obj.GetType());
    }

    private static void Write(pPlayerMoveAction obj, ProtoWriter writer)
    {
        CheckType(obj);
        // Field 1 is skipped when player_position is null. Fields 2 and 3 are written
        // unconditionally, so a moved_at of 0 and an is_landing of false still go on the wire.
        WriteSub(1, obj.player_position, writer, Write);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(obj.moved_at, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(obj.is_landing, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pPlayerMoveAction Read(pPlayerMoveAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field, so a caller-supplied obj is filled
            // in place. Only a null obj leads to a new instance, which NoteObject registers with
            // the reader before any field is applied.
            if (obj == null) ProtoReader.NoteObject(obj = new pPlayerMoveAction(), reader);
            switch (field)
            {
                case 1: obj.player_position = ReadSub(obj.player_position, reader, Read); break;
                case 2: obj.moved_at = reader.ReadInt64(); break;
                case 3: obj.is_landing = reader.ReadBoolean(); break;
                // Unknown field numbers are stored on obj as extension data, so the matching Write
                // can emit them again through AppendExtensionData.
                default: reader.AppendExtensionData(obj); break;
            }
        }
        // For an empty message the loop body never runs, and this line still guarantees that a
        // non-null instance is returned.
        if (obj == null) ProtoReader.NoteObject(obj = new pPlayerMoveAction(), reader);
        return obj;
    }

    private static void Write(pPlayerMoveFailedEvent obj, ProtoWriter writer)
    {
        CheckType(obj);
        // No header is written here for error_code: the ActionError helper writes its own.
        // rollback_position follows as field 2.
        Write(obj.error_code, writer);
        WriteSub(2, obj.rollback_position, writer, Write);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pPlayerMoveFailedEvent Read(pPlayerMoveFailedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pPlayerMoveFailedEvent(), reader);
            switch (field)
            {
                case 1: obj.error_code = Read(obj.error_code, reader); break;
                case 2: obj.rollback_position = ReadSub(obj.rollback_position, reader, Read); break;
                default: reader.AppendExtensionData(obj); break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pPlayerMoveFailedEvent(), reader);
        return obj;
    }

    private static void Write(pPingAction obj, ProtoWriter writer)
    {
        CheckType(obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(obj.is_user_active, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pPingAction Read(pPingAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pPingAction(), reader);
            // Same loop as the switch-based readers, using if/else because this message has only
            // field 1.
            if (field == 1) obj.is_user_active = reader.ReadBoolean();
            else reader.AppendExtensionData(obj);
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pPingAction(), reader);
        return obj;
    }

    private static void Write(pUseBlockAction obj, ProtoWriter writer)
    {
        CheckType(obj);
        WriteSub(1, obj.chunk_position, writer, Write);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.block_index, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pUseBlockAction Read(pUseBlockAction obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pUseBlockAction(), reader);
            switch (field)
            {
                case 1: obj.chunk_position = ReadSub(obj.chunk_position, reader, Read); break;
                case 2: obj.block_index = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(obj); break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pUseBlockAction(), reader);
        return obj;
    }

    private static void Write(pUseBlockFailedEvent obj, ProtoWriter writer)
    {
        CheckType(obj);
        Write(obj.error_code, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pUseBlockFailedEvent Read(pUseBlockFailedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pUseBlockFailedEvent(), reader);
            if (field == 1) obj.error_code = Read(obj.error_code, reader);
            else reader.AppendExtensionData(obj);
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pUseBlockFailedEvent(), reader);
        return obj;
    }

    private static void Write(pUserAccountInfo obj, ProtoWriter writer)
    {
        CheckType(obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(obj.user_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(obj.coins, writer);
        // Repeated field 3: each element becomes its own field-3 sub-message. An empty list writes
        // none, and WriteSub skips a null element.
        foreach (pExchangedItem item in obj.exchanged_items) WriteSub(3, item, writer, Write);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.skin, writer);
        // nickname is written only when non-null, whereas user_id, coins, skin and
        // regular_bonus_time_left are written even when zero.
        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt64(obj.regular_bonus_time_left, writer);
        foreach (pRentedChunk item in obj.rented_chunks) WriteSub(7, item, writer, Write);
        WriteSub(8, obj.last_position, writer, Write);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pUserAccountInfo Read(pUserAccountInfo obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pUserAccountInfo(), reader);
            switch (field)
            {
                case 1: obj.user_id = reader.ReadInt64(); break;
                case 2: obj.coins = reader.ReadInt64(); break;
                // Passing null as the value makes each field-3 occurrence read into a new
                // pExchangedItem that is then appended. Three occurrences therefore add three
                // elements.
                case 3: obj.exchanged_items.Add(ReadSub((pExchangedItem)null, reader, Read)); break;
                case 4: obj.skin = reader.ReadInt32(); break;
                case 5: obj.nickname = reader.ReadString(); break;
                case 6: obj.regular_bonus_time_left = reader.ReadInt64(); break;
                case 7: obj.rented_chunks.Add(ReadSub((pRentedChunk)null, reader, Read)); break;
                case 8: obj.last_position = ReadSub(obj.last_position, reader, Read); break;
                default: reader.AppendExtensionData(obj); break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pUserAccountInfo(), reader);
        return obj;
    }

    private static void Write(pUserAccountUpdatedEvent obj, ProtoWriter writer)
    {
        CheckType(obj);
        WriteSub(1, obj.user_account_info, writer, Write);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pUserAccountUpdatedEvent Read(pUserAccountUpdatedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pUserAccountUpdatedEvent(), reader);
            if (field == 1) obj.user_account_info = ReadSub(obj.user_account_info, reader, Read);
            else reader.AppendExtensionData(obj);
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pUserAccountUpdatedEvent(), reader);
        return obj;
    }

    private static void Write(pPlayerInfoUpdatedEvent obj, ProtoWriter writer)
    {
        CheckType(obj);
        WriteSub(1, obj.player_info, writer, Write);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pPlayerInfoUpdatedEvent Read(pPlayerInfoUpdatedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pPlayerInfoUpdatedEvent(), reader);
            if (field == 1) obj.player_info = ReadSub(obj.player_info, reader, Read);
            else reader.AppendExtensionData(obj);
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pPlayerInfoUpdatedEvent(), reader);
        return obj;
    }

    private static void Write(pPlayerInfo obj, ProtoWriter writer)
    {
        CheckType(obj);
        WriteSub(1, obj.position, writer, Write);
        WriteSub(2, obj.inventory, writer, Write);
        // health and hand_slot go through WriteOptionalInt32, so a value of 0 is not sent and the
        // reader leaves that property as it was.
        WriteOptionalInt32(3, obj.health, writer);
        WriteOptionalInt32(4, obj.hand_slot, writer);
        // in_battle is sent only when true; a false value is expressed by field 5 being absent.
        if (obj.in_battle)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(true, writer);
        }
        // hotbar is written unpacked, with one field-6 header per element. For example, [3, 0, 7]
        // gives three field-6 entries with values 3, 0 and 7. Zeros are kept here, unlike for the
        // optional scalars.
        foreach (int item in obj.hotbar)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer);
        }
        WriteOptionalInt32(7, obj.armor_points, writer);
        WriteOptionalInt32(8, obj.food_points, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static void WriteOptionalInt32(int field, int value, ProtoWriter writer)
    {
        // Zero means omit: a value of 0 writes nothing, while 20 writes a varint header for field
        // followed by 20. Negative values are still written, since only 0 is skipped.
        if (value == 0) return;
        ProtoWriter.WriteFieldHeader(field, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
    }

    private static pPlayerInfo Read(pPlayerInfo obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pPlayerInfo(), reader);
            switch (field)
            {
                case 1: obj.position = ReadSub(obj.position, reader, Read); break;
                case 2: obj.inventory = ReadSub(obj.inventory, reader, Read); break;
                case 3: obj.health = reader.ReadInt32(); break;
                case 4: obj.hand_slot = reader.ReadInt32(); break;
                case 5: obj.in_battle = reader.ReadBoolean(); break;
                case 6:
                    // A peer may send the list packed, as one length-delimited run of varints.
                    if (reader.WireType == WireType.String)
                    {
                        // Packed form: the length prefix bounds the run, and HasSubValue stays
                        // true while varints remain. Each varint is added to hotbar in order.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.hotbar.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else obj.hotbar.Add(reader.ReadInt32());
                    break;
                case 7: obj.armor_points = reader.ReadInt32(); break;
                case 8: obj.food_points = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(obj); break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pPlayerInfo(), reader);
        return obj;
    }

    private static void Write(pPlayerMoveEvent obj, ProtoWriter writer)
    {
        CheckType(obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(obj.player_id, writer);
        WriteSub(2, obj.player_position, writer, Write);
        // is_instant is written only when true, while player_id and a non-null player_position are
        // always written.
        if (obj.is_instant)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(true, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pPlayerMoveEvent Read(pPlayerMoveEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pPlayerMoveEvent(), reader);
            switch (field)
            {
                case 1: obj.player_id = reader.ReadInt64(); break;
                case 2: obj.player_position = ReadSub(obj.player_position, reader, Read); break;
                case 3: obj.is_instant = reader.ReadBoolean(); break;
                default: reader.AppendExtensionData(obj); break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pPlayerMoveEvent(), reader);
        return obj;
    }

    private static void Write(pZombie obj, ProtoWriter writer)
    {
        CheckType(obj);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Both booleans are written every time, including when they are false.
        ProtoWriter.WriteBoolean(obj.villager, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(obj.baby, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pZombie Read(pZombie obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pZombie(), reader);
            switch (field)
            {
                case 1: obj.villager = reader.ReadBoolean(); break;
                case 2: obj.baby = reader.ReadBoolean(); break;
                default: reader.AppendExtensionData(obj); break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pZombie(), reader);
        return obj;
    }

    private static pPickItemFailedEvent Read(pPickItemFailedEvent obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new pPickItemFailedEvent(), reader);
            switch (field)
            {
                case 1: obj.error_code = Read(obj.error_code, reader); break;
                case 2: obj.entity_id = reader.ReadInt64(); break;
                default: reader.AppendExtensionData(obj); break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new pPickItemFailedEvent(), reader);
        return obj;
    }

    private static void Write(pPlayerTestEvent obj, ProtoWriter writer)
    {
        CheckType(obj);
        // message is written only when non-null; the extension data follows either way.
        if (obj.message != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.message, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    // The messages below have no fields: whatever arrives is kept as extension data.

    private static void Write(pPlayerActivatedAction obj, ProtoWriter writer) { CheckType(obj); ProtoWriter.AppendExtensionData(obj, writer); }
    /// <summary>
    /// Each of these writes checks the exact type and then re-emits only the extension data that
    /// ReadEmpty captured. A field that was read therefore comes back out unchanged.
    /// </summary>
    private static void Write(pPlayerTestAction obj, ProtoWriter writer) { CheckType(obj); ProtoWriter.AppendExtensionData(obj, writer); }
    private static void Write(pPingEvent obj, ProtoWriter writer) { CheckType(obj); ProtoWriter.AppendExtensionData(obj, writer); }
    private static void Write(pPig obj, ProtoWriter writer) { CheckType(obj); ProtoWriter.AppendExtensionData(obj, writer); }

    /// <summary>
    /// These forward to ReadEmpty, whose constraints need a parameterless constructor and
    /// IExtensible for storing fields.
    /// </summary>
    private static pPlayerActivatedAction Read(pPlayerActivatedAction obj, ProtoReader reader) { return ReadEmpty(obj, reader); }
    private static pPlayerTestAction Read(pPlayerTestAction obj, ProtoReader reader) { return ReadEmpty(obj, reader); }
    private static pPingEvent Read(pPingEvent obj, ProtoReader reader) { return ReadEmpty(obj, reader); }
    private static pPig Read(pPig obj, ProtoReader reader) { return ReadEmpty(obj, reader); }

    private static T ReadEmpty<T>(T obj, ProtoReader reader) where T : class, IExtensible, new()
    {
        // Unlike the other readers, this creates the instance before the loop, so even an empty
        // message yields a registered non-null object. Every field that follows is stored as
        // extension data.
        if (obj == null) ProtoReader.NoteObject(obj = new T(), reader);
        while (reader.ReadFieldHeader() > 0) reader.AppendExtensionData(obj);
        return obj;
    }
}
