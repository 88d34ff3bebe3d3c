/*
 * Serializes and deserializes a group of protobuf messages (hand events, entity hits, inventories,
 * inventory updates, item entities, item stacks and map joins) through protobuf-net's low-level
 * ProtoWriter and ProtoReader. Each message type has a Write overload that emits its fields in
 * ascending field-number order, and a Read overload that loops over incoming field headers and
 * fills an instance. Nested messages are framed as length-delimited sub-items between paired
 * StartSubItem and EndSubItem calls, and the matching overload handles the inner message. Read
 * creates its instance lazily and registers it with NoteObject. Fields with unknown numbers are
 * kept as extension data on read and written back after the known fields.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Writes player_id and gesture even when they are zero. Writes item only when it is non-zero.
    /// </summary>
    private static void Write(pHandEvent value, ProtoWriter writer)
    {
        // The check is for the exact type, so an instance of a derived class throws instead of
        // being written with only its base fields.
        if (value.GetType() != typeof(pHandEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(pHandEvent), value.GetType());
        {
            long playerId = value.player_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(playerId, writer);
        }
        {
            HandGesture gesture = value.gesture;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // Only gesture values 0 through 3 have a case. Any other HandGesture value throws.
            // Adding an enum member therefore needs a new case here and in the matching Read.
            switch (gesture)
            {
                case (HandGesture)0:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case (HandGesture)1:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case (HandGesture)2:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case (HandGesture)3:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, gesture);
                    break;
            }
        }
        {
            int item = value.item;
            // When item is 0 no bytes are written. A reader that never sees field 3 leaves item at
            // whatever the new instance already holds.
            if (item != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Unknown fields that Read kept on this instance are written back here, after all known
        // fields.
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Fills the instance it is given, or a new one when it is given null. If a field number
    /// appears more than once, the last scalar value read wins.
    /// </summary>
    private static pHandEvent Read(pHandEvent value, ProtoReader reader)
    {
        // Declared outside the loop so that each field-2 occurrence overwrites it and then assigns
        // it to value.gesture.
        HandGesture gesture = default(HandGesture);
        int field;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and
        // that ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The instance is created only when the first field arrives. NoteObject registers
                // it with the reader before any field is assigned.
                if (value == null) ProtoReader.NoteObject(value = new pHandEvent(), reader);
                long playerId = reader.ReadInt64();
                value.player_id = playerId;
                continue;
            }
            if (field == 2)
            {
                if (value == null) ProtoReader.NoteObject(value = new pHandEvent(), reader);
                int raw = reader.ReadInt32();
                // A raw value outside 0 to 3 throws instead of being cast to an undefined
                // HandGesture.
                switch (raw)
                {
                    case 0:
                        gesture = (HandGesture)0;
                        break;
                    case 1:
                        gesture = (HandGesture)1;
                        break;
                    case 2:
                        gesture = (HandGesture)2;
                        break;
                    case 3:
                        gesture = (HandGesture)3;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(HandGesture), raw);
                        break;
                }
                value.gesture = gesture;
                continue;
            }
            if (field == 3)
            {
                if (value == null) ProtoReader.NoteObject(value = new pHandEvent(), reader);
                int item = reader.ReadInt32();
                value.item = item;
                continue;
            }
            // Any field number other than 1 to 3 is not dropped. It is stored as extension data so
            // that Write can emit it again.
            if (value == null) ProtoReader.NoteObject(value = new pHandEvent(), reader);
            reader.AppendExtensionData((IExtensible)value);
        }
        // With empty input, or with a null argument and no fields, the method still returns a new
        // registered instance, never null.
        if (value == null)
        {
            ProtoReader.NoteObject(value = new pHandEvent(), reader);
        }
        return value;
    }

    /// <summary>
    /// Always writes entity_id. Writes chunk_position as a nested field-2 message only when it is
    /// not null.
    /// </summary>
    private static void Write(pHitEntityAction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(pHitEntityAction))
            TypeModel.ThrowUnexpectedSubtype(typeof(pHitEntityAction), value.GetType());
        {
            long entityId = value.entity_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(entityId, writer);
        }
        {
            pChunkPosition chunkPosition = value.chunk_position;
            if (chunkPosition != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // The token from StartSubItem must be passed to EndSubItem after the inner Write.
                // That pairing is what closes the length-delimited field-2 frame around the nested
                // message.
                SubItemToken token = ProtoWriter.StartSubItem(chunkPosition, writer);
                Write(chunkPosition, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads entity_id and merges any chunk_position sub-messages into the instance.
    /// </summary>
    private static pHitEntityAction Read(pHitEntityAction value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null) ProtoReader.NoteObject(value = new pHitEntityAction(), reader);
                long entityId = reader.ReadInt64();
                value.entity_id = entityId;
                continue;
            }
            if (field == 2)
            {
                if (value == null) ProtoReader.NoteObject(value = new pHitEntityAction(), reader);
                // The existing chunk_position is passed in, so each later field-2 occurrence
                // merges into the same object instead of replacing it. For example, a first
                // occurrence carrying one coordinate and a second carrying another produce a
                // single pChunkPosition holding both.
                pChunkPosition current = value.chunk_position;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                pChunkPosition result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                // The property is assigned only when the inner Read returns a non-null result, so
                // the existing object is never replaced by null.
                if (result != null) value.chunk_position = result;
                continue;
            }
            if (value == null) ProtoReader.NoteObject(value = new pHitEntityAction(), reader);
            reader.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new pHitEntityAction(), reader);
        }
        return value;
    }

    /// <summary>
    /// Writes each element of item_stacks as a separate field-1 sub-message, in list order. A null
    /// list writes nothing for field 1.
    /// </summary>
    private static void Write(pInventory value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(pInventory))
            TypeModel.ThrowUnexpectedSubtype(typeof(pInventory), value.GetType());
        {
            List<pItemStack> itemStacks = value.item_stacks;
            if (itemStacks != null)
            {
                foreach (pItemStack itemStack in itemStacks)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(itemStack, writer);
                    Write(itemStack, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Appends each item-stack sub-message to the item_stacks list, in the order the sub-messages
    /// arrive.
    /// </summary>
    private static pInventory Read(pInventory value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null) ProtoReader.NoteObject(value = new pInventory(), reader);
                List<pItemStack> itemStacks = value.item_stacks;
                if (itemStacks == null) itemStacks = new List<pItemStack>();
                // The field number is captured so that TryReadFieldHeader can consume a run of
                // consecutive field-1 headers in one loop. A later, non-adjacent run re-enters
                // this branch and appends to the same list.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each element is read into a new object (null is passed), unlike single
                    // nested fields, which merge into the existing value.
                    pItemStack itemStack = Read((pItemStack)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    itemStacks.Add(itemStack);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (value == null) ProtoReader.NoteObject(value = new pInventory(), reader);
            reader.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new pInventory(), reader);
        }
        return value;
    }

    /// <summary>
    /// Writes slot unpacked, one field-1 header per int, and each item_stack as a field-2
    /// sub-message. Always writes is_player_inventory.
    /// </summary>
    private static void Write(pInventoryUpdatedEvent value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(pInventoryUpdatedEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(pInventoryUpdatedEvent), value.GetType());
        {
            List<int> slots = value.slot;
            if (slots != null)
            {
                // With slots [3, 7] this emits two separate field-1 varints, not one packed block.
                foreach (int slot in slots)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(slot, writer);
                }
            }
        }
        {
            List<pItemStack> itemStacks = value.item_stack;
            if (itemStacks != null)
            {
                foreach (pItemStack itemStack in itemStacks)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(itemStack, writer);
                    Write(itemStack, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            bool isPlayerInventory = value.is_player_inventory;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isPlayerInventory, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads slot, item_stack and is_player_inventory. Slot values are accepted in either the
    /// packed or the unpacked encoding.
    /// </summary>
    private static pInventoryUpdatedEvent Read(pInventoryUpdatedEvent value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null) ProtoReader.NoteObject(value = new pInventoryUpdatedEvent(), reader);
                List<int> slots = value.slot;
                if (slots == null) slots = new List<int>();
                // A Variant wire type means unpacked ints, one header each. A String wire type
                // means a packed block, read in the else branch. Both append to the same list, so
                // [3, 7] decodes the same way from either form.
                if (reader.WireType != WireType.String)
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        slots.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // HasSubValue keeps returning true until the packed block's length is used up.
                    // The loop therefore reads every varint in the block, for example 3 and then
                    // 7.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        slots.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (field == 2)
            {
                if (value == null) ProtoReader.NoteObject(value = new pInventoryUpdatedEvent(), reader);
                List<pItemStack> itemStacks = value.item_stack;
                if (itemStacks == null) itemStacks = new List<pItemStack>();
                // Consecutive field-2 headers are consumed in one loop, and each one yields a new
                // pItemStack appended in arrival order.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    pItemStack itemStack = Read((pItemStack)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    itemStacks.Add(itemStack);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 3)
            {
                if (value == null) ProtoReader.NoteObject(value = new pInventoryUpdatedEvent(), reader);
                // Field 3 is written unconditionally, so after a round trip it holds the sender's
                // value even when that value is false.
                bool isPlayerInventory = reader.ReadBoolean();
                value.is_player_inventory = isPlayerInventory;
                continue;
            }
            if (value == null) ProtoReader.NoteObject(value = new pInventoryUpdatedEvent(), reader);
            reader.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new pInventoryUpdatedEvent(), reader);
        }
        return value;
    }

    /// <summary>
    /// Writes item_stack as a field-1 sub-message only when it is not null. Otherwise only
    /// extension data is written.
    /// </summary>
    private static void Write(pItemEntity value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(pItemEntity))
            TypeModel.ThrowUnexpectedSubtype(typeof(pItemEntity), value.GetType());
        {
            pItemStack itemStack = value.item_stack;
            if (itemStack != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(itemStack, writer);
                Write(itemStack, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static pItemEntity Read(pItemEntity value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null) ProtoReader.NoteObject(value = new pItemEntity(), reader);
                // Merges into the current item_stack, so repeated field-1 occurrences build up one
                // pItemStack. A null result leaves the existing value in place.
                pItemStack current = value.item_stack;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                pItemStack result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                if (result != null) value.item_stack = result;
                continue;
            }
            if (value == null) ProtoReader.NoteObject(value = new pItemEntity(), reader);
            reader.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new pItemEntity(), reader);
        }
        return value;
    }

    /// <summary>
    /// Writes item_type and size as varints even when they are zero. Writes metadata only when it
    /// is non-zero.
    /// </summary>
    private static void Write(pItemStack value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(pItemStack))
            TypeModel.ThrowUnexpectedSubtype(typeof(pItemStack), value.GetType());
        {
            int itemType = value.item_type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemType, writer);
        }
        {
            int size = value.size;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(size, writer);
        }
        {
            int metadata = value.metadata;
            // A metadata value of 0 is omitted, and a reader that sees no field 3 leaves metadata
            // as the new instance holds it.
            if (metadata != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(metadata, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads each field as a plain int32. When a field is repeated, the last occurrence overwrites
    /// the earlier ones.
    /// </summary>
    private static pItemStack Read(pItemStack value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null) ProtoReader.NoteObject(value = new pItemStack(), reader);
                int itemType = reader.ReadInt32();
                value.item_type = itemType;
                continue;
            }
            if (field == 2)
            {
                if (value == null) ProtoReader.NoteObject(value = new pItemStack(), reader);
                int size = reader.ReadInt32();
                value.size = size;
                continue;
            }
            if (field == 3)
            {
                if (value == null) ProtoReader.NoteObject(value = new pItemStack(), reader);
                int metadata = reader.ReadInt32();
                value.metadata = metadata;
                continue;
            }
            if (value == null) ProtoReader.NoteObject(value = new pItemStack(), reader);
            reader.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new pItemStack(), reader);
        }
        return value;
    }

    /// <summary>
    /// Always writes should_restore_last_position, false included. Writes chunk_position as a
    /// field-2 sub-message only when it is not null.
    /// </summary>
    private static void Write(pJoinMapAction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(pJoinMapAction))
            TypeModel.ThrowUnexpectedSubtype(typeof(pJoinMapAction), value.GetType());
        {
            bool shouldRestoreLastPosition = value.should_restore_last_position;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(shouldRestoreLastPosition, writer);
        }
        {
            pChunkPosition chunkPosition = value.chunk_position;
            if (chunkPosition != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(chunkPosition, writer);
                Write(chunkPosition, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads should_restore_last_position and merges any chunk_position sub-messages into the
    /// instance.
    /// </summary>
    private static pJoinMapAction Read(pJoinMapAction value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null) ProtoReader.NoteObject(value = new pJoinMapAction(), reader);
                bool shouldRestoreLastPosition = reader.ReadBoolean();
                value.should_restore_last_position = shouldRestoreLastPosition;
                continue;
            }
            if (field == 2)
            {
                if (value == null) ProtoReader.NoteObject(value = new pJoinMapAction(), reader);
                // As with pHitEntityAction, the existing chunk_position is passed in so that
                // repeated field-2 sub-messages merge into one object.
                pChunkPosition current = value.chunk_position;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                pChunkPosition result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                if (result != null) value.chunk_position = result;
                continue;
            }
            if (value == null) ProtoReader.NoteObject(value = new pJoinMapAction(), reader);
            reader.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            ProtoReader.NoteObject(value = new pJoinMapAction(), reader);
        }
        return value;
    }
}
