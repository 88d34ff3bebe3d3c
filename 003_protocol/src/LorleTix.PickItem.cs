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
        // Holds the field number of the current header. It is reassigned on each pass of the loop,
        // and any value that is not positive stops reading this message.
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-message,
        // and that ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Only field number 1 has a meaning for this event. Every other number, including any
            // that a sender adds later, falls to the default branch.
            switch (num)
            {
                // Field 1 carries the error code. The create-and-register block is repeated in
                // each branch, so whichever field arrives first is the one that brings the
                // instance into existence.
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

                    // The raw wire number is read as a 32-bit integer before any enum check. It is
                    // validated by the switch below, not by the reader.
                    int value = source.ReadInt32();
                    // The wire integer is mapped to the enum explicitly, case by case, instead of
                    // being cast. Any number without a case is rejected. The numbering skips 6, 24
                    // and 50, so those values throw here. The same numbers must be kept in step
                    // with the error-code switch in the pick-item-failed writer, or messages will
                    // not round-trip.
                    switch (value)
                    {
                        // Zero has no case, even though it is the value default(ActionError)
                        // holds. A sender that writes field 1 with the value 0 therefore makes
                        // this reader throw. For example, the bytes 08 00 fail, while 08 01 yield
                        // error code 1.
                        case 1:
                        {
                            // Each case keeps the number unchanged and changes only its type, so
                            // wire value 7 becomes (ActionError)7. The switch works as a
                            // membership test over the accepted numbers rather than as a
                            // translation between two numberings.
                            error_code = (global::protocol.ActionError)1;
                            // This break leaves only the inner switch over the value. Control then
                            // reaches the assignment to the instance, and the outer switch over
                            // field numbers ends at its own break further down.
                            break;
                        }
                        case 2:
                        {
                            error_code = (global::protocol.ActionError)2;
                            break;
                        }
                        case 3:
                        {
                            error_code = (global::protocol.ActionError)3;
                            break;
                        }
                        case 4:
                        {
                            error_code = (global::protocol.ActionError)4;
                            break;
                        }
                        case 5:
                        {
                            error_code = (global::protocol.ActionError)5;
                            break;
                        }
                        case 7:
                        {
                            error_code = (global::protocol.ActionError)7;
                            break;
                        }
                        case 8:
                        {
                            error_code = (global::protocol.ActionError)8;
                            break;
                        }
                        case 9:
                        {
                            error_code = (global::protocol.ActionError)9;
                            break;
                        }
                        case 10:
                        {
                            error_code = (global::protocol.ActionError)10;
                            break;
                        }
                        case 11:
                        {
                            error_code = (global::protocol.ActionError)11;
                            break;
                        }
                        case 12:
                        {
                            error_code = (global::protocol.ActionError)12;
                            break;
                        }
                        case 13:
                        {
                            error_code = (global::protocol.ActionError)13;
                            break;
                        }
                        case 14:
                        {
                            error_code = (global::protocol.ActionError)14;
                            break;
                        }
                        case 15:
                        {
                            error_code = (global::protocol.ActionError)15;
                            break;
                        }
                        case 16:
                        {
                            error_code = (global::protocol.ActionError)16;
                            break;
                        }
                        case 17:
                        {
                            error_code = (global::protocol.ActionError)17;
                            break;
                        }
                        case 18:
                        {
                            error_code = (global::protocol.ActionError)18;
                            break;
                        }
                        case 19:
                        {
                            error_code = (global::protocol.ActionError)19;
                            break;
                        }
                        case 20:
                        {
                            error_code = (global::protocol.ActionError)20;
                            break;
                        }
                        case 21:
                        {
                            error_code = (global::protocol.ActionError)21;
                            break;
                        }
                        case 22:
                        {
                            error_code = (global::protocol.ActionError)22;
                            break;
                        }
                        case 23:
                        {
                            error_code = (global::protocol.ActionError)23;
                            break;
                        }
                        case 25:
                        {
                            error_code = (global::protocol.ActionError)25;
                            break;
                        }
                        case 26:
                        {
                            error_code = (global::protocol.ActionError)26;
                            break;
                        }
                        case 27:
                        {
                            error_code = (global::protocol.ActionError)27;
                            break;
                        }
                        case 28:
                        {
                            error_code = (global::protocol.ActionError)28;
                            break;
                        }
                        case 29:
                        {
                            error_code = (global::protocol.ActionError)29;
                            break;
                        }
                        case 30:
                        {
                            error_code = (global::protocol.ActionError)30;
                            break;
                        }
                        case 31:
                        {
                            error_code = (global::protocol.ActionError)31;
                            break;
                        }
                        case 32:
                        {
                            error_code = (global::protocol.ActionError)32;
                            break;
                        }
                        case 33:
                        {
                            error_code = (global::protocol.ActionError)33;
                            break;
                        }
                        case 34:
                        {
                            error_code = (global::protocol.ActionError)34;
                            break;
                        }
                        case 35:
                        {
                            error_code = (global::protocol.ActionError)35;
                            break;
                        }
                        case 36:
                        {
                            error_code = (global::protocol.ActionError)36;
                            break;
                        }
                        case 37:
                        {
                            error_code = (global::protocol.ActionError)37;
                            break;
                        }
                        case 38:
                        {
                            error_code = (global::protocol.ActionError)38;
                            break;
                        }
                        case 39:
                        {
                            error_code = (global::protocol.ActionError)39;
                            break;
                        }
                        case 40:
                        {
                            error_code = (global::protocol.ActionError)40;
                            break;
                        }
                        case 41:
                        {
                            error_code = (global::protocol.ActionError)41;
                            break;
                        }
                        case 42:
                        {
                            error_code = (global::protocol.ActionError)42;
                            break;
                        }
                        case 43:
                        {
                            error_code = (global::protocol.ActionError)43;
                            break;
                        }
                        case 44:
                        {
                            error_code = (global::protocol.ActionError)44;
                            break;
                        }
                        case 45:
                        {
                            error_code = (global::protocol.ActionError)45;
                            break;
                        }
                        case 46:
                        {
                            error_code = (global::protocol.ActionError)46;
                            break;
                        }
                        case 47:
                        {
                            error_code = (global::protocol.ActionError)47;
                            break;
                        }
                        case 48:
                        {
                            error_code = (global::protocol.ActionError)48;
                            break;
                        }
                        case 49:
                        {
                            error_code = (global::protocol.ActionError)49;
                            break;
                        }
                        case 51:
                        {
                            error_code = (global::protocol.ActionError)51;
                            break;
                        }
                        case 52:
                        {
                            error_code = (global::protocol.ActionError)52;
                            break;
                        }
                        case 53:
                        {
                            error_code = (global::protocol.ActionError)53;
                            break;
                        }
                        case 54:
                        {
                            error_code = (global::protocol.ActionError)54;
                            break;
                        }
                        case 55:
                        {
                            error_code = (global::protocol.ActionError)55;
                            break;
                        }
                        case 56:
                        {
                            error_code = (global::protocol.ActionError)56;
                            break;
                        }
                        case 57:
                        {
                            error_code = (global::protocol.ActionError)57;
                            break;
                        }
                        case 58:
                        {
                            error_code = (global::protocol.ActionError)58;
                            break;
                        }
                        case 59:
                        {
                            error_code = (global::protocol.ActionError)59;
                            break;
                        }
                        case 60:
                        {
                            error_code = (global::protocol.ActionError)60;
                            break;
                        }
                        case 61:
                        {
                            error_code = (global::protocol.ActionError)61;
                            break;
                        }
                        case 62:
                        {
                            error_code = (global::protocol.ActionError)62;
                            break;
                        }
                        case 63:
                        {
                            error_code = (global::protocol.ActionError)63;
                            break;
                        }
                        case 64:
                        {
                            error_code = (global::protocol.ActionError)64;
                            break;
                        }
                        case 65:
                        {
                            error_code = (global::protocol.ActionError)65;
                            break;
                        }
                        case 66:
                        {
                            error_code = (global::protocol.ActionError)66;
                            break;
                        }
                        case 67:
                        {
                            error_code = (global::protocol.ActionError)67;
                            break;
                        }
                        case 68:
                        {
                            error_code = (global::protocol.ActionError)68;
                            break;
                        }
                        case 69:
                        {
                            error_code = (global::protocol.ActionError)69;
                            break;
                        }
                        case 70:
                        {
                            error_code = (global::protocol.ActionError)70;
                            break;
                        }
                        case 71:
                        {
                            error_code = (global::protocol.ActionError)71;
                            break;
                        }
                        case 72:
                        {
                            error_code = (global::protocol.ActionError)72;
                            break;
                        }
                        case 73:
                        {
                            error_code = (global::protocol.ActionError)73;
                            break;
                        }
                        case 74:
                        {
                            error_code = (global::protocol.ActionError)74;
                            break;
                        }
                        case 75:
                        {
                            error_code = (global::protocol.ActionError)75;
                            break;
                        }
                        case 76:
                        {
                            error_code = (global::protocol.ActionError)76;
                            break;
                        }
                        case 77:
                        {
                            error_code = (global::protocol.ActionError)77;
                            break;
                        }
                        case 78:
                        {
                            error_code = (global::protocol.ActionError)78;
                            break;
                        }
                        case 79:
                        {
                            error_code = (global::protocol.ActionError)79;
                            break;
                        }
                        case 80:
                        {
                            error_code = (global::protocol.ActionError)80;
                            break;
                        }
                        case 81:
                        {
                            error_code = (global::protocol.ActionError)81;
                            break;
                        }
                        case 82:
                        {
                            error_code = (global::protocol.ActionError)82;
                            break;
                        }
                        case 83:
                        {
                            error_code = (global::protocol.ActionError)83;
                            break;
                        }
                        case 84:
                        {
                            error_code = (global::protocol.ActionError)84;
                            break;
                        }
                        case 85:
                        {
                            error_code = (global::protocol.ActionError)85;
                            break;
                        }
                        // An unknown code raises an enum exception from the reader rather than
                        // storing an undefined enum value. For example, a wire value of 6 or 86
                        // fails here.
                        default:
                            // The reader's variant of this call receives the enum type and the raw
                            // integer rather than an enum value, because no accepted ActionError
                            // exists for this input.
                            source.ThrowEnumException(typeof(global::protocol.ActionError), value);
                            // C# requires every switch section to end in a jump, so this break
                            // stays even though the call before it throws.
                            break;
                    }
                    // The assignment happens only after the switch completes. If the same field
                    // appears twice in one message, the last occurrence wins.
                    instance.error_code = error_code;

                    // Ends handling of field 1. The while loop then reads the next header, so
                    // fields may arrive in any order and any number of times.
                    break;
                }

                // Unknown field numbers are preserved as extension data, not dropped. Writers that
                // append extension data can then pass them on unchanged.
                default:
                {
                    // This is the same lazy creation as in field 1. A message that holds only
                    // unknown fields still produces a registered instance that carries them.
                    if (instance == null)
                    {
                        instance = new global::protocol.pOpenBlockEntityFailedEvent();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    // This call consumes the unknown field's bytes from the reader and stores them
                    // on the instance. Without it, the next ReadFieldHeader would start inside
                    // this field's payload.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }

        // A message with no fields at all still yields a fresh, registered instance, and its error
        // code keeps the type's own default.
        if (instance == null)
        {
            // Runs only when the caller passed null and the loop saw no field. If the caller
            // passed an instance and no field arrived, that instance comes back unchanged.
            instance = new global::protocol.pOpenBlockEntityFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        // The result is either the caller's object, now merged with whatever fields arrived, or a
        // new object created in this method. Its error_code is written only when field 1 was
        // present, so a caller's earlier value survives a message without field 1.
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
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteInt64 encodes the value as a plain varint, not zigzag. A negative id takes ten
        // bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteInt64(instance.entity_id, dest);
        // A null chunk position is simply omitted. On read, the field is then absent and the
        // instance keeps whatever it already held.
        if (instance.chunk_position != null)
        {
            // WireType.String is protobuf-net's name for the length-delimited wire type 2, used
            // for strings, bytes and nested messages alike. The header byte is (2 << 3) | 2 = 18
            // (0x12), while field 1 above uses (1 << 3) | 0 = 8 (0x08).
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix, and EndSubItem fills it in once the nested
            // writer finishes. The two calls must always be paired around the nested write, in
            // this order.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.chunk_position, dest);
            // This overload resolves to the chunk-position writer by the argument's static type.
            Write(instance.chunk_position, dest);
            // Closing the token fills the reserved length with the number of bytes the
            // chunk-position writer emitted, so a reader can step over the whole sub-message as
            // one unit.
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
        // Holds the current field number, as in the event reader above. A value of zero or less
        // ends the loop at the end of this message or of the enclosing sub-item.
        int num;
        // Fields are handled in the order they arrive, so an input holding field 2 before field 1
        // reads the same as one in numeric order.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Two field numbers are known here: 1 for the entity id and 2 for the nested chunk
            // position.
            switch (num)
            {
                // Field 1 may repeat. Each occurrence overwrites entity_id, so the last one in the
                // input wins, unlike field 2, which merges.
                case 1:
                {
                    // This lazy creation appears in every branch of this reader, so the first
                    // field of any kind decides when the instance is made and registered.
                    if (instance == null)
                    {
                        instance = new global::protocol.pPickItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    // ReadInt64 matches the plain varint written for field 1. Reading this with a
                    // zigzag variant would corrupt negative ids.
                    instance.entity_id = source.ReadInt64();
                    // Leaves the field switch only; the while loop continues with the next header.
                    break;
                }
                // Field 2 is a nested message, so its payload is a length prefix followed by the
                // chunk position's own fields.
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
                    // Because obj has the property's static type, overload resolution sends this
                    // call to the chunk-position reader rather than back into this method. It
                    // receives the existing value, which may be null.
                    var newObj = Read(obj, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Converts the nested result to the property's type for the null check and the
                    // assignment below.
                    global::protocol.pChunkPosition chunkPosition = (global::protocol.pChunkPosition)newObj;
                    // The property is overwritten only when the nested read produced an object. A
                    // null result leaves the current value as it was.
                    if (chunkPosition != null)
                    {
                        instance.chunk_position = chunkPosition;
                    }

                    break;
                }
                // Any field other than 1 or 2 is kept as extension data, which the pick-item
                // writer appends after its known fields.
                default:
                {
                    if (instance == null)
                    {
                        instance = new global::protocol.pPickItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    // Consumes and stores the unknown field, so the loop resumes cleanly at the
                    // next header.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }

        // With no fields present, a default instance is created so that callers never receive
        // null.
        if (instance == null)
        {
            // Reached only when the caller passed null and no field was read. The new instance's
            // entity_id then keeps its default, and chunk_position is whatever the constructor
            // leaves.
            instance = new global::protocol.pPickItemAction();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        // Returns the caller's instance, merged with the input, or the one created in this method.
        return instance;
    }

    /// <summary>
    /// Serializes a pick-item-failed event: field 1 is the action error code, and field 2 is the
    /// entity id, both as varints, followed by any retained extension data.
    /// </summary>
    private static void Write(global::protocol.pPickItemFailedEvent instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Rejects any runtime type other than the exact event type before a single byte is
        // written, so a refused subtype leaves the stream untouched.
        if (instance.GetType() != typeof(global::protocol.pPickItemFailedEvent))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pPickItemFailedEvent), instance.GetType());

        // The header is written before the value is validated. If the code is unknown, the throw
        // below leaves a partial header in the stream, so the writer's output should not be used
        // after that failure.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Each enum member is mapped to a fixed wire number instead of its underlying value.
        // Adding a member to ActionError means adding a case here and in every reader switch.
        // Without both, writing throws, or reading rejects the new number.
        switch (instance.error_code)
        {
            // No case exists for zero. An event whose error_code was never set, and so still holds
            // default(ActionError), therefore reaches the default branch and cannot be written.
            case (global::protocol.ActionError)1:
            {
                // The enum value goes out as the same number it holds. With the header 0x08 before
                // it, error code 1 becomes the two bytes 08 01, and error code 85 becomes 08 55.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                // This break leaves the enum switch only, and writing continues with field 2
                // below.
                break;
            }
            case (global::protocol.ActionError)2:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                break;
            }
            case (global::protocol.ActionError)3:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                break;
            }
            case (global::protocol.ActionError)4:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                break;
            }
            case (global::protocol.ActionError)5:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
                break;
            }
            case (global::protocol.ActionError)7:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
                break;
            }
            case (global::protocol.ActionError)8:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
                break;
            }
            case (global::protocol.ActionError)9:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest);
                break;
            }
            case (global::protocol.ActionError)10:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, dest);
                break;
            }
            case (global::protocol.ActionError)11:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, dest);
                break;
            }
            case (global::protocol.ActionError)12:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
                break;
            }
            case (global::protocol.ActionError)13:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
                break;
            }
            case (global::protocol.ActionError)14:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)14, dest);
                break;
            }
            case (global::protocol.ActionError)15:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)15, dest);
                break;
            }
            case (global::protocol.ActionError)16:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
                break;
            }
            case (global::protocol.ActionError)17:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)17, dest);
                break;
            }
            case (global::protocol.ActionError)18:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)18, dest);
                break;
            }
            case (global::protocol.ActionError)19:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)19, dest);
                break;
            }
            case (global::protocol.ActionError)20:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, dest);
                break;
            }
            case (global::protocol.ActionError)21:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)21, dest);
                break;
            }
            case (global::protocol.ActionError)22:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)22, dest);
                break;
            }
            case (global::protocol.ActionError)23:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)23, dest);
                break;
            }
            case (global::protocol.ActionError)25:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)25, dest);
                break;
            }
            case (global::protocol.ActionError)26:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)26, dest);
                break;
            }
            case (global::protocol.ActionError)27:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)27, dest);
                break;
            }
            case (global::protocol.ActionError)28:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)28, dest);
                break;
            }
            case (global::protocol.ActionError)29:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)29, dest);
                break;
            }
            case (global::protocol.ActionError)30:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, dest);
                break;
            }
            case (global::protocol.ActionError)31:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)31, dest);
                break;
            }
            case (global::protocol.ActionError)32:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)32, dest);
                break;
            }
            case (global::protocol.ActionError)33:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)33, dest);
                break;
            }
            case (global::protocol.ActionError)34:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)34, dest);
                break;
            }
            case (global::protocol.ActionError)35:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)35, dest);
                break;
            }
            case (global::protocol.ActionError)36:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)36, dest);
                break;
            }
            case (global::protocol.ActionError)37:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)37, dest);
                break;
            }
            case (global::protocol.ActionError)38:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)38, dest);
                break;
            }
            case (global::protocol.ActionError)39:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)39, dest);
                break;
            }
            case (global::protocol.ActionError)40:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)40, dest);
                break;
            }
            case (global::protocol.ActionError)41:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)41, dest);
                break;
            }
            case (global::protocol.ActionError)42:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)42, dest);
                break;
            }
            case (global::protocol.ActionError)43:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)43, dest);
                break;
            }
            case (global::protocol.ActionError)44:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)44, dest);
                break;
            }
            case (global::protocol.ActionError)45:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)45, dest);
                break;
            }
            case (global::protocol.ActionError)46:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)46, dest);
                break;
            }
            case (global::protocol.ActionError)47:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)47, dest);
                break;
            }
            case (global::protocol.ActionError)48:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)48, dest);
                break;
            }
            case (global::protocol.ActionError)49:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)49, dest);
                break;
            }
            case (global::protocol.ActionError)51:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)51, dest);
                break;
            }
            case (global::protocol.ActionError)52:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)52, dest);
                break;
            }
            case (global::protocol.ActionError)53:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)53, dest);
                break;
            }
            case (global::protocol.ActionError)54:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)54, dest);
                break;
            }
            case (global::protocol.ActionError)55:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)55, dest);
                break;
            }
            case (global::protocol.ActionError)56:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)56, dest);
                break;
            }
            case (global::protocol.ActionError)57:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)57, dest);
                break;
            }
            case (global::protocol.ActionError)58:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)58, dest);
                break;
            }
            case (global::protocol.ActionError)59:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)59, dest);
                break;
            }
            case (global::protocol.ActionError)60:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, dest);
                break;
            }
            case (global::protocol.ActionError)61:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)61, dest);
                break;
            }
            case (global::protocol.ActionError)62:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)62, dest);
                break;
            }
            case (global::protocol.ActionError)63:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)63, dest);
                break;
            }
            case (global::protocol.ActionError)64:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)64, dest);
                break;
            }
            case (global::protocol.ActionError)65:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)65, dest);
                break;
            }
            case (global::protocol.ActionError)66:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)66, dest);
                break;
            }
            case (global::protocol.ActionError)67:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)67, dest);
                break;
            }
            case (global::protocol.ActionError)68:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)68, dest);
                break;
            }
            case (global::protocol.ActionError)69:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)69, dest);
                break;
            }
            case (global::protocol.ActionError)70:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)70, dest);
                break;
            }
            case (global::protocol.ActionError)71:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)71, dest);
                break;
            }
            case (global::protocol.ActionError)72:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)72, dest);
                break;
            }
            case (global::protocol.ActionError)73:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)73, dest);
                break;
            }
            case (global::protocol.ActionError)74:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)74, dest);
                break;
            }
            case (global::protocol.ActionError)75:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)75, dest);
                break;
            }
            case (global::protocol.ActionError)76:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)76, dest);
                break;
            }
            case (global::protocol.ActionError)77:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)77, dest);
                break;
            }
            case (global::protocol.ActionError)78:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)78, dest);
                break;
            }
            case (global::protocol.ActionError)79:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)79, dest);
                break;
            }
            case (global::protocol.ActionError)80:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)80, dest);
                break;
            }
            case (global::protocol.ActionError)81:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)81, dest);
                break;
            }
            case (global::protocol.ActionError)82:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)82, dest);
                break;
            }
            case (global::protocol.ActionError)83:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)83, dest);
                break;
            }
            case (global::protocol.ActionError)84:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)84, dest);
                break;
            }
            // 85 is the largest code written. Every handled code is under 128, so a successfully
            // written field 1 takes exactly two bytes, one for the header and one for the value.
            case (global::protocol.ActionError)85:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32((int)85, dest);
                break;
            }
            // An error code with no case, such as an undefined cast value, throws instead of
            // writing an arbitrary number.
            default:
                // The writer's variant receives the writer and the enum value itself, since here a
                // typed value exists even when it matches no case.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.error_code);
                break;
        }
        // Field 2 is written even when the id is zero, so a reader always sees both fields from
        // this writer.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Field 2's header is (2 << 3) | 0 = 16 (0x10). The id is a plain varint, so 300 is
        // written as AC 02, and a full event with error code 1 and entity id 300 reads 08 01 10 AC
        // 02 before any extension data.
        global::ProtoBuf.ProtoWriter.WriteInt64(instance.entity_id, dest);
        // Retained unknown fields come after field 2, so they follow both known fields in the
        // output. Readers of this format still accept fields in any order.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
