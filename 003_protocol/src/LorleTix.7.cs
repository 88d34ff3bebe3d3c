using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
using System;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Serializes a pCloseBlockEntityAction as field 1 (a nested chunk position) and field 2 (the
    /// block index), followed by any unknown fields kept from an earlier read.
    /// </summary>
    private static void Write(pCloseBlockEntityAction obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance would be written with just these
        // fields, and its own data would be silently lost, so it fails here instead.
        if (obj.GetType() != typeof(pCloseBlockEntityAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCloseBlockEntityAction), obj.GetType());
        }
        pChunkPosition chunkPositionM = obj.chunk_position;
        // A null chunk position leaves field 1 out entirely. When the message is read back,
        // chunk_position then stays at whatever the new instance starts with.
        if (chunkPositionM != null)
        {
            // The nested message is length-prefixed, which is why it uses the String wire type.
            // The sub-item token has to close the same scope it opened, or the length prefix will
            // be wrong.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(chunkPositionM, writer);
            Write(chunkPositionM, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The block index is always written, even when it is zero. Readers therefore get an
        // explicit value rather than relying on a default.
        int blockIndex = obj.block_index;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(blockIndex, writer);
        // This re-emits fields that were read but not recognised. A message received from a newer
        // peer keeps those fields when it is forwarded.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Builds the instance lazily. If a caller instance is passed in, fields are merged into it. An
    /// empty payload still returns a new default instance, never null.
    /// </summary>
    private static pCloseBlockEntityAction Read(pCloseBlockEntityAction obj, ProtoReader reader)
    {
        // A field header of zero or less marks the end of this message or sub-item, which ends the
        // loop.
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        // The new object is registered with NoteObject before any field is filled.
                        // Reference tracking can then resolve back-references to it while its
                        // nested data is still being read.
                        pCloseBlockEntityAction obj2 = new pCloseBlockEntityAction();
                        ProtoReader.NoteObject(obj2, reader);
                        obj = obj2;
                    }
                    // The existing chunk position is passed down, so a repeated field 1 merges
                    // into the same object instead of replacing it.
                    pChunkPosition obj3 = obj.chunk_position;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    pChunkPosition obj4 = Read(obj3, reader);
                    ProtoReader.EndSubItem(token, reader);
                    pChunkPosition chunkPosition = obj4;
                    // A null result leaves the current chunk_position untouched.
                    if (chunkPosition != null)
                    {
                        obj.chunk_position = chunkPosition;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        pCloseBlockEntityAction obj5 = new pCloseBlockEntityAction();
                        ProtoReader.NoteObject(obj5, reader);
                        obj = obj5;
                    }
                    // If field 2 appears more than once, the last value wins.
                    int blockIndex = reader.ReadInt32();
                    obj.block_index = blockIndex;
                    break;
                default:
                    if (obj == null)
                    {
                        pCloseBlockEntityAction obj6 = new pCloseBlockEntityAction();
                        ProtoReader.NoteObject(obj6, reader);
                        obj = obj6;
                    }
                    // Unknown field numbers are stored, not dropped, so that Write can emit them
                    // again.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            pCloseBlockEntityAction obj7 = new pCloseBlockEntityAction();
            ProtoReader.NoteObject(obj7, reader);
            obj = obj7;
        }
        return obj;
    }

    /// <summary>
    /// This message has no declared fields. Everything it carries is extension data, which is
    /// copied through unchanged.
    /// </summary>
    private static void Write(pConsumeHandItemAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pConsumeHandItemAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pConsumeHandItemAction), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field is treated as unknown and stored. An empty body yields a plain new instance.
    /// </summary>
    private static pConsumeHandItemAction Read(pConsumeHandItemAction obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                pConsumeHandItemAction obj2 = new pConsumeHandItemAction();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pConsumeHandItemAction obj3 = new pConsumeHandItemAction();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// Like the other field-less messages, only extension data is written.
    /// </summary>
    private static void Write(pCow obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCow))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCow), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field is kept as extension data, and a default instance is returned when the body is
    /// empty.
    /// </summary>
    private static pCow Read(pCow obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                pCow obj2 = new pCow();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pCow obj3 = new pCow();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// Writes error_code as field 1. The field is always written, so every value it holds must
    /// appear in the table below.
    /// </summary>
    private static void Write(pCraftingFailedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCraftingFailedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCraftingFailedEvent), obj.GetType());
        }
        ActionError errorCode = obj.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ActionError actionError = errorCode;
        // The numbers written here are the wire values, and each must match the reverse table in
        // Read exactly. Renumbering a case breaks compatibility with peers that are already
        // deployed. The gaps at 6, 24 and 50 are never produced.
        switch (actionError)
        {
            case ActionError.ALIVE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case ActionError.ALREADY_LEFT_THIS_SERVER:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case ActionError.ALREADY_PARTICIPATING_IN_ACTIVITY:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case ActionError.ALREADY_PARTNERED:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case ActionError.ALREADY_SENT_REQUEST:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case ActionError.BAD_REQUEST:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case ActionError.BROKEN:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case ActionError.BUILD_LIMIT:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case ActionError.CANCELED:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case ActionError.CANCELED_BY_TIMEOUT:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case ActionError.CANT_LEAVE:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case ActionError.CANT_USE_ITEM_WHILE_CONSUMING:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case ActionError.CAPACITY:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case ActionError.CARRIABLE_LIMIT:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case ActionError.CLICK_SWING_COOLDOWN:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case ActionError.CONFIRMED:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case ActionError.COOLDOWN:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case ActionError.CORRUPTED_ITEM:
                ProtoWriter.WriteInt32(19, writer);
                break;
            case ActionError.DATABASE_FAILURE:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case ActionError.DECLINED:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case ActionError.ENERGY:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case ActionError.DEBUG_DISABLED:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case ActionError.ENOUGH_POWER_LIMIT:
                ProtoWriter.WriteInt32(25, writer);
                break;
            case ActionError.EXPIRED:
                ProtoWriter.WriteInt32(26, writer);
                break;
            case ActionError.FULL:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case ActionError.GATE_DEPENDENCIES_UNAVAILABLE:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case ActionError.GUILD_NAME_CONFLICT:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case ActionError.HAS_TIER_30_ARMOR:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case ActionError.HIT_RULE:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case ActionError.INAPPROPRIATE:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case ActionError.INCOMPLETE:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case ActionError.INSUFFICIENT_FUNDS:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case ActionError.INSUFFICIENT_INPUT:
                ProtoWriter.WriteInt32(35, writer);
                break;
            case ActionError.INVALID_EXPERTISE:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case ActionError.INVALID_INPUT:
                ProtoWriter.WriteInt32(37, writer);
                break;
            case ActionError.ITEM_BUSY:
                ProtoWriter.WriteInt32(38, writer);
                break;
            case ActionError.ITEM_REQUIRED:
                ProtoWriter.WriteInt32(39, writer);
                break;
            case ActionError.JOB_BLOCKED:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case ActionError.LEAVING:
                ProtoWriter.WriteInt32(41, writer);
                break;
            case ActionError.LEVEL_TOO_LOW:
                ProtoWriter.WriteInt32(42, writer);
                break;
            case ActionError.LEVEL_TOO_HIGH:
                ProtoWriter.WriteInt32(43, writer);
                break;
            case ActionError.LMS_ALREADY_HAVE_VOTED:
                ProtoWriter.WriteInt32(44, writer);
                break;
            case ActionError.LMS_GAME_FINISHED:
                ProtoWriter.WriteInt32(45, writer);
                break;
            case ActionError.LMS_PVP_DISABLED:
                ProtoWriter.WriteInt32(46, writer);
                break;
            case ActionError.LOGGED_OUT:
                ProtoWriter.WriteInt32(47, writer);
                break;
            case ActionError.NEED_ITEM:
                ProtoWriter.WriteInt32(48, writer);
                break;
            case ActionError.NEED_NEWER_VERSION:
                ProtoWriter.WriteInt32(49, writer);
                break;
            case ActionError.NETWORK_ERROR:
                ProtoWriter.WriteInt32(51, writer);
                break;
            case ActionError.NO_SLOTS_LEFT:
                ProtoWriter.WriteInt32(52, writer);
                break;
            case ActionError.NOT_FOUND:
                ProtoWriter.WriteInt32(53, writer);
                break;
            case ActionError.NOT_HOMED:
                ProtoWriter.WriteInt32(54, writer);
                break;
            case ActionError.NOT_IN_RELATIONSHIP:
                ProtoWriter.WriteInt32(55, writer);
                break;
            case ActionError.NOT_MODIFIED:
                ProtoWriter.WriteInt32(56, writer);
                break;
            case ActionError.NOT_ONLINE:
                ProtoWriter.WriteInt32(57, writer);
                break;
            case ActionError.NOT_REACHABLE:
                ProtoWriter.WriteInt32(58, writer);
                break;
            case ActionError.NOT_SENT:
                ProtoWriter.WriteInt32(59, writer);
                break;
            case ActionError.OUT_OF_BORDERS:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case ActionError.NOT_AVAILABLE:
                ProtoWriter.WriteInt32(61, writer);
                break;
            case ActionError.NOT_SEEN:
                ProtoWriter.WriteInt32(62, writer);
                break;
            case ActionError.PEOPLE_LIMIT:
                ProtoWriter.WriteInt32(63, writer);
                break;
            case ActionError.PERMISSIONS:
                ProtoWriter.WriteInt32(64, writer);
                break;
            case ActionError.PHASE_REQUIRED:
                ProtoWriter.WriteInt32(65, writer);
                break;
            case ActionError.PLATFORM_BLOCKED:
                ProtoWriter.WriteInt32(66, writer);
                break;
            case ActionError.PREREQUISITE_MISSING:
                ProtoWriter.WriteInt32(67, writer);
                break;
            case ActionError.PRIVATE:
                ProtoWriter.WriteInt32(68, writer);
                break;
            case ActionError.PROTECTED:
                ProtoWriter.WriteInt32(69, writer);
                break;
            case ActionError.PUBLIC:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case ActionError.QUIT:
                ProtoWriter.WriteInt32(71, writer);
                break;
            case ActionError.RANDOM_BEHAVIOUR:
                ProtoWriter.WriteInt32(72, writer);
                break;
            case ActionError.REGION_COMPROMISED:
                ProtoWriter.WriteInt32(73, writer);
                break;
            case ActionError.REGION_DESTROYED:
                ProtoWriter.WriteInt32(74, writer);
                break;
            case ActionError.REGION_FULL:
                ProtoWriter.WriteInt32(75, writer);
                break;
            case ActionError.REGION_OFFLINE:
                ProtoWriter.WriteInt32(76, writer);
                break;
            case ActionError.REPEAT_INTERACTION:
                ProtoWriter.WriteInt32(77, writer);
                break;
            case ActionError.REQUEST_SENT:
                ProtoWriter.WriteInt32(78, writer);
                break;
            case ActionError.SERVER_IMMATURE:
                ProtoWriter.WriteInt32(79, writer);
                break;
            case ActionError.SERVER_REMOVED:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case ActionError.SETTING_DISABLED:
                ProtoWriter.WriteInt32(81, writer);
                break;
            case ActionError.STYLING_POINT_LIMIT:
                ProtoWriter.WriteInt32(82, writer);
                break;
            case ActionError.STYLING_POINT_REQUIREMENT_UNFULFILLED:
                ProtoWriter.WriteInt32(83, writer);
                break;
            case ActionError.SUBSCRIBER_ONLY:
                ProtoWriter.WriteInt32(84, writer);
                break;
            case ActionError.SUCCESS:
                ProtoWriter.WriteInt32(85, writer);
                break;
            default:
                // A value missing from the table throws instead of writing a number that the other
                // side could not map back.
                ProtoWriter.ThrowEnumException(writer, actionError);
                break;
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as an ActionError through the reverse table, and keeps any other field as
    /// extension data.
    /// </summary>
    private static pCraftingFailedEvent Read(pCraftingFailedEvent obj, ProtoReader reader)
    {
        // This holds the last decoded value across loop iterations. A repeated field 1 therefore
        // overwrites error_code, and the last value wins.
        ActionError actionError = default(ActionError);
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    pCraftingFailedEvent obj2 = new pCraftingFailedEvent();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    pCraftingFailedEvent obj3 = new pCraftingFailedEvent();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                int actionError2 = reader.ReadInt32();
                ActionError actionError3;
                // This table must mirror the one in Write. A number not listed here, including 6,
                // 24 and 50, is rejected.
                switch (actionError2)
                {
                    case 1:
                        actionError3 = ActionError.ALIVE;
                        break;
                    case 2:
                        actionError3 = ActionError.ALREADY_LEFT_THIS_SERVER;
                        break;
                    case 3:
                        actionError3 = ActionError.ALREADY_PARTICIPATING_IN_ACTIVITY;
                        break;
                    case 4:
                        actionError3 = ActionError.ALREADY_PARTNERED;
                        break;
                    case 5:
                        actionError3 = ActionError.ALREADY_SENT_REQUEST;
                        break;
                    case 7:
                        actionError3 = ActionError.BAD_REQUEST;
                        break;
                    case 8:
                        actionError3 = ActionError.BROKEN;
                        break;
                    case 9:
                        actionError3 = ActionError.BUILD_LIMIT;
                        break;
                    case 10:
                        actionError3 = ActionError.CANCELED;
                        break;
                    case 11:
                        actionError3 = ActionError.CANCELED_BY_TIMEOUT;
                        break;
                    case 12:
                        actionError3 = ActionError.CANT_LEAVE;
                        break;
                    case 13:
                        actionError3 = ActionError.CANT_USE_ITEM_WHILE_CONSUMING;
                        break;
                    case 14:
                        actionError3 = ActionError.CAPACITY;
                        break;
                    case 15:
                        actionError3 = ActionError.CARRIABLE_LIMIT;
                        break;
                    case 16:
                        actionError3 = ActionError.CLICK_SWING_COOLDOWN;
                        break;
                    case 17:
                        actionError3 = ActionError.CONFIRMED;
                        break;
                    case 18:
                        actionError3 = ActionError.COOLDOWN;
                        break;
                    case 19:
                        actionError3 = ActionError.CORRUPTED_ITEM;
                        break;
                    case 20:
                        actionError3 = ActionError.DATABASE_FAILURE;
                        break;
                    case 21:
                        actionError3 = ActionError.DECLINED;
                        break;
                    case 22:
                        actionError3 = ActionError.ENERGY;
                        break;
                    case 23:
                        actionError3 = ActionError.DEBUG_DISABLED;
                        break;
                    case 25:
                        actionError3 = ActionError.ENOUGH_POWER_LIMIT;
                        break;
                    case 26:
                        actionError3 = ActionError.EXPIRED;
                        break;
                    case 27:
                        actionError3 = ActionError.FULL;
                        break;
                    case 28:
                        actionError3 = ActionError.GATE_DEPENDENCIES_UNAVAILABLE;
                        break;
                    case 29:
                        actionError3 = ActionError.GUILD_NAME_CONFLICT;
                        break;
                    case 30:
                        actionError3 = ActionError.HAS_TIER_30_ARMOR;
                        break;
                    case 31:
                        actionError3 = ActionError.HIT_RULE;
                        break;
                    case 32:
                        actionError3 = ActionError.INAPPROPRIATE;
                        break;
                    case 33:
                        actionError3 = ActionError.INCOMPLETE;
                        break;
                    case 34:
                        actionError3 = ActionError.INSUFFICIENT_FUNDS;
                        break;
                    case 35:
                        actionError3 = ActionError.INSUFFICIENT_INPUT;
                        break;
                    case 36:
                        actionError3 = ActionError.INVALID_EXPERTISE;
                        break;
                    case 37:
                        actionError3 = ActionError.INVALID_INPUT;
                        break;
                    case 38:
                        actionError3 = ActionError.ITEM_BUSY;
                        break;
                    case 39:
                        actionError3 = ActionError.ITEM_REQUIRED;
                        break;
                    case 40:
                        actionError3 = ActionError.JOB_BLOCKED;
                        break;
                    case 41:
                        actionError3 = ActionError.LEAVING;
                        break;
                    case 42:
                        actionError3 = ActionError.LEVEL_TOO_LOW;
                        break;
                    case 43:
                        actionError3 = ActionError.LEVEL_TOO_HIGH;
                        break;
                    case 44:
                        actionError3 = ActionError.LMS_ALREADY_HAVE_VOTED;
                        break;
                    case 45:
                        actionError3 = ActionError.LMS_GAME_FINISHED;
                        break;
                    case 46:
                        actionError3 = ActionError.LMS_PVP_DISABLED;
                        break;
                    case 47:
                        actionError3 = ActionError.LOGGED_OUT;
                        break;
                    case 48:
                        actionError3 = ActionError.NEED_ITEM;
                        break;
                    case 49:
                        actionError3 = ActionError.NEED_NEWER_VERSION;
                        break;
                    case 51:
                        actionError3 = ActionError.NETWORK_ERROR;
                        break;
                    case 52:
                        actionError3 = ActionError.NO_SLOTS_LEFT;
                        break;
                    case 53:
                        actionError3 = ActionError.NOT_FOUND;
                        break;
                    case 54:
                        actionError3 = ActionError.NOT_HOMED;
                        break;
                    case 55:
                        actionError3 = ActionError.NOT_IN_RELATIONSHIP;
                        break;
                    case 56:
                        actionError3 = ActionError.NOT_MODIFIED;
                        break;
                    case 57:
                        actionError3 = ActionError.NOT_ONLINE;
                        break;
                    case 58:
                        actionError3 = ActionError.NOT_REACHABLE;
                        break;
                    case 59:
                        actionError3 = ActionError.NOT_SENT;
                        break;
                    case 60:
                        actionError3 = ActionError.OUT_OF_BORDERS;
                        break;
                    case 61:
                        actionError3 = ActionError.NOT_AVAILABLE;
                        break;
                    case 62:
                        actionError3 = ActionError.NOT_SEEN;
                        break;
                    case 63:
                        actionError3 = ActionError.PEOPLE_LIMIT;
                        break;
                    case 64:
                        actionError3 = ActionError.PERMISSIONS;
                        break;
                    case 65:
                        actionError3 = ActionError.PHASE_REQUIRED;
                        break;
                    case 66:
                        actionError3 = ActionError.PLATFORM_BLOCKED;
                        break;
                    case 67:
                        actionError3 = ActionError.PREREQUISITE_MISSING;
                        break;
                    case 68:
                        actionError3 = ActionError.PRIVATE;
                        break;
                    case 69:
                        actionError3 = ActionError.PROTECTED;
                        break;
                    case 70:
                        actionError3 = ActionError.PUBLIC;
                        break;
                    case 71:
                        actionError3 = ActionError.QUIT;
                        break;
                    case 72:
                        actionError3 = ActionError.RANDOM_BEHAVIOUR;
                        break;
                    case 73:
                        actionError3 = ActionError.REGION_COMPROMISED;
                        break;
                    case 74:
                        actionError3 = ActionError.REGION_DESTROYED;
                        break;
                    case 75:
                        actionError3 = ActionError.REGION_FULL;
                        break;
                    case 76:
                        actionError3 = ActionError.REGION_OFFLINE;
                        break;
                    case 77:
                        actionError3 = ActionError.REPEAT_INTERACTION;
                        break;
                    case 78:
                        actionError3 = ActionError.REQUEST_SENT;
                        break;
                    case 79:
                        actionError3 = ActionError.SERVER_IMMATURE;
                        break;
                    case 80:
                        actionError3 = ActionError.SERVER_REMOVED;
                        break;
                    case 81:
                        actionError3 = ActionError.SETTING_DISABLED;
                        break;
                    case 82:
                        actionError3 = ActionError.STYLING_POINT_LIMIT;
                        break;
                    case 83:
                        actionError3 = ActionError.STYLING_POINT_REQUIREMENT_UNFULFILLED;
                        break;
                    case 84:
                        actionError3 = ActionError.SUBSCRIBER_ONLY;
                        break;
                    case 85:
                        actionError3 = ActionError.SUCCESS;
                        break;
                    default:
                        // This call throws. The assignment after it exists only to satisfy C#
                        // definite-assignment rules.
                        reader.ThrowEnumException(typeof(ActionError), actionError2);
                        actionError3 = actionError;
                        break;
                }
                actionError = actionError3;
                obj.error_code = actionError;
            }
        }
        if (obj == null)
        {
            pCraftingFailedEvent obj4 = new pCraftingFailedEvent();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }

    /// <summary>
    /// This message has no declared fields of its own, so only extension data is written.
    /// </summary>
    private static void Write(pCraftingSucceededEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCraftingSucceededEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCraftingSucceededEvent), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field is kept as extension data, and an empty body still yields a new instance.
    /// </summary>
    private static pCraftingSucceededEvent Read(pCraftingSucceededEvent obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                pCraftingSucceededEvent obj2 = new pCraftingSucceededEvent();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pCraftingSucceededEvent obj3 = new pCraftingSucceededEvent();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// The recipe id is always written as field 1, even when it is zero.
    /// </summary>
    private static void Write(pCraftItemAction obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pCraftItemAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(pCraftItemAction), obj.GetType());
        }
        int recipeId = obj.recipe_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(recipeId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static pCraftItemAction Read(pCraftItemAction obj, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            // If field 1 is repeated, the last value wins. The continue statement skips the
            // extension-data path for known fields.
            if (num == 1)
            {
                if (obj == null)
                {
                    pCraftItemAction obj4 = new pCraftItemAction();
                    ProtoReader.NoteObject(obj4, reader);
                    obj = obj4;
                }
                int recipeId = reader.ReadInt32();
                obj.recipe_id = recipeId;
                continue;
            }
            if (obj == null)
            {
                pCraftItemAction obj2 = new pCraftItemAction();
                ProtoReader.NoteObject(obj2, reader);
                obj = obj2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            pCraftItemAction obj3 = new pCraftItemAction();
            ProtoReader.NoteObject(obj3, reader);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// This writes a bare enum value, so no subtype check or extension data applies. The wire
    /// values are STEAM as 1 and HTTP as 2, and any other value throws. Readers must use the same
    /// numbers.
    /// </summary>
    private static void Write(pCredentialsType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case pCredentialsType.STEAM:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case pCredentialsType.HTTP:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
}
