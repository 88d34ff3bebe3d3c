/*
 * Serializes and deserializes five protocol message types for protobuf-net, as static Read and
 * Write overloads on the LorleTix type model. Each Read pulls field headers until the reader
 * returns zero. It creates the target object when the first field needs it, or at the end for an
 * empty message, and registers it with NoteObject. It then copies known fields into members and
 * hands unknown fields to AppendExtensionData. Each Write first rejects subclasses, emits its
 * known fields by number, then appends stored extension data so unknown fields survive a
 * read-write round trip. pSetupProtocolSucceededEvent nests pProtocolSettings by calling that
 * type's Read and Write overloads inside a sub-item.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a pSetupProtocolAction, merging into instance when one is passed and creating one
    /// otherwise. Field 1 is an int32 protocol_version, and fields 2 to 6 are the strings
    /// app_version, app_platform, market, bundle_id and language. A field seen twice keeps the
    /// later value, because each case simply overwrites its member.
    /// </summary>
    private static protocol.pSetupProtocolAction Read(protocol.pSetupProtocolAction instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the message or
        // sub-item, which ends the loop. For example, tag byte 0x08 gives field 1 (8 >> 3) with
        // varint wire type.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Field 1 is handled in the else branch below. Numbers 2 to 6 return to the loop via
            // continue, and any other number falls through past this block to the extension-data
            // path.
            if (num != 1)
            {
                if (num == 2)
                {
                    // The object is created only when a field needs it, so a caller-supplied
                    // instance is merged into rather than replaced.
                    if (instance == null)
                    {
                        protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                        // NoteObject records the fresh object with the reader right after
                        // construction, before any member is set, so the reader's reference
                        // tracking sees the object being filled.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string text = reader.ReadString();
                    // Only a non-null result overwrites app_version, so the previous value
                    // survives a null read, while a zero-length string is stored as is.
                    if (text != null)
                    {
                        instance.app_version = text;
                    }
                    continue;
                }
                // Fields 3 to 6 repeat the field 2 pattern: create on demand, read a string, and
                // store it only if non-null.
                if (num == 3)
                {
                    if (instance == null)
                    {
                        protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.app_platform = text;
                    }
                    continue;
                }
                if (num == 4)
                {
                    if (instance == null)
                    {
                        protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.market = text;
                    }
                    continue;
                }
                if (num == 5)
                {
                    if (instance == null)
                    {
                        protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.bundle_id = text;
                    }
                    continue;
                }
                if (num == 6)
                {
                    if (instance == null)
                    {
                        protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.language = text;
                    }
                    continue;
                }
            }
            else
            {
                // Field 1 arrives here, and the instance is created before the value is read so
                // the value has somewhere to go.
                if (instance == null)
                {
                    protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                // ReadInt32 decodes the varint payload; for example, a payload byte 0x05 sets
                // protocol_version to 5. An int cannot be null, so this value is assigned without
                // the check the string fields use.
                int protocolVersion = reader.ReadInt32();
                instance.protocol_version = protocolVersion;
                continue;
            }
            // Reached only for field numbers outside 1 to 6. The instance must exist before
            // AppendExtensionData so the raw field bytes have an object to be stored on.
            if (instance == null)
            {
                protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            // Keeps the unknown field's bytes on the instance, where a later AppendExtensionData
            // call on a writer can emit them again.
            reader.AppendExtensionData(instance);
        }
        // An empty message never enters the loop body, so this makes the method return a new
        // object rather than null when no instance was passed in.
        if (instance == null)
        {
            protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a pSetupProtocolFailedEvent. Field 1 error_code is emitted on every call, whatever
    /// its value, and field 2 market_url only when it is neither null nor empty.
    /// </summary>
    private static void Write(protocol.pSetupProtocolFailedEvent instance, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, and a derived type goes to ThrowUnexpectedSubtype
        // because this method knows only this type's fields. The (object) cast makes the
        // comparison a plain reference check on the Type objects.
        if ((object)instance.GetType() != typeof(protocol.pSetupProtocolFailedEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolFailedEvent), instance.GetType());
        }
        protocol.ActionError error_code = instance.error_code;
        // Field 1 uses varint wire type, so the enum is sent as its integer value; for example,
        // code 12 becomes header byte 0x08 followed by 0x0C.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Codes 1 to 5, 7 to 23, 25 to 49 and 51 to 85 are written, 82 values in all. Zero, 6, 24,
        // 50, negatives and anything above 85 go to ThrowEnumException. The matching Read accepts
        // the same list, so a new enum member must be added to both switches.
        switch (error_code)
        {
            case (protocol.ActionError)1:
            case (protocol.ActionError)2:
            case (protocol.ActionError)3:
            case (protocol.ActionError)4:
            case (protocol.ActionError)5:
            case (protocol.ActionError)7:
            case (protocol.ActionError)8:
            case (protocol.ActionError)9:
            case (protocol.ActionError)10:
            case (protocol.ActionError)11:
            case (protocol.ActionError)12:
            case (protocol.ActionError)13:
            case (protocol.ActionError)14:
            case (protocol.ActionError)15:
            case (protocol.ActionError)16:
            case (protocol.ActionError)17:
            case (protocol.ActionError)18:
            case (protocol.ActionError)19:
            case (protocol.ActionError)20:
            case (protocol.ActionError)21:
            case (protocol.ActionError)22:
            case (protocol.ActionError)23:
            case (protocol.ActionError)25:
            case (protocol.ActionError)26:
            case (protocol.ActionError)27:
            case (protocol.ActionError)28:
            case (protocol.ActionError)29:
            case (protocol.ActionError)30:
            case (protocol.ActionError)31:
            case (protocol.ActionError)32:
            case (protocol.ActionError)33:
            case (protocol.ActionError)34:
            case (protocol.ActionError)35:
            case (protocol.ActionError)36:
            case (protocol.ActionError)37:
            case (protocol.ActionError)38:
            case (protocol.ActionError)39:
            case (protocol.ActionError)40:
            case (protocol.ActionError)41:
            case (protocol.ActionError)42:
            case (protocol.ActionError)43:
            case (protocol.ActionError)44:
            case (protocol.ActionError)45:
            case (protocol.ActionError)46:
            case (protocol.ActionError)47:
            case (protocol.ActionError)48:
            case (protocol.ActionError)49:
            case (protocol.ActionError)51:
            case (protocol.ActionError)52:
            case (protocol.ActionError)53:
            case (protocol.ActionError)54:
            case (protocol.ActionError)55:
            case (protocol.ActionError)56:
            case (protocol.ActionError)57:
            case (protocol.ActionError)58:
            case (protocol.ActionError)59:
            case (protocol.ActionError)60:
            case (protocol.ActionError)61:
            case (protocol.ActionError)62:
            case (protocol.ActionError)63:
            case (protocol.ActionError)64:
            case (protocol.ActionError)65:
            case (protocol.ActionError)66:
            case (protocol.ActionError)67:
            case (protocol.ActionError)68:
            case (protocol.ActionError)69:
            case (protocol.ActionError)70:
            case (protocol.ActionError)71:
            case (protocol.ActionError)72:
            case (protocol.ActionError)73:
            case (protocol.ActionError)74:
            case (protocol.ActionError)75:
            case (protocol.ActionError)76:
            case (protocol.ActionError)77:
            case (protocol.ActionError)78:
            case (protocol.ActionError)79:
            case (protocol.ActionError)80:
            case (protocol.ActionError)81:
            case (protocol.ActionError)82:
            case (protocol.ActionError)83:
            case (protocol.ActionError)84:
            case (protocol.ActionError)85:
                // The cast writes the raw number; for example, (ActionError)51 is written as
                // varint 51, byte 0x33.
                ProtoBuf.ProtoWriter.WriteInt32((int)error_code, writer);
                break;
            default:
                // Reached for every value not listed above, including 0, the enum's default.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, error_code);
                break;
        }
        string text = instance.market_url;
        // Both null and the empty string are skipped, so an empty market_url produces no field 2
        // and a reader leaves its member as it was.
        if (text != null && text != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        // Appended after the known fields so that unknown fields kept by Read are written back.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a pSetupProtocolFailedEvent, merging into instance or creating one. error_code is
    /// decoded into a local that starts at the enum default 0 and is copied to the instance after
    /// each field 1. If field 1 never appears, the instance's error_code is left untouched.
    /// </summary>
    private static protocol.pSetupProtocolFailedEvent Read(protocol.pSetupProtocolFailedEvent instance, ProtoBuf.ProtoReader reader)
    {
        protocol.ActionError error_code = default(protocol.ActionError);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Field 2 is market_url and field 1 goes to the else branch. Any other number falls
            // through to the extension-data path below.
            if (num != 1)
            {
                if (num == 2)
                {
                    if (instance == null)
                    {
                        protocol.pSetupProtocolFailedEvent created = (instance = new protocol.pSetupProtocolFailedEvent());
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.market_url = text;
                    }
                    continue;
                }
            }
            else
            {
                if (instance == null)
                {
                    protocol.pSetupProtocolFailedEvent created = (instance = new protocol.pSetupProtocolFailedEvent());
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                // The switch checks the raw varint. For example, 7 maps to (ActionError)7, while 6
                // hits the default branch and ThrowEnumException with the raw value.
                int rawValue = reader.ReadInt32();
                // Accepts exactly the same 82 codes as the Write switch, so the two lists must be
                // kept in step.
                switch (rawValue)
                {
                    default:
                        reader.ThrowEnumException(typeof(protocol.ActionError), rawValue);
                        break;
                    case 1:
                        error_code = (protocol.ActionError)1;
                        break;
                    case 2:
                        error_code = (protocol.ActionError)2;
                        break;
                    case 3:
                        error_code = (protocol.ActionError)3;
                        break;
                    case 4:
                        error_code = (protocol.ActionError)4;
                        break;
                    case 5:
                        error_code = (protocol.ActionError)5;
                        break;
                    case 7:
                        error_code = (protocol.ActionError)7;
                        break;
                    case 8:
                        error_code = (protocol.ActionError)8;
                        break;
                    case 9:
                        error_code = (protocol.ActionError)9;
                        break;
                    case 10:
                        error_code = (protocol.ActionError)10;
                        break;
                    case 11:
                        error_code = (protocol.ActionError)11;
                        break;
                    case 12:
                        error_code = (protocol.ActionError)12;
                        break;
                    case 13:
                        error_code = (protocol.ActionError)13;
                        break;
                    case 14:
                        error_code = (protocol.ActionError)14;
                        break;
                    case 15:
                        error_code = (protocol.ActionError)15;
                        break;
                    case 16:
                        error_code = (protocol.ActionError)16;
                        break;
                    case 17:
                        error_code = (protocol.ActionError)17;
                        break;
                    case 18:
                        error_code = (protocol.ActionError)18;
                        break;
                    case 19:
                        error_code = (protocol.ActionError)19;
                        break;
                    case 20:
                        error_code = (protocol.ActionError)20;
                        break;
                    case 21:
                        error_code = (protocol.ActionError)21;
                        break;
                    case 22:
                        error_code = (protocol.ActionError)22;
                        break;
                    case 23:
                        error_code = (protocol.ActionError)23;
                        break;
                    case 25:
                        error_code = (protocol.ActionError)25;
                        break;
                    case 26:
                        error_code = (protocol.ActionError)26;
                        break;
                    case 27:
                        error_code = (protocol.ActionError)27;
                        break;
                    case 28:
                        error_code = (protocol.ActionError)28;
                        break;
                    case 29:
                        error_code = (protocol.ActionError)29;
                        break;
                    case 30:
                        error_code = (protocol.ActionError)30;
                        break;
                    case 31:
                        error_code = (protocol.ActionError)31;
                        break;
                    case 32:
                        error_code = (protocol.ActionError)32;
                        break;
                    case 33:
                        error_code = (protocol.ActionError)33;
                        break;
                    case 34:
                        error_code = (protocol.ActionError)34;
                        break;
                    case 35:
                        error_code = (protocol.ActionError)35;
                        break;
                    case 36:
                        error_code = (protocol.ActionError)36;
                        break;
                    case 37:
                        error_code = (protocol.ActionError)37;
                        break;
                    case 38:
                        error_code = (protocol.ActionError)38;
                        break;
                    case 39:
                        error_code = (protocol.ActionError)39;
                        break;
                    case 40:
                        error_code = (protocol.ActionError)40;
                        break;
                    case 41:
                        error_code = (protocol.ActionError)41;
                        break;
                    case 42:
                        error_code = (protocol.ActionError)42;
                        break;
                    case 43:
                        error_code = (protocol.ActionError)43;
                        break;
                    case 44:
                        error_code = (protocol.ActionError)44;
                        break;
                    case 45:
                        error_code = (protocol.ActionError)45;
                        break;
                    case 46:
                        error_code = (protocol.ActionError)46;
                        break;
                    case 47:
                        error_code = (protocol.ActionError)47;
                        break;
                    case 48:
                        error_code = (protocol.ActionError)48;
                        break;
                    case 49:
                        error_code = (protocol.ActionError)49;
                        break;
                    case 51:
                        error_code = (protocol.ActionError)51;
                        break;
                    case 52:
                        error_code = (protocol.ActionError)52;
                        break;
                    case 53:
                        error_code = (protocol.ActionError)53;
                        break;
                    case 54:
                        error_code = (protocol.ActionError)54;
                        break;
                    case 55:
                        error_code = (protocol.ActionError)55;
                        break;
                    case 56:
                        error_code = (protocol.ActionError)56;
                        break;
                    case 57:
                        error_code = (protocol.ActionError)57;
                        break;
                    case 58:
                        error_code = (protocol.ActionError)58;
                        break;
                    case 59:
                        error_code = (protocol.ActionError)59;
                        break;
                    case 60:
                        error_code = (protocol.ActionError)60;
                        break;
                    case 61:
                        error_code = (protocol.ActionError)61;
                        break;
                    case 62:
                        error_code = (protocol.ActionError)62;
                        break;
                    case 63:
                        error_code = (protocol.ActionError)63;
                        break;
                    case 64:
                        error_code = (protocol.ActionError)64;
                        break;
                    case 65:
                        error_code = (protocol.ActionError)65;
                        break;
                    case 66:
                        error_code = (protocol.ActionError)66;
                        break;
                    case 67:
                        error_code = (protocol.ActionError)67;
                        break;
                    case 68:
                        error_code = (protocol.ActionError)68;
                        break;
                    case 69:
                        error_code = (protocol.ActionError)69;
                        break;
                    case 70:
                        error_code = (protocol.ActionError)70;
                        break;
                    case 71:
                        error_code = (protocol.ActionError)71;
                        break;
                    case 72:
                        error_code = (protocol.ActionError)72;
                        break;
                    case 73:
                        error_code = (protocol.ActionError)73;
                        break;
                    case 74:
                        error_code = (protocol.ActionError)74;
                        break;
                    case 75:
                        error_code = (protocol.ActionError)75;
                        break;
                    case 76:
                        error_code = (protocol.ActionError)76;
                        break;
                    case 77:
                        error_code = (protocol.ActionError)77;
                        break;
                    case 78:
                        error_code = (protocol.ActionError)78;
                        break;
                    case 79:
                        error_code = (protocol.ActionError)79;
                        break;
                    case 80:
                        error_code = (protocol.ActionError)80;
                        break;
                    case 81:
                        error_code = (protocol.ActionError)81;
                        break;
                    case 82:
                        error_code = (protocol.ActionError)82;
                        break;
                    case 83:
                        error_code = (protocol.ActionError)83;
                        break;
                    case 84:
                        error_code = (protocol.ActionError)84;
                        break;
                    case 85:
                        error_code = (protocol.ActionError)85;
                        break;
                }
                // Assigned after the switch, so with repeated field 1 entries the last accepted
                // one wins.
                instance.error_code = error_code;
                continue;
            }
            // Unknown field numbers land here and are kept as extension data on the instance.
            if (instance == null)
            {
                protocol.pSetupProtocolFailedEvent created = (instance = new protocol.pSetupProtocolFailedEvent());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(instance);
        }
        // Makes an empty message still return a new object instead of null.
        if (instance == null)
        {
            protocol.pSetupProtocolFailedEvent created = (instance = new protocol.pSetupProtocolFailedEvent());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a pSetupProtocolSucceededEvent, whose only known field is the nested
    /// protocol_settings message at field 1. A null protocol_settings produces no field 1 at all.
    /// </summary>
    private static void Write(protocol.pSetupProtocolSucceededEvent instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(protocol.pSetupProtocolSucceededEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolSucceededEvent), instance.GetType());
        }
        protocol.pProtocolSettings settings = instance.protocol_settings;
        if (settings != null)
        {
            // Wire type String is the length-delimited form protobuf uses for embedded messages.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed region and returns a token that EndSubItem must
            // receive, so the nested length is settled once the inner Write finishes. The two
            // calls must pair in this order around it.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(settings, writer);
            // Overload resolution on the static type of settings selects the pProtocolSettings
            // Write in this class.
            Write(settings, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a pSetupProtocolSucceededEvent. Field 1 is a nested pProtocolSettings, and every other
    /// field is kept as extension data.
    /// </summary>
    private static protocol.pSetupProtocolSucceededEvent Read(protocol.pSetupProtocolSucceededEvent instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Any field other than 1 is unknown to this type, so it is stored as extension data
            // and the loop continues.
            if (num != 1)
            {
                if (instance == null)
                {
                    protocol.pSetupProtocolSucceededEvent created = (instance = new protocol.pSetupProtocolSucceededEvent());
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                reader.AppendExtensionData(instance);
                continue;
            }
            if (instance == null)
            {
                protocol.pSetupProtocolSucceededEvent created = (instance = new protocol.pSetupProtocolSucceededEvent());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            // The current protocol_settings is passed into the nested Read, so a repeated field 1
            // merges into the existing object rather than replacing it.
            protocol.pProtocolSettings settings = instance.protocol_settings;
            // StartSubItem limits the reader to the nested message's length so the inner Read loop
            // stops at its end. EndSubItem with the same token returns to the outer message.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            settings = Read(settings, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // Only a non-null result is stored, so an earlier protocol_settings is not cleared.
            if (settings != null)
            {
                instance.protocol_settings = settings;
            }
        }
        // An empty message still returns a new object.
        if (instance == null)
        {
            protocol.pSetupProtocolSucceededEvent created = (instance = new protocol.pSetupProtocolSucceededEvent());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes pSheep's single bool sheared as field 1 on every call, false included, so a reader
    /// always sees the field; for example, true is written as bytes 08 01.
    /// </summary>
    private static void Write(protocol.pSheep instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(protocol.pSheep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSheep), instance.GetType());
        }
        bool sheared = instance.sheared;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(sheared, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads pSheep. Field 1 sets sheared, other fields go to extension data, and with repeated
    /// field 1 entries the last value wins.
    /// </summary>
    private static protocol.pSheep Read(protocol.pSheep instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Every field number except 1 is unknown here and kept as extension data.
            if (num != 1)
            {
                if (instance == null)
                {
                    protocol.pSheep created = (instance = new protocol.pSheep());
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                reader.AppendExtensionData(instance);
                continue;
            }
            if (instance == null)
            {
                protocol.pSheep created = (instance = new protocol.pSheep());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            // ReadBoolean decodes the varint that Write produces, 0 for false and 1 for true.
            bool sheared = reader.ReadBoolean();
            instance.sheared = sheared;
        }
        if (instance == null)
        {
            protocol.pSheep created = (instance = new protocol.pSheep());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }

    /// <summary>
    /// pSpider has no known fields, so writing emits only whatever extension data the instance
    /// carries.
    /// </summary>
    private static void Write(protocol.pSpider instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(protocol.pSpider))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSpider), instance.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reading pSpider treats every field as unknown and keeps each one via AppendExtensionData. An
    /// empty message still yields a new object.
    /// </summary>
    private static protocol.pSpider Read(protocol.pSpider instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The object must exist before the first field's bytes can be stored on it.
            if (instance == null)
            {
                protocol.pSpider created = (instance = new protocol.pSpider());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            protocol.pSpider created = (instance = new protocol.pSpider());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }
}
