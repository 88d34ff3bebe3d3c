/*
 * Serializes and deserializes a set of protocol message and enum types with protobuf-net's
 * ProtoReader and ProtoWriter, using private static Write and Read overloads on a TypeModel
 * subclass. Each message Write first rejects subtypes. It then emits its fields in field-number
 * order, some always and some only when nonzero or non-null, and ends by appending stored
 * extension data. Each message Read loops over field headers, creates and registers the target
 * object when first needed, fills known fields, keeps unknown ones as extension data, and never
 * returns null. Enum helpers map each accepted integer to the member with the same value and
 * report anything else through ThrowEnumException.
 */
using ProtoBuf;
using protocol;
using ProtoBuf.Meta;
public sealed partial class LorleTix : TypeModel
{

    /// <summary>
    /// Reads one varint and maps 1 and 2 to the enum members with those values; the incoming value
    /// argument is not consulted. Any other number, for example 0 or 3, is passed to
    /// ThrowEnumException.
    /// </summary>
    private static protocol.pCredentialsType Read(protocol.pCredentialsType value, ProtoReader source)
    {
        // Starts at 0 so the variable is assigned on every path through the branches below.
        protocol.pCredentialsType value2 = (protocol.pCredentialsType)0;
        int num = source.ReadInt32();
        if (num != 1)
        {
            if (num != 2)
            {

                // Passes both the enum type and the raw number, so the reported error names the
                // type and the value that was rejected.
                source.ThrowEnumException(typeof(protocol.pCredentialsType), num);
            }
            else
            {
                value2 = (protocol.pCredentialsType)2;
            }
        }
        else
        {
            value2 = (protocol.pCredentialsType)1;
        }
        return value2;
    }

