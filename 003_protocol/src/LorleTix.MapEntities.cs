/*
 * Serializes and deserializes the map-entity messages of the protocol namespace to and from the
 * protobuf wire format, as static Write/Read pairs on the LorleTix type model. Each message Write
 * checks the exact runtime type and emits fields in ascending field-number order. It skips
 * optional scalars that hold their omit value, length-prefixes nested messages through
 * StartSubItem/EndSubItem, and ends by replaying unknown fields kept as extension data. Each
 * message Read loops over field headers until the reader reports 0, creates its target lazily,
 * merges nested messages into any existing child, and never returns null. The overloads call one
 * another for nesting, so a pMapEntityUpdatedEvent descends through pMapEntity and pMapPosition
 * into pChunkPosition on one shared writer or reader.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes one pMapEntity: position as field 1, type as field 2, three optional scalars as
    /// fields 3 to 5, then up to six nested sub-messages as fields 21 to 26, then any retained
    /// unknown fields.
    /// </summary>
    private static void Write(global::protocol.pMapEntity obj, global::ProtoBuf.ProtoWriter writer) {
        // Only this exact type is accepted; a derived instance throws here, because only the
        // fields of pMapEntity would be written and anything the subclass adds would be lost.
        if(obj.GetType() != typeof(global::protocol.pMapEntity)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapEntity), obj.GetType());
        // A null position writes nothing, so a reader merging into an existing object keeps that
        // object's position. A non-null one is length-prefixed: StartSubItem reserves room and
        // EndSubItem fills in the byte count once the nested Write is done.
        if(obj.position != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_position = global::ProtoBuf.ProtoWriter.StartSubItem(obj.position, writer); Write(obj.position, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_position, writer); }
        // Unlike the fields below, type has no omit check and is always written.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
        // Only the values 1 to 6 are valid on the wire. Any other value, including the enum's zero
        // value that an unset field holds, raises ThrowEnumException and aborts the whole write.
        switch(obj.type) {
            case (global::protocol.pMapEntityType)1: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case (global::protocol.pMapEntityType)2: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case (global::protocol.pMapEntityType)3: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            case (global::protocol.pMapEntityType)4: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
            case (global::protocol.pMapEntityType)5: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
            case (global::protocol.pMapEntityType)6: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.type); break;
        }
        // An entity_id of 0 is not written. Values go out as plain variants without zigzag, so a
        // negative id such as -1 costs ten bytes.
        if(obj.entity_id != default(long)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(obj.entity_id, writer);
        }
        if(obj.born_at != default(long)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(obj.born_at, writer);
        }
        // The omit value for color is -1 rather than 0. A color of 0 is written as a header plus
        // one zero byte, while -1 leaves field 5 absent.
        if(obj.color != -1) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.color, writer);
        }
        // Numbers from 16 up need a two-byte header; for field 21 the key is 21<<3|2 = 170, which
        // exceeds 127. Each of these six sub-messages is written whenever it is non-null, so
        // several can appear in one message.
        if(obj.item_entity != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)21, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_item_entity = global::ProtoBuf.ProtoWriter.StartSubItem(obj.item_entity, writer); Write(obj.item_entity, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_item_entity, writer); }
        if(obj.pig != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)22, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_pig = global::ProtoBuf.ProtoWriter.StartSubItem(obj.pig, writer); Write(obj.pig, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_pig, writer); }
        if(obj.sheep != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)23, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_sheep = global::ProtoBuf.ProtoWriter.StartSubItem(obj.sheep, writer); Write(obj.sheep, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_sheep, writer); }
        if(obj.cow != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)24, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_cow = global::ProtoBuf.ProtoWriter.StartSubItem(obj.cow, writer); Write(obj.cow, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_cow, writer); }
        if(obj.zombie != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)25, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_zombie = global::ProtoBuf.ProtoWriter.StartSubItem(obj.zombie, writer); Write(obj.zombie, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_zombie, writer); }
        if(obj.spider != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)26, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_spider = global::ProtoBuf.ProtoWriter.StartSubItem(obj.spider, writer); Write(obj.spider, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_spider, writer); }
        // Replays the unknown fields that Read stored on the object, so a read-then-write round
        // trip keeps fields this model has no case for.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a pMapEntity into obj, or into a new instance when obj is null, and returns it. For
    /// scalars the last occurrence of a field wins; for sub-messages repeated occurrences are
    /// merged.
    /// </summary>
    private static  global::protocol.pMapEntity Read(global::protocol.pMapEntity obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
        // sub-item that the caller opened, which is what stops a nested Read at its length
        // boundary.
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
            // Each case builds the object on the first field it meets and registers it with the
            // reader before filling it in.
            case 1: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::ProtoBuf.SubItemToken token_position = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // The current position is passed in, so a second field 1 merges into the first
                // rather than replacing it.
                global::protocol.pMapPosition tmp_position = Read(obj.position, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_position, reader);
                // The nested Read never returns null, so in practice this always assigns.
                if(tmp_position != null) obj.position = tmp_position;
                break;
            case 2: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::protocol.pMapEntityType tmp_type = default(global::protocol.pMapEntityType);
                // An out-of-range value, for example 7, throws instead of being kept as extension
                // data, so the entire message fails to read.
                int tmp_type_value = reader.ReadInt32();
                switch(tmp_type_value) {
                    case 1: tmp_type = (global::protocol.pMapEntityType)1; break;
                    case 2: tmp_type = (global::protocol.pMapEntityType)2; break;
                    case 3: tmp_type = (global::protocol.pMapEntityType)3; break;
                    case 4: tmp_type = (global::protocol.pMapEntityType)4; break;
                    case 5: tmp_type = (global::protocol.pMapEntityType)5; break;
                    case 6: tmp_type = (global::protocol.pMapEntityType)6; break;
                    default: reader.ThrowEnumException(typeof(global::protocol.pMapEntityType), tmp_type_value); break;
                }
                obj.type = tmp_type;
                break;
            case 3: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                // A repeated field 3 overwrites the earlier value; the last one in the stream is
                // kept.
                obj.entity_id = reader.ReadInt64();
                break;
            case 4: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                obj.born_at = reader.ReadInt64();
                break;
            case 5: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                // Read as a plain variant to match the writer, so a -1 that arrives explicitly
                // still decodes as -1.
                obj.color = reader.ReadInt32();
                break;
            case 21: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::ProtoBuf.SubItemToken token_item_entity = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // Passing the existing item_entity merges into it; the same pattern holds for the
                // animal fields below.
                global::protocol.pItemEntity tmp_item_entity = Read(obj.item_entity, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_item_entity, reader);
                if(tmp_item_entity != null) obj.item_entity = tmp_item_entity;
                break;
            case 22: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::ProtoBuf.SubItemToken token_pig = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::protocol.pPig tmp_pig = Read(obj.pig, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_pig, reader);
                if(tmp_pig != null) obj.pig = tmp_pig;
                break;
            case 23: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::ProtoBuf.SubItemToken token_sheep = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::protocol.pSheep tmp_sheep = Read(obj.sheep, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_sheep, reader);
                if(tmp_sheep != null) obj.sheep = tmp_sheep;
                break;
            case 24: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::ProtoBuf.SubItemToken token_cow = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::protocol.pCow tmp_cow = Read(obj.cow, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_cow, reader);
                if(tmp_cow != null) obj.cow = tmp_cow;
                break;
            case 25: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::ProtoBuf.SubItemToken token_zombie = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::protocol.pZombie tmp_zombie = Read(obj.zombie, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_zombie, reader);
                if(tmp_zombie != null) obj.zombie = tmp_zombie;
                break;
            case 26: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                global::ProtoBuf.SubItemToken token_spider = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::protocol.pSpider tmp_spider = Read(obj.spider, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_spider, reader);
                if(tmp_spider != null) obj.spider = tmp_spider;
                break;
            // Every number without a case, such as 6 to 20 or 27 and up, is captured as extension
            // data rather than skipped, so Write can emit it again.
            default: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
                reader.AppendExtensionData(obj); break;
        }
        // An empty payload still yields a fresh object, so callers never get null back.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntity(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a pMapEntityRemovedEvent. id is always emitted, while player_id and is_dead are
    /// omitted at 0 and false.
    /// </summary>
    private static void Write(global::protocol.pMapEntityRemovedEvent obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::protocol.pMapEntityRemovedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapEntityRemovedEvent), obj.GetType());
        // id has no omit check, so even an id of 0 produces field 1 with a one-byte zero value.
        long tmp_id = obj.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp_id, writer);
        if(obj.player_id != default(long)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(obj.player_id, writer);
        }
        // A false is_dead writes nothing; a reader then keeps whatever its target already holds.
        if(obj.is_dead != default(bool)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(obj.is_dead, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the three fields of a removed event; any other field number goes to extension data.
    /// </summary>
    private static  global::protocol.pMapEntityRemovedEvent Read(global::protocol.pMapEntityRemovedEvent obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
            case 1: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityRemovedEvent(), reader);
                obj.id = reader.ReadInt64();
                break;
            case 2: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityRemovedEvent(), reader);
                obj.player_id = reader.ReadInt64();
                break;
            case 3: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityRemovedEvent(), reader);
                // ReadBoolean treats the variant as a flag: the writer emits true only, as the
                // value 1.
                obj.is_dead = reader.ReadBoolean();
                break;
            default: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityRemovedEvent(), reader);
                reader.AppendExtensionData(obj); break;
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityRemovedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a bare enum value as field 1 with no type check and no extension data. The same
    /// 1-to-6 rule as in pMapEntity applies, and any other value throws.
    /// </summary>
    private static void Write(global::protocol.pMapEntityType obj, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        switch(obj) {
            case (global::protocol.pMapEntityType)1: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case (global::protocol.pMapEntityType)2: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case (global::protocol.pMapEntityType)3: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            case (global::protocol.pMapEntityType)4: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
            case (global::protocol.pMapEntityType)5: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
            case (global::protocol.pMapEntityType)6: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }
    /// <summary>
    /// The incoming obj is ignored and the result depends only on the variant read. The reader must
    /// already be positioned past the field header.
    /// </summary>
    private static  global::protocol.pMapEntityType Read(global::protocol.pMapEntityType obj, global::ProtoBuf.ProtoReader reader) {
        global::protocol.pMapEntityType result = default(global::protocol.pMapEntityType);
        int value = reader.ReadInt32();
        switch(value) {
            case 1: result = (global::protocol.pMapEntityType)1; break;
            case 2: result = (global::protocol.pMapEntityType)2; break;
            case 3: result = (global::protocol.pMapEntityType)3; break;
            case 4: result = (global::protocol.pMapEntityType)4; break;
            case 5: result = (global::protocol.pMapEntityType)5; break;
            case 6: result = (global::protocol.pMapEntityType)6; break;
            // Values outside 1 to 6 throw here as well, so result stays at its default only on the
            // throwing path.
            default: reader.ThrowEnumException(typeof(global::protocol.pMapEntityType), value); break;
        }
        return result;
    }

    /// <summary>
    /// Writes an updated event, which is an optional nested pMapEntity plus an optional source id
    /// that is omitted at 0.
    /// </summary>
    private static void Write(global::protocol.pMapEntityUpdatedEvent obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::protocol.pMapEntityUpdatedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapEntityUpdatedEvent), obj.GetType());
        // The nested entity goes through the full pMapEntity writer, so its type must be 1 to 6 or
        // this outer write fails too.
        if(obj.entity != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_entity = global::ProtoBuf.ProtoWriter.StartSubItem(obj.entity, writer); Write(obj.entity, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_entity, writer); }
        if(obj.source_entity_id != default(long)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(obj.source_entity_id, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads an updated event; a nested entity is merged into any entity the target already holds.
    /// </summary>
    private static  global::protocol.pMapEntityUpdatedEvent Read(global::protocol.pMapEntityUpdatedEvent obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
            case 1: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), reader);
                global::ProtoBuf.SubItemToken token_entity = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // StartSubItem bounds the nested read to the entity's length, so its loop stops at
                // 0 instead of consuming the outer source_entity_id.
                global::protocol.pMapEntity tmp_entity = Read(obj.entity, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_entity, reader);
                if(tmp_entity != null) obj.entity = tmp_entity;
                break;
            case 2: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), reader);
                // A missing field 2 leaves source_entity_id untouched on the target.
                obj.source_entity_id = reader.ReadInt64();
                break;
            default: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), reader);
                reader.AppendExtensionData(obj); break;
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), reader);
        return obj;
    }

    /// <summary>
    /// pMapLeftEvent carries no fields, so the output is only the retained unknown fields and is
    /// usually zero bytes long.
    /// </summary>
    private static void Write(global::protocol.pMapLeftEvent obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::protocol.pMapLeftEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapLeftEvent), obj.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field that arrives is unknown to this model and is kept as extension data; an empty
    /// payload still produces an instance.
    /// </summary>
    private static  global::protocol.pMapLeftEvent Read(global::protocol.pMapLeftEvent obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
            default: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapLeftEvent(), reader);
                reader.AppendExtensionData(obj); break;
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapLeftEvent(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a position. chunk_position is optional, while x, y, z, yaw and pitch are always
    /// written, even at zero.
    /// </summary>
    private static void Write(global::protocol.pMapPosition obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::protocol.pMapPosition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapPosition), obj.GetType());
        if(obj.chunk_position != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_chunk_position = global::ProtoBuf.ProtoWriter.StartSubItem(obj.chunk_position, writer); Write(obj.chunk_position, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_chunk_position, writer); }
        float tmp_x = obj.x;
        // Fixed32 stores each float in exactly four bytes after a one-byte header, so each
        // coordinate costs five bytes whatever its value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(tmp_x, writer);
        float tmp_y = obj.y;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(tmp_y, writer);
        float tmp_z = obj.z;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(tmp_z, writer);
        int tmp_yaw = obj.yaw;
        // SignedVariant zigzag-encodes the angle, so small negative values stay short: -1 becomes
        // 1 (one byte) and -90 becomes 179 (two bytes), where a plain variant would need ten.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_yaw, writer);
        int tmp_pitch = obj.pitch;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_pitch, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a position. Absent fields keep the target's current values, and a chunk_position is
    /// merged into any existing one.
    /// </summary>
    private static  global::protocol.pMapPosition Read(global::protocol.pMapPosition obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
            case 1: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
                global::ProtoBuf.SubItemToken token_chunk_position = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // Delegates to the pChunkPosition reader, passing the current chunk so that
                // repeated field 1 merges.
                global::protocol.pChunkPosition tmp_chunk_position = Read(obj.chunk_position, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_chunk_position, reader);
                if(tmp_chunk_position != null) obj.chunk_position = tmp_chunk_position;
                break;
            case 2: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
                obj.x = reader.ReadSingle();
                break;
            case 3: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
                obj.y = reader.ReadSingle();
                break;
            case 4: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
                obj.z = reader.ReadSingle();
                break;
            case 5: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
                // The hint makes ReadInt32 undo the zigzag encoding. Without it the 179 written
                // for -90 would come back as 179.
                reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                obj.yaw = reader.ReadInt32();
                break;
            case 6: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
                // The same hint is required for pitch, because its writer also uses SignedVariant.
                reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                obj.pitch = reader.ReadInt32();
                break;
            default: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
                reader.AppendExtensionData(obj); break;
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a rejoin event: each subscribed chunk as its own field 2, an optional player_info as
    /// field 3, and tick as field 4 that is always written.
    /// </summary>
    private static void Write(global::protocol.pMapRejoinedEvent obj, global::ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(global::protocol.pMapRejoinedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapRejoinedEvent), obj.GetType());
        // The list is written unpacked, with a separate length-prefixed field 2 per element. A
        // null or empty list writes nothing, and element order is kept.
        if(obj.subscribed_chunks != null) { foreach(var item in obj.subscribed_chunks) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_subscribed_chunks_item = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write(item, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_subscribed_chunks_item, writer);
        } }
        if(obj.player_info != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token_player_info = global::ProtoBuf.ProtoWriter.StartSubItem(obj.player_info, writer); Write(obj.player_info, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token_player_info, writer); }
        // tick has no omit check, so a tick of 0 still produces field 4.
        long tmp_tick = obj.tick;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp_tick, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a rejoin event. There is no case for field 1, so a field 1 lands in extension data.
    /// </summary>
    private static  global::protocol.pMapRejoinedEvent Read(global::protocol.pMapRejoinedEvent obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
            case 2: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), reader);
                // Items are added to the target's existing subscribed_chunks list, so several runs
                // of field 2 in one stream accumulate rather than replace.
                var tmp_subscribed_chunks = obj.subscribed_chunks;
                if(tmp_subscribed_chunks == null) { tmp_subscribed_chunks = new List<global::protocol.pChunkPosition>(); }
                // The current field number is saved so the loop below can keep consuming
                // consecutive headers with the same number.
                int num_subscribed_chunks = reader.FieldNumber;
                // Each element is read from null into a fresh pChunkPosition rather than merged.
                // TryReadFieldHeader consumes the next header only if it is field 2 again: for
                // fields 2, 2, 3, 2 this loop takes two items, case 3 runs, and case 2 is entered
                // again for the last item.
                do { var tmp_subscribed_chunks_item = tmp_subscribed_chunks; global::ProtoBuf.SubItemToken token_subscribed_chunks_item = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp_subscribed_chunks_item_value = Read((global::protocol.pChunkPosition)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token_subscribed_chunks_item, reader); tmp_subscribed_chunks_item.Add(tmp_subscribed_chunks_item_value); } while (reader.TryReadFieldHeader(num_subscribed_chunks));
                break;
            case 3: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), reader);
                global::ProtoBuf.SubItemToken token_player_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // player_info is merged into any existing value, following the same pattern as the
                // other sub-messages.
                global::protocol.pPlayerInfo tmp_player_info = Read(obj.player_info, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token_player_info, reader);
                if(tmp_player_info != null) obj.player_info = tmp_player_info;
                break;
            case 4: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), reader);
                // A repeated field 4 overwrites the earlier tick.
                obj.tick = reader.ReadInt64();
                break;
            default: if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), reader);
                reader.AppendExtensionData(obj); break;
        }
        // An empty payload still returns a new event instead of null.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), reader);
        return obj;
    }
}
