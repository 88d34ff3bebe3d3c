#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Deserializes an open-block-entity-failed event from the reader. Field 1 holds the action
    /// error code, and any other field number goes into the instance's extension data. The instance
    /// is created lazily, on the first field seen or after the loop, so the method never returns
    /// null, even for an empty message.
    /// </summary>
    private static global::protocol.pOpenBlockEntityFailedEvent Read(global::protocol.pOpenBlockEntityFailedEvent instance, global::ProtoBuf.ProtoReader source)
    {
        // This local starts at the enum default. The wire value is first translated into it, and
        // only then copied onto the instance.
        global::protocol.ActionError error_code = default(global::protocol.ActionError);
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-message,
        // and that ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Creation is deferred until a field is actually present. A caller that passed
                    // in an existing instance therefore has its fields merged into rather than
                    // replaced.
                    if (instance == null)
                    {
                        instance = new global::protocol.pOpenBlockEntityFailedEvent();
                        // The new object is registered with the reader as soon as it exists. This
                        // happens before any nested data is read, so reference tracking can
                        // resolve it.
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    int value = source.ReadInt32();
                    // The wire integer is mapped to the enum explicitly, case by case, instead of
                    // being cast. Any number without a case is rejected. The numbering skips 6, 24
                    // and 50, so those values throw here. The same numbers must be kept in step
                    // with the error-code switch in the pick-item-failed writer, or messages will
                    // not round-trip.
                    switch (value)
                    {
                        case 1:
                        {
                            error_code = global::protocol.ActionError.NotActiveInventory;
                            break;
                        }
                        case 2:
                        {
                            error_code = global::protocol.ActionError.EntityNotFound;
                            break;
                        }
                        case 3:
                        {
                            error_code = global::protocol.ActionError.BreakBlockEventFailedPostValidation;
                            break;
                        }
                        case 4:
                        {
                            error_code = global::protocol.ActionError.ReasonFull;
                            break;
                        }
                        case 5:
                        {
                            error_code = global::protocol.ActionError.ReasonNotFound;
                            break;
                        }
                        case 7:
                        {
                            error_code = global::protocol.ActionError.ItemPickupEventFailedSentByServer;
                            break;
                        }
                        case 8:
                        {
                            error_code = global::protocol.ActionError.ItemPickupEventFailedSentByClient;
                            break;
                        }
                        case 9:
                        {
                            error_code = global::protocol.ActionError.ItemDropEventFailedSentByServer;
                            break;
                        }
                        case 10:
                        {
                            error_code = global::protocol.ActionError.ItemDropEventFailedSentByClient;
                            break;
                        }
                        case 11:
                        {
                            error_code = global::protocol.ActionError.NotBackpack;
                            break;
                        }
                        case 12:
                        {
                            error_code = global::protocol.ActionError.NotPlayerOwnerOfBackpack;
                            break;
                        }
                        case 13:
                        {
                            error_code = global::protocol.ActionError.NotPlayerOwnerOfReason;
                            break;
                        }
                        case 14:
                        {
                            error_code = global::protocol.ActionError.InventoryMoreThan2Users;
                            break;
                        }
                        case 15:
                        {
                            error_code = global::protocol.ActionError.PartialInventory;
                            break;
                        }
                        case 16:
                        {
                            error_code = global::protocol.ActionError.NoInventoryIsOpen;
                            break;
                        }
                        case 17:
                        {
                            error_code = global::protocol.ActionError.TradeIsNotInsideContainerInven;
                            break;
                        }
                        case 18:
                        {
                            error_code = global::protocol.ActionError.CanNotFindEntityFromTrade;
                            break;
                        }
                        case 19:
                        {
                            error_code = global::protocol.ActionError.BlockWillBreak;
                            break;
                        }
                        case 20:
                        {
                            error_code = global::protocol.ActionError.ForbiddenBlockPlace;
                            break;
                        }
                        case 21:
                        {
                            error_code = global::protocol.ActionError.NotEnoughStamina;
                            break;
                        }
                        case 22:
                        {
                            error_code = global::protocol.ActionError.MarkedBlockChangedIsntExist;
                            break;
                        }
                        case 23:
                        {
                            error_code = global::protocol.ActionError.MarkedOrReadyNotExist;
                            break;
                        }
                        case 25:
                        {
                            error_code = global::protocol.ActionError.WMCAuthorizationError;
                            break;
                        }
                        case 26:
                        {
                            error_code = global::protocol.ActionError.ItemNotFoundUnboxPakedItem;
                            break;
                        }
                        case 27:
                        {
                            error_code = global::protocol.ActionError.GETHSIGNERROR;
                            break;
                        }
                        case 28:
                        {
                            error_code = global::protocol.ActionError.BLOCKCHAINDOWN;
                            break;
                        }
                        case 29:
                        {
                            error_code = global::protocol.ActionError.MOVE_RANGE_TOO_BIG;
                            break;
                        }
                        case 30:
                        {
                            error_code = global::protocol.ActionError.CONTROLLEDDESTVECTOR_TOO_HIGH;
                            break;
                        }
                        case 31:
                        {
                            error_code = global::protocol.ActionError.CONTROLLEDDESTVECTOR_TOO_FAR;
                            break;
                        }
                        case 32:
                        {
                            error_code = global::protocol.ActionError.MANUALCONTROL_TIMESTEP_TOO_BIG;
                            break;
                        }
                        case 33:
                        {
                            error_code = global::protocol.ActionError.MAX_MARKED_BLOCKS_LIMIT;
                            break;
                        }
                        case 34:
                        {
                            error_code = global::protocol.ActionError.RESPAWN_INVALID_POSITION;
                            break;
                        }
                        case 35:
                        {
                            error_code = global::protocol.ActionError.FAST_MOVING;
                            break;
                        }
                        case 36:
                        {
                            error_code = global::protocol.ActionError.CanNotPickupItem;
                            break;
                        }
                        case 37:
                        {
                            error_code = global::protocol.ActionError.LIMITED_ECOSYSTEMS_REACHED;
                            break;
                        }
                        case 38:
                        {
                            error_code = global::protocol.ActionError.DEVELOPER_NOT_HOST_SIGNER;
                            break;
                        }
                        case 39:
                        {
                            error_code = global::protocol.ActionError.INVALID_INPUT_TARGET;
                            break;
                        }
                        case 40:
                        {
                            error_code = global::protocol.ActionError.USER_NOT_TARGET;
                            break;
                        }
                        case 41:
                        {
                            error_code = global::protocol.ActionError.ENTITY_NOT_USABLE;
                            break;
                        }
                        case 42:
                        {
                            error_code = global::protocol.ActionError.SIGNUP_FAILED_BETA_AUTH_FAILED;
                            break;
                        }
                        case 43:
                        {
                            error_code = global::protocol.ActionError.RESPAWN_FAILED_USER_NOT_DEAD;
                            break;
                        }
                        case 44:
                        {
                            error_code = global::protocol.ActionError.CANNOT_JUMP_WHILE_RESTING;
                            break;
                        }
                        case 45:
                        {
                            error_code = global::protocol.ActionError.FAST_BLOCK_CHANGING;
                            break;
                        }
                        case 46:
                        {
                            error_code = global::protocol.ActionError.INPUT_ACTOR_NOT_FOUND;
                            break;
                        }
                        case 47:
                        {
                            error_code = global::protocol.ActionError.INPUT_ACTOR_TARGET_MUST_BE_FALSE;
                            break;
                        }
                        case 48:
                        {
                            error_code = global::protocol.ActionError.CANNOT_CHANGE_TO_CONTROLLED;
                            break;
                        }
                        case 49:
                        {
                            error_code = global::protocol.ActionError.NO_AVAILABLE_ECOSYSTEMS;
                            break;
                        }
                        case 51:
                        {
                            error_code = global::protocol.ActionError.CHUNK_POSITION_EXCEPTION;
                            break;
                        }
                        case 52:
                        {
                            error_code = global::protocol.ActionError.ENTITY_POSITION_EXCEPTION;
                            break;
                        }
                        case 53:
                        {
                            error_code = global::protocol.ActionError.ENTITY_VELOCITY_EXCEPTION;
                            break;
                        }
                        case 54:
                        {
                            error_code = global::protocol.ActionError.SEND_CONTROLLED_DEST_VECTOR_EXCEPTION;
                            break;
                        }
                        case 55:
                        {
                            error_code = global::protocol.ActionError.SEND_CONTROLLED_GROUND_MOVEMENT_EXCEPTION;
                            break;
                        }
                        case 56:
                        {
                            error_code = global::protocol.ActionError.SEND_CONTROLLED_HANG_MOVEMENT_EXCEPTION;
                            break;
                        }
                        case 57:
                        {
                            error_code = global::protocol.ActionError.SEND_CONTROLLED_LOOK_DIR_EXCEPTION;
                            break;
                        }
                        case 58:
                        {
                            error_code = global::protocol.ActionError.CONTROLLED_MOVEMENT_CONFIRM_EXCEPTION;
                            break;
                        }
                        case 59:
                        {
                            error_code = global::protocol.ActionError.READY_STATE_CANCEL_EXCEPTION;
                            break;
                        }
                        case 60:
                        {
                            error_code = global::protocol.ActionError.KICK_TOPIC_EXCEPTION;
                            break;
                        }
                        case 61:
                        {
                            error_code = global::protocol.ActionError.DEFAULT_EXCEPTION;
                            break;
                        }
                        case 62:
                        {
                            error_code = global::protocol.ActionError.EMPTY_TOKEN_EXCEPTION;
                            break;
                        }
                        case 63:
                        {
                            error_code = global::protocol.ActionError.TIMEOUT;
                            break;
                        }
                        case 64:
                        {
                            error_code = global::protocol.ActionError.TOO_MANY_REQUESTS;
                            break;
                        }
                        case 65:
                        {
                            error_code = global::protocol.ActionError.PASSWORD_TOO_WEAK;
                            break;
                        }
                        case 66:
                        {
                            error_code = global::protocol.ActionError.THIRD_PARTY_AUTH_ERROR;
                            break;
                        }
                        case 67:
                        {
                            error_code = global::protocol.ActionError.EXTERNAL_SERVICE_ERROR;
                            break;
                        }
                        case 68:
                        {
                            error_code = global::protocol.ActionError.ATTACHMENT_ENTITY_NULL;
                            break;
                        }
                        case 69:
                        {
                            error_code = global::protocol.ActionError.IGNORED_ATTACHMENT_REQUEST;
                            break;
                        }
                        case 70:
                        {
                            error_code = global::protocol.ActionError.ATTACH_SERVER_DETACH_ERROR;
                            break;
                        }
                        case 71:
                        {
                            error_code = global::protocol.ActionError.ATTACH_INVALID;
                            break;
                        }
                        case 72:
                        {
                            error_code = global::protocol.ActionError.ATTACH_NOT_ATTACHED;
                            break;
                        }
                        case 73:
                        {
                            error_code = global::protocol.ActionError.ATTACH_PLAYER_NOT_SELF_OR_SERVER;
                            break;
                        }
                        case 74:
                        {
                            error_code = global::protocol.ActionError.ATTACH_INVALID_HETEROGENOUS_TARGET;
                            break;
                        }
                        case 75:
                        {
                            error_code = global::protocol.ActionError.MAX_ATTACH_LIMIT;
                            break;
                        }
                        case 76:
                        {
                            error_code = global::protocol.ActionError.NOT_ALLOWED_IN_COMBAT;
                            break;
                        }
                        case 77:
                        {
                            error_code = global::protocol.ActionError.ATTACH_FAILED_NO_NOUSER;
                            break;
                        }
                        case 78:
                        {
                            error_code = global::protocol.ActionError.TRADE_WITH_NO_USER_NOT_ALLOWED;
                            break;
                        }
                        case 79:
                        {
                            error_code = global::protocol.ActionError.USER_IS_NULL_OR_STAFF_USER;
                            break;
                        }
                        case 80:
                        {
                            error_code = global::protocol.ActionError.INPUT_BOOTED_DUE_DB_ERROR;
                            break;
                        }
                        case 81:
                        {
                            error_code = global::protocol.ActionError.INPUT_BOOTED_DUE_DATA_ERROR;
                            break;
                        }
                        case 82:
                        {
                            error_code = global::protocol.ActionError.INPUT_BOOTED_DUE_INTERNAL_ERROR;
                            break;
                        }
                        case 83:
                        {
                            error_code = global::protocol.ActionError.PASSWORD_RESET_USER_NOT_FOUND;
                            break;
                        }
                        case 84:
                        {
                            error_code = global::protocol.ActionError.PASSWORD_RESET_IF_EMAIL_MATCH;
                            break;
                        }
                        case 85:
                        {
                            error_code = global::protocol.ActionError.PASSWORD_RESET_LINK_INVALID;
                            break;
                        }
                        // An unknown code raises an enum exception from the reader rather than
                        // storing an undefined enum value. For example, a wire value of 6 or 86
                        // fails here.
                        default:
                            source.ThrowEnumException(typeof(global::protocol.ActionError), value);
                            break;
                    }
                    // The assignment happens only after the switch completes. If the same field
                    // appears twice in one message, the last occurrence wins.
                    instance.error_code = error_code;

                    break;
                }

                // Unknown field numbers are preserved as extension data, not dropped. Writers that
                // append extension data can then pass them on unchanged.
                default:
                {
                    if (instance == null)
                    {
                        instance = new global::protocol.pOpenBlockEntityFailedEvent();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }

        // A message with no fields at all still yields a fresh, registered instance, and its error
        // code keeps the type's own default.
        if (instance == null)
        {
            instance = new global::protocol.pOpenBlockEntityFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Serializes a pick-item request: field 1 is the entity id as a varint, and field 2 is the
    /// chunk position as a length-prefixed sub-message, written only when it is not null.
    /// </summary>
    private static void Write(global::protocol.pPickItemAction instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance would be written without its extra
        // members, so it throws instead.
        if (instance.GetType() != typeof(global::protocol.pPickItemAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pPickItemAction), instance.GetType());

        // Field 1 is always written, even when the entity id is zero. A reader therefore always
        // sees it, and the message is never empty.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
        // WriteInt64 encodes the value as a plain varint, not zigzag. A negative id takes ten
        // bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteInt64(instance.entity_id, dest);
        // A null chunk position is simply omitted. On read, the field is then absent and the
        // instance keeps whatever it already held.
        if (instance.chunk_position != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix, and EndSubItem fills it in once the nested
            // writer finishes. The two calls must always be paired around the nested write, in
            // this order.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.chunk_position, dest);
            // This overload resolves to the chunk-position writer by the argument's static type.
            Write(instance.chunk_position, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }

        // Unknown fields captured during an earlier read are re-emitted after the known ones, so
        // data passes through a read–write cycle intact.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Deserializes a pick-item request. Field 1 is the entity id, and field 2 is a nested chunk
    /// position. Other fields go to extension data. As with the other readers, an instance is
    /// always returned, even for an empty input.
    /// </summary>
    private static global::protocol.pPickItemAction Read(global::protocol.pPickItemAction instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new global::protocol.pPickItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    // ReadInt64 matches the plain varint written for field 1. Reading this with a
                    // zigzag variant would corrupt negative ids.
                    instance.entity_id = source.ReadInt64();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new global::protocol.pPickItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    // The existing chunk position is handed to the nested reader. A repeated field
                    // 2 is therefore merged into the current object rather than starting from
                    // scratch.
                    var obj = instance.chunk_position;
                    // The token bounds the reader to the sub-message length. EndSubItem must
                    // follow the nested read, or the outer field loop would keep consuming the
                    // child's bytes.
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newObj = Read(obj, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::protocol.pChunkPosition chunkPosition = (global::protocol.pChunkPosition)newObj;
                    // The property is overwritten only when the nested read produced an object. A
                    // null result leaves the current value as it was.
                    if (chunkPosition != null)
                    {
                        instance.chunk_position = chunkPosition;
                    }

                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new global::protocol.pPickItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }

        // With no fields present, a default instance is created so that callers never receive
        // null.
        if (instance == null)
        {
            instance = new global::protocol.pPickItemAction();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Serializes a pick-item-failed event: field 1 is the action error code, and field 2 is the
    /// entity id, both as varints, followed by any retained extension data.
    /// </summary>
    private static void Write(global::protocol.pPickItemFailedEvent instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::protocol.pPickItemFailedEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pPickItemFailedEvent), instance.GetType());

        // The header is written before the value is validated. If the code is unknown, the throw
        // below leaves a partial header in the stream, so the writer's output should not be used
        // after that failure.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
        // Each enum member is mapped to a fixed wire number instead of its underlying value.
        // Adding a member to ActionError means adding a case here and in every reader switch.
        // Without both, writing throws, or reading rejects the new number.
        switch (instance.error_code)
        {
            case global::protocol.ActionError.NotActiveInventory:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                break;
            }
            case global::protocol.ActionError.EntityNotFound:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                break;
            }
            case global::protocol.ActionError.BreakBlockEventFailedPostValidation:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                break;
            }
            case global::protocol.ActionError.ReasonFull:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                break;
            }
            case global::protocol.ActionError.ReasonNotFound:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
                break;
            }
            case global::protocol.ActionError.ItemPickupEventFailedSentByServer:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
                break;
            }
            case global::protocol.ActionError.ItemPickupEventFailedSentByClient:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
                break;
            }
            case global::protocol.ActionError.ItemDropEventFailedSentByServer:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest);
                break;
            }
            case global::protocol.ActionError.ItemDropEventFailedSentByClient:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, dest);
                break;
            }
            case global::protocol.ActionError.NotBackpack:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, dest);
                break;
            }
            case global::protocol.ActionError.NotPlayerOwnerOfBackpack:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
                break;
            }
            case global::protocol.ActionError.NotPlayerOwnerOfReason:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
                break;
            }
            case global::protocol.ActionError.InventoryMoreThan2Users:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)14, dest);
                break;
            }
            case global::protocol.ActionError.PartialInventory:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)15, dest);
                break;
            }
            case global::protocol.ActionError.NoInventoryIsOpen:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
                break;
            }
            case global::protocol.ActionError.TradeIsNotInsideContainerInven:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)17, dest);
                break;
            }
            case global::protocol.ActionError.CanNotFindEntityFromTrade:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)18, dest);
                break;
            }
            case global::protocol.ActionError.BlockWillBreak:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)19, dest);
                break;
            }
            case global::protocol.ActionError.ForbiddenBlockPlace:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, dest);
                break;
            }
            case global::protocol.ActionError.NotEnoughStamina:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)21, dest);
                break;
            }
            case global::protocol.ActionError.MarkedBlockChangedIsntExist:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)22, dest);
                break;
            }
            case global::protocol.ActionError.MarkedOrReadyNotExist:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)23, dest);
                break;
            }
            case global::protocol.ActionError.WMCAuthorizationError:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)25, dest);
                break;
            }
            case global::protocol.ActionError.ItemNotFoundUnboxPakedItem:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)26, dest);
                break;
            }
            case global::protocol.ActionError.GETHSIGNERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)27, dest);
                break;
            }
            case global::protocol.ActionError.BLOCKCHAINDOWN:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)28, dest);
                break;
            }
            case global::protocol.ActionError.MOVE_RANGE_TOO_BIG:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)29, dest);
                break;
            }
            case global::protocol.ActionError.CONTROLLEDDESTVECTOR_TOO_HIGH:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, dest);
                break;
            }
            case global::protocol.ActionError.CONTROLLEDDESTVECTOR_TOO_FAR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)31, dest);
                break;
            }
            case global::protocol.ActionError.MANUALCONTROL_TIMESTEP_TOO_BIG:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)32, dest);
                break;
            }
            case global::protocol.ActionError.MAX_MARKED_BLOCKS_LIMIT:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)33, dest);
                break;
            }
            case global::protocol.ActionError.RESPAWN_INVALID_POSITION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)34, dest);
                break;
            }
            case global::protocol.ActionError.FAST_MOVING:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)35, dest);
                break;
            }
            case global::protocol.ActionError.CanNotPickupItem:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)36, dest);
                break;
            }
            case global::protocol.ActionError.LIMITED_ECOSYSTEMS_REACHED:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)37, dest);
                break;
            }
            case global::protocol.ActionError.DEVELOPER_NOT_HOST_SIGNER:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)38, dest);
                break;
            }
            case global::protocol.ActionError.INVALID_INPUT_TARGET:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)39, dest);
                break;
            }
            case global::protocol.ActionError.USER_NOT_TARGET:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)40, dest);
                break;
            }
            case global::protocol.ActionError.ENTITY_NOT_USABLE:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)41, dest);
                break;
            }
            case global::protocol.ActionError.SIGNUP_FAILED_BETA_AUTH_FAILED:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)42, dest);
                break;
            }
            case global::protocol.ActionError.RESPAWN_FAILED_USER_NOT_DEAD:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)43, dest);
                break;
            }
            case global::protocol.ActionError.CANNOT_JUMP_WHILE_RESTING:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)44, dest);
                break;
            }
            case global::protocol.ActionError.FAST_BLOCK_CHANGING:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)45, dest);
                break;
            }
            case global::protocol.ActionError.INPUT_ACTOR_NOT_FOUND:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)46, dest);
                break;
            }
            case global::protocol.ActionError.INPUT_ACTOR_TARGET_MUST_BE_FALSE:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)47, dest);
                break;
            }
            case global::protocol.ActionError.CANNOT_CHANGE_TO_CONTROLLED:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)48, dest);
                break;
            }
            case global::protocol.ActionError.NO_AVAILABLE_ECOSYSTEMS:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)49, dest);
                break;
            }
            case global::protocol.ActionError.CHUNK_POSITION_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)51, dest);
                break;
            }
            case global::protocol.ActionError.ENTITY_POSITION_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)52, dest);
                break;
            }
            case global::protocol.ActionError.ENTITY_VELOCITY_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)53, dest);
                break;
            }
            case global::protocol.ActionError.SEND_CONTROLLED_DEST_VECTOR_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)54, dest);
                break;
            }
            case global::protocol.ActionError.SEND_CONTROLLED_GROUND_MOVEMENT_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)55, dest);
                break;
            }
            case global::protocol.ActionError.SEND_CONTROLLED_HANG_MOVEMENT_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)56, dest);
                break;
            }
            case global::protocol.ActionError.SEND_CONTROLLED_LOOK_DIR_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)57, dest);
                break;
            }
            case global::protocol.ActionError.CONTROLLED_MOVEMENT_CONFIRM_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)58, dest);
                break;
            }
            case global::protocol.ActionError.READY_STATE_CANCEL_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)59, dest);
                break;
            }
            case global::protocol.ActionError.KICK_TOPIC_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, dest);
                break;
            }
            case global::protocol.ActionError.DEFAULT_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)61, dest);
                break;
            }
            case global::protocol.ActionError.EMPTY_TOKEN_EXCEPTION:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)62, dest);
                break;
            }
            case global::protocol.ActionError.TIMEOUT:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)63, dest);
                break;
            }
            case global::protocol.ActionError.TOO_MANY_REQUESTS:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)64, dest);
                break;
            }
            case global::protocol.ActionError.PASSWORD_TOO_WEAK:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)65, dest);
                break;
            }
            case global::protocol.ActionError.THIRD_PARTY_AUTH_ERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)66, dest);
                break;
            }
            case global::protocol.ActionError.EXTERNAL_SERVICE_ERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)67, dest);
                break;
            }
            case global::protocol.ActionError.ATTACHMENT_ENTITY_NULL:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)68, dest);
                break;
            }
            case global::protocol.ActionError.IGNORED_ATTACHMENT_REQUEST:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)69, dest);
                break;
            }
            case global::protocol.ActionError.ATTACH_SERVER_DETACH_ERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)70, dest);
                break;
            }
            case global::protocol.ActionError.ATTACH_INVALID:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)71, dest);
                break;
            }
            case global::protocol.ActionError.ATTACH_NOT_ATTACHED:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)72, dest);
                break;
            }
            case global::protocol.ActionError.ATTACH_PLAYER_NOT_SELF_OR_SERVER:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)73, dest);
                break;
            }
            case global::protocol.ActionError.ATTACH_INVALID_HETEROGENOUS_TARGET:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)74, dest);
                break;
            }
            case global::protocol.ActionError.MAX_ATTACH_LIMIT:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)75, dest);
                break;
            }
            case global::protocol.ActionError.NOT_ALLOWED_IN_COMBAT:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)76, dest);
                break;
            }
            case global::protocol.ActionError.ATTACH_FAILED_NO_NOUSER:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)77, dest);
                break;
            }
            case global::protocol.ActionError.TRADE_WITH_NO_USER_NOT_ALLOWED:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)78, dest);
                break;
            }
            case global::protocol.ActionError.USER_IS_NULL_OR_STAFF_USER:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)79, dest);
                break;
            }
            case global::protocol.ActionError.INPUT_BOOTED_DUE_DB_ERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)80, dest);
                break;
            }
            case global::protocol.ActionError.INPUT_BOOTED_DUE_DATA_ERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)81, dest);
                break;
            }
            case global::protocol.ActionError.INPUT_BOOTED_DUE_INTERNAL_ERROR:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)82, dest);
                break;
            }
            case global::protocol.ActionError.PASSWORD_RESET_USER_NOT_FOUND:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)83, dest);
                break;
            }
            case global::protocol.ActionError.PASSWORD_RESET_IF_EMAIL_MATCH:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)84, dest);
                break;
            }
            case global::protocol.ActionError.PASSWORD_RESET_LINK_INVALID:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)85, dest);
                break;
            }
            // An error code with no case, such as an undefined cast value, throws instead of
            // writing an arbitrary number.
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.error_code);
                break;
        }
        // Field 2 is written even when the id is zero, so a reader always sees both fields from
        // this writer.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Varint, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(instance.entity_id, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