    /// <summary>
    /// Writes the enum as field 1 in varint form: the header goes out first, then the integer equal
    /// to the member's value. For example, pDirection 3 produces a field-1 header followed by
    /// varint 3.
    /// </summary>
    private static void Write(protocol.pDirection value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (value != (protocol.pDirection)1)
        {
            if (value != (protocol.pDirection)2)
            {
                if (value != (protocol.pDirection)3)
                {
                    if (value != (protocol.pDirection)4)
                    {
                        // Any value outside 1–4, including 0, arrives here after the field-1
                        // header has already been written to the output.
                        ProtoWriter.ThrowEnumException(dest, value);
                    }
                    else
                    {
                        ProtoWriter.WriteInt32(4, dest);
                    }
                }
                else
                {
                    ProtoWriter.WriteInt32(3, dest);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(2, dest);
            }
        }
        else
        {
            ProtoWriter.WriteInt32(1, dest);
        }
    }

    /// <summary>
    /// Reads only the varint value and no field header, then maps 1–4 to the member with the same
    /// value; any other number is reported as an enum error.
    /// </summary>
    private static protocol.pDirection Read(protocol.pDirection value, ProtoReader source)
    {
        protocol.pDirection value2 = (protocol.pDirection)0;
        int num = source.ReadInt32();
        switch (num)
        {
            case 1:
                value2 = (protocol.pDirection)1;
                break;
            case 2:
                value2 = (protocol.pDirection)2;
                break;
            case 3:
                value2 = (protocol.pDirection)3;
                break;
            case 4:
                value2 = (protocol.pDirection)4;
                break;
            default:
                source.ThrowEnumException(typeof(protocol.pDirection), num);
                break;
        }
        return value2;
    }

    /// <summary>
    /// The message has no declared fields, so writing it only re-emits extension data captured on
    /// an earlier read.
    /// </summary>
    private static void Write(protocol.pDisconnectAction value, ProtoWriter proto)
    {
        // Only the exact type is accepted; an instance of any derived type goes to
        // ThrowUnexpectedSubtype instead of being written as the base type.
        if (value.GetType() != typeof(protocol.pDisconnectAction))
        {
            ThrowUnexpectedSubtype(typeof(protocol.pDisconnectAction), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, proto);
    }

    /// <summary>
    /// Every field in the stream is unknown to this message, so each one is stored as extension
    /// data on the object.
    /// </summary>
    private static protocol.pDisconnectAction Read(protocol.pDisconnectAction value, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, and 0 once this message ends, which stops
        // the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The object is created lazily so a caller-supplied instance is filled in place;
            // NoteObject registers a newly created one with the reader.
            if (value == null)
            {
                value = new protocol.pDisconnectAction();
                ProtoReader.NoteObject(value, source);
            }
            // Keeps the unknown field on the object so Write can re-emit it later through
            // AppendExtensionData.
            source.AppendExtensionData(value);
        }
        // An empty message still yields a registered object, so the method never returns null.
        if (value == null)
        {
            value = new protocol.pDisconnectAction();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes slot as field 1 and count as field 2, both as varints and both unconditionally, so
    /// zero still appears on the wire; for example, slot 0 and count 5 give field 1 = 0 and field 2
    /// = 5.
    /// </summary>
    private static void Write(protocol.pDropItemAction value, ProtoWriter proto)
    {
        if (value.GetType() != typeof(protocol.pDropItemAction))
        {
            ThrowUnexpectedSubtype(typeof(protocol.pDropItemAction), value.GetType());
        }
        int slot = value.slot;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, proto);
        ProtoWriter.WriteInt32(slot, proto);
        int count = value.count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, proto);
        ProtoWriter.WriteInt32(count, proto);
        // Extension data goes last, after the known fields, so unknown fields captured on read
        // survive a round trip.
        ProtoWriter.AppendExtensionData(value, proto);
    }

    /// <summary>
    /// Fields may arrive in any order or repeat. A repeated field overwrites the earlier value, and
    /// other field numbers are kept as extension data.
    /// </summary>
    private static protocol.pDropItemAction Read(protocol.pDropItemAction value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Each case repeats the lazy creation because whichever field arrives first
                    // must create and register the object.
                    if (value == null)
                    {
                        value = new protocol.pDropItemAction();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.slot = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.pDropItemAction();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.count = source.ReadInt32();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.pDropItemAction();
                        ProtoReader.NoteObject(value, source);
                    }
                    // An unknown field number, for example 3, is stored rather than dropped, and
                    // Write appends it after slot and count.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Reached with a null value only when the stream held no fields at all.
        if (value == null)
        {
            value = new protocol.pDropItemAction();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// target_id is always written as field 1, while source_id goes out as field 2 only when
    /// nonzero.
    /// </summary>
    private static void Write(protocol.pEntityDamagedEvent value, ProtoWriter proto)
    {
        if (value.GetType() != typeof(protocol.pEntityDamagedEvent))
        {
            ThrowUnexpectedSubtype(typeof(protocol.pEntityDamagedEvent), value.GetType());
        }
        long target_id = value.target_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, proto);
        ProtoWriter.WriteInt64(target_id, proto);
        long source_id = value.source_id;
        // Zero is skipped, so on the wire a source_id of 0 looks the same as a missing field 2.
        if (source_id != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, proto);
            ProtoWriter.WriteInt64(source_id, proto);
        }
        ProtoWriter.AppendExtensionData(value, proto);
    }

    /// <summary>
    /// Fields absent from the stream leave the object's current value. If source_id is omitted, a
    /// new object keeps what its constructor set and a passed-in object keeps its old source_id.
    /// </summary>
    private static protocol.pEntityDamagedEvent Read(protocol.pEntityDamagedEvent value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.pEntityDamagedEvent();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Read as a 64-bit varint to match the WriteInt64 used for this field on the
                    // write side.
                    value.target_id = source.ReadInt64();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.pEntityDamagedEvent();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.source_id = source.ReadInt64();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.pEntityDamagedEvent();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Unknown field numbers are preserved on the event for re-emission after
                    // target_id and source_id.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new protocol.pEntityDamagedEvent();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Emits id (1), key (2, only when non-null), price (3), type (4, always), revenue_amount (5,
    /// only when nonzero) and parent_id (6, only when nonzero), then extension data.
    /// </summary>
    private static void Write(protocol.pExchange value, ProtoWriter proto)
    {
        if (value.GetType() != typeof(protocol.pExchange))
        {
            ThrowUnexpectedSubtype(typeof(protocol.pExchange), value.GetType());
        }
        int id = value.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, proto);
        ProtoWriter.WriteInt32(id, proto);
        string key = value.key;
        // A null key is omitted; an empty string is not null, so it is still written as a
        // length-delimited field.
        if (key != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, proto);
            ProtoWriter.WriteString(key, proto);
        }
        long price = value.price;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, proto);
        ProtoWriter.WriteInt64(price, proto);
        protocol.ExchangeType type = value.type;
        // The header is written before the enum is checked, so a type outside 1–4 fails in
        // ThrowEnumException after field 4's header is already in the output.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, proto);
        // Each accepted member is written as the integer with the same value; for example,
        // ExchangeType 2 becomes varint 2.
        if (type != (protocol.ExchangeType)1)
        {
            if (type != (protocol.ExchangeType)2)
            {
                if (type != (protocol.ExchangeType)3)
                {
                    if (type != (protocol.ExchangeType)4)
                    {
                        ProtoWriter.ThrowEnumException(proto, type);
                    }
                    else
                    {
                        ProtoWriter.WriteInt32(4, proto);
                    }
                }
                else
                {
                    ProtoWriter.WriteInt32(3, proto);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(2, proto);
            }
        }
        else
        {
            ProtoWriter.WriteInt32(1, proto);
        }
        long revenue_amount = value.revenue_amount;
        // Zero is the skipped value here and for parent_id, so a record with revenue_amount 0 and
        // parent_id 7 writes field 6 but not field 5.
        if (revenue_amount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, proto);
            ProtoWriter.WriteInt64(revenue_amount, proto);
        }
        int parent_id = value.parent_id;
        if (parent_id != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, proto);
            ProtoWriter.WriteInt32(parent_id, proto);
        }
        ProtoWriter.AppendExtensionData(value, proto);
    }

    /// <summary>
    /// Uses the same lazy-create loop as the other readers, with field 4 decoded inline into
    /// ExchangeType instead of through a separate enum reader.
    /// </summary>
    private static protocol.pExchange Read(protocol.pExchange value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.pExchange();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.pExchange();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The key is assigned only when the read string is non-null; otherwise the
                    // object's existing key stays.
                    string keyword = source.ReadString();
                    if (keyword != null)
                    {
                        value.key = keyword;
                    }
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new protocol.pExchange();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.price = source.ReadInt64();
                    break;
                case 4:
                    {
                        if (value == null)
                        {
                            value = new protocol.pExchange();
                            ProtoReader.NoteObject(value, source);
                        }
                   
                        // Reads the raw integer and maps 1–4 to the member with the same value;
                        // any other number goes to ThrowEnumException. value2 starts at the enum
                        // default so every path assigns it.
                        int number = source.ReadInt32();
                        protocol.ExchangeType value2 = default(protocol.ExchangeType);
                        switch (number)
                        {
                            case 1:
                                value2 = (protocol.ExchangeType)1;
                                break;
                            case 2:
                                value2 = (protocol.ExchangeType)2;
                                break;
                            case 3:
                                value2 = (protocol.ExchangeType)3;
                                break;
                            case 4:
                                value2 = (protocol.ExchangeType)4;
                                break;
                            default:
                                source.ThrowEnumException(typeof(protocol.ExchangeType), number);
                                break;
                        }
                        // Stores the decoded member in the message's type field.
                        value2 = (value.type = value2);
                        break;
                    }
                case 5:
                    if (value == null)
                    {
                        value = new protocol.pExchange();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.revenue_amount = source.ReadInt64();
                    break;
                case 6:
                    if (value == null)
                    {
                        value = new protocol.pExchange();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.parent_id = source.ReadInt32();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.pExchange();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Field numbers above 6 or otherwise unmatched are kept as extension data for
                    // the next Write.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new protocol.pExchange();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// exchange_id is always written as field 1. amount is written as field 2 only when nonzero, so
    /// an amount of 0 produces a message with field 1 alone.
    /// </summary>
    private static void Write(protocol.pExchangeAction value, ProtoWriter proto)
    {
        if (value.GetType() != typeof(protocol.pExchangeAction))
        {
            ThrowUnexpectedSubtype(typeof(protocol.pExchangeAction), value.GetType());
        }
        int exchange_id = value.exchange_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, proto);
        ProtoWriter.WriteInt32(exchange_id, proto);
        int amount = value.amount;
        if (amount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, proto);
            ProtoWriter.WriteInt32(amount, proto);
        }
        ProtoWriter.AppendExtensionData(value, proto);
    }

    /// <summary>
    /// Mirrors the writer: fields 1 and 2 fill exchange_id and amount, and other fields become
    /// extension data. An omitted amount leaves the object's existing value in place.
    /// </summary>
    private static protocol.pExchangeAction Read(protocol.pExchangeAction value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.pExchangeAction();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.exchange_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.pExchangeAction();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Assigned as read, so a negative amount written by WriteInt32 comes back with
                    // the same value.
                    value.amount = source.ReadInt32();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.pExchangeAction();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new protocol.pExchangeAction();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Uses the same layout as the exchange action: exchange_id is always field 1, and count is
    /// field 2 only when nonzero.
    /// </summary>
    private static void Write(protocol.pExchangedItem value, ProtoWriter proto)
    {
        if (value.GetType() != typeof(protocol.pExchangedItem))
        {
            ThrowUnexpectedSubtype(typeof(protocol.pExchangedItem), value.GetType());
        }
        int exchange_id = value.exchange_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, proto);
        ProtoWriter.WriteInt32(exchange_id, proto);
        int count = value.count;
        if (count != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, proto);
            ProtoWriter.WriteInt32(count, proto);
        }
        ProtoWriter.AppendExtensionData(value, proto);
    }

    /// <summary>
    /// Creates the object on the first field of any number and returns an empty registered object
    /// when the message has no fields.
    /// </summary>
    private static protocol.pExchangedItem Read(protocol.pExchangedItem value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.pExchangedItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.exchange_id = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.pExchangedItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    // An omitted field 2, which Write produces for a count of 0, leaves count at
                    // the object's existing value.
                    value.count = source.ReadInt32();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.pExchangedItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new protocol.pExchangedItem();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes error_code as field 1, exchange_id as field 2 (always), available_inventory_space as
    /// field 3 only when nonzero, then extension data.
    /// </summary>
    private static void Write(protocol.pExchangeFailedEvent value, ProtoWriter proto)
    {
        if (value.GetType() != typeof(protocol.pExchangeFailedEvent))
        {
            ThrowUnexpectedSubtype(typeof(protocol.pExchangeFailedEvent), value.GetType());
        }
        protocol.ActionError error_code = value.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, proto);
        // Each listed ActionError is written as the integer with the same value. The list runs
        // from 1 to 85 but leaves out 6, 24 and 50. Those values, like 0 or anything above 85,
        // land in the default branch after field 1's header is already written.
        switch (error_code)
        {
            case (protocol.ActionError)1:
                ProtoWriter.WriteInt32(1, proto);
                break;
            case (protocol.ActionError)2:
                ProtoWriter.WriteInt32(2, proto);
                break;
            case (protocol.ActionError)3:
                ProtoWriter.WriteInt32(3, proto);
                break;
            case (protocol.ActionError)4:
                ProtoWriter.WriteInt32(4, proto);
                break;
            case (protocol.ActionError)5:
                ProtoWriter.WriteInt32(5, proto);
                break;
            case (protocol.ActionError)7:
                ProtoWriter.WriteInt32(7, proto);
                break;
            case (protocol.ActionError)8:
                ProtoWriter.WriteInt32(8, proto);
                break;
            case (protocol.ActionError)9:
                ProtoWriter.WriteInt32(9, proto);
                break;
            case (protocol.ActionError)10:
                ProtoWriter.WriteInt32(10, proto);
                break;
            case (protocol.ActionError)11:
                ProtoWriter.WriteInt32(11, proto);
                break;
            case (protocol.ActionError)12:
                ProtoWriter.WriteInt32(12, proto);
                break;
            case (protocol.ActionError)13:
                ProtoWriter.WriteInt32(13, proto);
                break;
            case (protocol.ActionError)14:
                ProtoWriter.WriteInt32(14, proto);
                break;
            case (protocol.ActionError)15:
                ProtoWriter.WriteInt32(15, proto);
                break;
            case (protocol.ActionError)16:
                ProtoWriter.WriteInt32(16, proto);
                break;
            case (protocol.ActionError)17:
                ProtoWriter.WriteInt32(17, proto);
                break;
            case (protocol.ActionError)18:
                ProtoWriter.WriteInt32(18, proto);
                break;
            case (protocol.ActionError)19:
                ProtoWriter.WriteInt32(19, proto);
                break;
            case (protocol.ActionError)20:
                ProtoWriter.WriteInt32(20, proto);
                break;
            case (protocol.ActionError)21:
                ProtoWriter.WriteInt32(21, proto);
                break;
            case (protocol.ActionError)22:
                ProtoWriter.WriteInt32(22, proto);
                break;
            case (protocol.ActionError)23:
                ProtoWriter.WriteInt32(23, proto);
                break;
            case (protocol.ActionError)25:
                ProtoWriter.WriteInt32(25, proto);
                break;
            case (protocol.ActionError)26:
                ProtoWriter.WriteInt32(26, proto);
                break;
            case (protocol.ActionError)27:
                ProtoWriter.WriteInt32(27, proto);
                break;
            case (protocol.ActionError)28:
                ProtoWriter.WriteInt32(28, proto);
                break;
            case (protocol.ActionError)29:
                ProtoWriter.WriteInt32(29, proto);
                break;
            case (protocol.ActionError)30:
                ProtoWriter.WriteInt32(30, proto);
                break;
            case (protocol.ActionError)31:
                ProtoWriter.WriteInt32(31, proto);
                break;
            case (protocol.ActionError)32:
                ProtoWriter.WriteInt32(32, proto);
                break;
            case (protocol.ActionError)33:
                ProtoWriter.WriteInt32(33, proto);
                break;
            case (protocol.ActionError)34:
                ProtoWriter.WriteInt32(34, proto);
                break;
            case (protocol.ActionError)35:
                ProtoWriter.WriteInt32(35, proto);
                break;
            case (protocol.ActionError)36:
                ProtoWriter.WriteInt32(36, proto);
                break;
            case (protocol.ActionError)37:
                ProtoWriter.WriteInt32(37, proto);
                break;
            case (protocol.ActionError)38:
                ProtoWriter.WriteInt32(38, proto);
                break;
            case (protocol.ActionError)39:
                ProtoWriter.WriteInt32(39, proto);
                break;
            case (protocol.ActionError)40:
                ProtoWriter.WriteInt32(40, proto);
                break;
            case (protocol.ActionError)41:
                ProtoWriter.WriteInt32(41, proto);
                break;
            case (protocol.ActionError)42:
                ProtoWriter.WriteInt32(42, proto);
                break;
            case (protocol.ActionError)43:
                ProtoWriter.WriteInt32(43, proto);
                break;
            case (protocol.ActionError)44:
                ProtoWriter.WriteInt32(44, proto);
                break;
            case (protocol.ActionError)45:
                ProtoWriter.WriteInt32(45, proto);
                break;
            case (protocol.ActionError)46:
                ProtoWriter.WriteInt32(46, proto);
                break;
            case (protocol.ActionError)47:
                ProtoWriter.WriteInt32(47, proto);
                break;
            case (protocol.ActionError)48:
                ProtoWriter.WriteInt32(48, proto);
                break;
            case (protocol.ActionError)49:
                ProtoWriter.WriteInt32(49, proto);
                break;
            case (protocol.ActionError)51:
                ProtoWriter.WriteInt32(51, proto);
                break;
            case (protocol.ActionError)52:
                ProtoWriter.WriteInt32(52, proto);
                break;
            case (protocol.ActionError)53:
                ProtoWriter.WriteInt32(53, proto);
                break;
            case (protocol.ActionError)54:
                ProtoWriter.WriteInt32(54, proto);
                break;
            case (protocol.ActionError)55:
                ProtoWriter.WriteInt32(55, proto);
                break;
            case (protocol.ActionError)56:
                ProtoWriter.WriteInt32(56, proto);
                break;
            case (protocol.ActionError)57:
                ProtoWriter.WriteInt32(57, proto);
                break;
            case (protocol.ActionError)58:
                ProtoWriter.WriteInt32(58, proto);
                break;
            case (protocol.ActionError)59:
                ProtoWriter.WriteInt32(59, proto);
                break;
            case (protocol.ActionError)60:
                ProtoWriter.WriteInt32(60, proto);
                break;
            case (protocol.ActionError)61:
                ProtoWriter.WriteInt32(61, proto);
                break;
            case (protocol.ActionError)62:
                ProtoWriter.WriteInt32(62, proto);
                break;
            case (protocol.ActionError)63:
                ProtoWriter.WriteInt32(63, proto);
                break;
            case (protocol.ActionError)64:
                ProtoWriter.WriteInt32(64, proto);
                break;
            case (protocol.ActionError)65:
                ProtoWriter.WriteInt32(65, proto);
                break;
            case (protocol.ActionError)66:
                ProtoWriter.WriteInt32(66, proto);
                break;
            case (protocol.ActionError)67:
                ProtoWriter.WriteInt32(67, proto);
                break;
            case (protocol.ActionError)68:
                ProtoWriter.WriteInt32(68, proto);
                break;
            case (protocol.ActionError)69:
                ProtoWriter.WriteInt32(69, proto);
                break;
            case (protocol.ActionError)70:
                ProtoWriter.WriteInt32(70, proto);
                break;
            case (protocol.ActionError)71:
                ProtoWriter.WriteInt32(71, proto);
                break;
            case (protocol.ActionError)72:
                ProtoWriter.WriteInt32(72, proto);
                break;
            case (protocol.ActionError)73:
                ProtoWriter.WriteInt32(73, proto);
                break;
            case (protocol.ActionError)74:
                ProtoWriter.WriteInt32(74, proto);
                break;
            case (protocol.ActionError)75:
                ProtoWriter.WriteInt32(75, proto);
                break;
            case (protocol.ActionError)76:
                ProtoWriter.WriteInt32(76, proto);
                break;
            case (protocol.ActionError)77:
                ProtoWriter.WriteInt32(77, proto);
                break;
            case (protocol.ActionError)78:
                ProtoWriter.WriteInt32(78, proto);
                break;
            case (protocol.ActionError)79:
                ProtoWriter.WriteInt32(79, proto);
                break;
            case (protocol.ActionError)80:
                ProtoWriter.WriteInt32(80, proto);
                break;
            case (protocol.ActionError)81:
                ProtoWriter.WriteInt32(81, proto);
                break;
            case (protocol.ActionError)82:
                ProtoWriter.WriteInt32(82, proto);
                break;
            case (protocol.ActionError)83:
                ProtoWriter.WriteInt32(83, proto);
                break;
            case (protocol.ActionError)84:
                ProtoWriter.WriteInt32(84, proto);
                break;
            case (protocol.ActionError)85:
                ProtoWriter.WriteInt32(85, proto);
                break;
            default:
                // Reports the rejected code by passing the enum value itself together with the
                // writer.
                ProtoWriter.ThrowEnumException(proto, error_code);
                break;
        }
        // exchange_id is written even when it is 0, unlike available_inventory_space below.
        int exchange_id = value.exchange_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, proto);
        ProtoWriter.WriteInt32(exchange_id, proto);
        int available_inventory_space = value.available_inventory_space;
        // A zero value is omitted; for example, available_inventory_space 0 writes no field 3, and
        // a reader then leaves that member unchanged.
        if (available_inventory_space != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, proto);
            ProtoWriter.WriteInt32(available_inventory_space, proto);
        }
        // Appended last, so stored unknown fields follow the three known ones.
        ProtoWriter.AppendExtensionData(value, proto);
    }
}
