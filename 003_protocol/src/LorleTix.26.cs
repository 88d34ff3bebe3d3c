using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the given instance, or creates one the first time any field arrives. Field 1 is an
    /// Int32 version number and fields 2 to 6 are strings. Any other field number is kept as
    /// extension data so it can be written out again.
    /// </summary>
    private static protocol.pSetupProtocolAction Read(protocol.pSetupProtocolAction instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num == 2)
                {
                    // The object is created lazily, just before the first value needs somewhere to
                    // go. NoteObject registers it with the reader so that reference tracking sees
                    // the same instance that is returned.
                    if (instance == null)
                    {
                        protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string text = reader.ReadString();
                    // A null string never clears a value that is already set, so reading into an
                    // existing instance only replaces fields that are present.
                    if (text != null)
                    {
                        instance.app_version = text;
                    }
                    continue;
                }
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
                if (instance == null)
                {
                    protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                // When field 1 is repeated, the last value read is kept.
                int protocolVersion = reader.ReadInt32();
                instance.protocol_version = protocolVersion;
                continue;
            }
            if (instance == null)
            {
                protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            // Unknown field numbers are kept rather than dropped, so a message from a newer peer
            // keeps its extra fields on the next Write.
            reader.AppendExtensionData(instance);
        }
        // Even an empty stream, with no fields at all, gives a new non-null instance, so callers
        // never get null back.
        if (instance == null)
        {
            protocol.pSetupProtocolAction created = (instance = new protocol.pSetupProtocolAction());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes the error code as field 1, always present, and the store link as field 2 when it is
    /// non-empty, then any preserved unknown fields.
    /// </summary>
    private static void Write(protocol.pSetupProtocolFailedEvent instance, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is written. A subclass would carry members this method never emits,
        // so it is rejected instead of being silently cut down to the base fields.
        if ((object)instance.GetType() != typeof(protocol.pSetupProtocolFailedEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolFailedEvent), instance.GetType());
        }
        protocol.ActionError error_code = instance.error_code;
        // Field 1 is always written, even when the code holds its default value, so a reader
        // always gets an explicit error code. As a varint, the header here is the single byte
        // 0x08, which is field number 1 shifted left by three with wire type 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, writer);
        // Only the listed members are written, as their numeric enum value. Any other value,
        // including one made by casting an arbitrary integer to the enum, throws before a number
        // reaches the stream.
        switch (error_code)
        {
            case protocol.ActionError.EINVALIDPARAMETER:
            case protocol.ActionError.EINVALIDARGUMENT:
            case protocol.ActionError.ENULLPARAMETER:
            case protocol.ActionError.ENULLARGUMENT:
            case protocol.ActionError.EINVALIDSTATE:
            case protocol.ActionError.EINVALIDURL:
            case protocol.ActionError.EINVALIDPLATFORM:
            case protocol.ActionError.EINVALIDPLATFORMVERSION:
            case protocol.ActionError.EINVALIDPROTOCOLVERSION:
            case protocol.ActionError.EINVALIDMARKET:
            case protocol.ActionError.EINVALIDMARKETNAME:
            case protocol.ActionError.EINVALIDSERVER:
            case protocol.ActionError.EINVALIDSERVERPATH:
            case protocol.ActionError.EINVALIDDATA:
            case protocol.ActionError.EINVALIDHEADER:
            case protocol.ActionError.EINVALIDPAYLOAD:
            case protocol.ActionError.EINVALIDFILE:
            case protocol.ActionError.EINVALIDLOCATION:
            case protocol.ActionError.EINVALIDTIME:
            case protocol.ActionError.EINVALIDPERMISSION:
            case protocol.ActionError.EFILE_NOTFOUND:
            case protocol.ActionError.EMARKET_NOTFOUND:
            case protocol.ActionError.EFILEEXISTS:
            case protocol.ActionError.EINVALID_SHUTDOWN:
            case protocol.ActionError.EINVALIDMETHOD:
            case protocol.ActionError.EINVALIDREQUEST:
            case protocol.ActionError.EINVALIDATTRIBUTE:
            case protocol.ActionError.EINVALIDPARSE:
            case protocol.ActionError.EINVALIDDOWNLOAD:
            case protocol.ActionError.EINVALIDUPLOAD:
            case protocol.ActionError.EINVALIDRENAME:
            case protocol.ActionError.EINVALIDDELETE:
            case protocol.ActionError.EINVALIDMOVE:
            case protocol.ActionError.EINVALIDCOPY:
            case protocol.ActionError.EINVALIDSEND:
            case protocol.ActionError.EINVALIDRECEIVE:
            case protocol.ActionError.EINVALIDPROCESS:
            case protocol.ActionError.EINVALIDSTATUS:
            case protocol.ActionError.EINVALIDTYPE:
            case protocol.ActionError.EINVALIDENCODING:
            case protocol.ActionError.EINVALIDDECODING:
            case protocol.ActionError.EINVALIDCONNECTION:
            case protocol.ActionError.ETIMEOUT:
            case protocol.ActionError.ERESOLVE:
            case protocol.ActionError.ECONNREFUSED:
            case protocol.ActionError.ENETWORK:
            case protocol.ActionError.EDATABASE:
            case protocol.ActionError.EINTERNAL:
            case protocol.ActionError.EDEBUG:
            case protocol.ActionError.EABORTED:
            case protocol.ActionError.EACCES:
            case protocol.ActionError.ESTATE:
            case protocol.ActionError.ESECURITY:
            case protocol.ActionError.EDEPRECATED:
            case protocol.ActionError.EBOUNDARY:
            case protocol.ActionError.EOPENED:
            case protocol.ActionError.ECLOSED:
            case protocol.ActionError.EPENDING:
            case protocol.ActionError.ERECEIVED:
            case protocol.ActionError.ESENT:
            case protocol.ActionError.EREJECTED:
            case protocol.ActionError.EEXCEPTION:
            case protocol.ActionError.EMISSING:
            case protocol.ActionError.EFAILED:
            case protocol.ActionError.EVIOLATEDCONSTRAINTS:
            case protocol.ActionError.EAPIMISUSE:
            case protocol.ActionError.EEARLYRETURN:
            case protocol.ActionError.ENOCONSENT:
            case protocol.ActionError.EPREVIEWONLY:
            case protocol.ActionError.EDONOTDO:
            case protocol.ActionError.ENOTPERMITTED:
            case protocol.ActionError.ENOTFOUND:
            case protocol.ActionError.EFOUND:
            case protocol.ActionError.ENOMATCH:
            case protocol.ActionError.EINVALIDCREDENTIALS:
            case protocol.ActionError.ETOOMANYSERVERS:
            case protocol.ActionError.ENOSERVERS:
            case protocol.ActionError.ENOSPACE:
            case protocol.ActionError.ERESTRICTED:
            case protocol.ActionError.ELOCATIONBLACKLISTED:
            case protocol.ActionError.EWHITELISTED:
            case protocol.ActionError.ECONNERROR:
                ProtoBuf.ProtoWriter.WriteInt32((int)error_code, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, error_code);
                break;
        }
        string text = instance.market_url;
        // An empty link and a null link are both left out of the output entirely. After a round
        // trip, either one reads back as whatever the new instance's default for market_url is.
        if (text != null && text != "")
        {
            // A length-delimited field 2 has the header byte 0x12, which is 2 shifted left by
            // three with wire type 2. The header is followed by the UTF-8 byte length and then the
            // bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        // Fields that were read earlier but are not known to this type are written back after the
        // known ones. This keeps data from a newer sender intact when it passes through this type.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads field 1 as a checked error code and field 2 as the store link. Other field numbers are
    /// kept as extension data.
    /// </summary>
    private static protocol.pSetupProtocolFailedEvent Read(protocol.pSetupProtocolFailedEvent instance, ProtoBuf.ProtoReader reader)
    {
        // The decoded code is held in a local and copied to the instance only after a field 1 has
        // been fully matched. When the stream has no field 1, the instance keeps the error_code
        // its constructor gave it.
        protocol.ActionError error_code = default(protocol.ActionError);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num == 2)
                {
                    if (instance == null)
                    {
                        protocol.pSetupProtocolFailedEvent created = (instance = new protocol.pSetupProtocolFailedEvent());
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    // A null result leaves any existing market_url untouched. An empty string
                    // still overwrites it.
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
                // The value is read as a signed 32-bit varint. This matches WriteInt32 on the
                // write side, so a value survives the round trip unchanged.
                int rawValue = reader.ReadInt32();
                // Only the raw values listed below are accepted. Any other number throws rather
                // than producing an enum value with no name. This covers 0, negatives, and
                // integers that fall between or beyond the listed ones.
                switch (rawValue)
                {
                    default:
                        reader.ThrowEnumException(typeof(protocol.ActionError), rawValue);
                        break;
                    case 1:
                        error_code = protocol.ActionError.EINVALIDPARAMETER;
                        break;
                    case 2:
                        error_code = protocol.ActionError.EINVALIDARGUMENT;
                        break;
                    case 3:
                        error_code = protocol.ActionError.ENULLPARAMETER;
                        break;
                    case 4:
                        error_code = protocol.ActionError.ENULLARGUMENT;
                        break;
                    case 5:
                        error_code = protocol.ActionError.EINVALIDSTATE;
                        break;
                    case 7:
                        error_code = protocol.ActionError.EINVALIDURL;
                        break;
                    case 8:
                        error_code = protocol.ActionError.EINVALIDPLATFORM;
                        break;
                    case 9:
                        error_code = protocol.ActionError.EINVALIDPLATFORMVERSION;
                        break;
                    case 10:
                        error_code = protocol.ActionError.EINVALIDPROTOCOLVERSION;
                        break;
                    case 11:
                        error_code = protocol.ActionError.EINVALIDMARKET;
                        break;
                    case 12:
                        error_code = protocol.ActionError.EINVALIDMARKETNAME;
                        break;
                    case 13:
                        error_code = protocol.ActionError.EINVALIDSERVER;
                        break;
                    case 14:
                        error_code = protocol.ActionError.EINVALIDSERVERPATH;
                        break;
                    case 15:
                        error_code = protocol.ActionError.EINVALIDDATA;
                        break;
                    case 16:
                        error_code = protocol.ActionError.EINVALIDHEADER;
                        break;
                    case 17:
                        error_code = protocol.ActionError.EINVALIDPAYLOAD;
                        break;
                    case 18:
                        error_code = protocol.ActionError.EINVALIDFILE;
                        break;
                    case 19:
                        error_code = protocol.ActionError.EINVALIDLOCATION;
                        break;
                    case 20:
                        error_code = protocol.ActionError.EINVALIDTIME;
                        break;
                    case 21:
                        error_code = protocol.ActionError.EINVALIDPERMISSION;
                        break;
                    case 22:
                        error_code = protocol.ActionError.EFILE_NOTFOUND;
                        break;
                    case 23:
                        error_code = protocol.ActionError.EMARKET_NOTFOUND;
                        break;
                    case 25:
                        error_code = protocol.ActionError.EFILEEXISTS;
                        break;
                    case 26:
                        error_code = protocol.ActionError.EINVALID_SHUTDOWN;
                        break;
                    case 27:
                        error_code = protocol.ActionError.EINVALIDMETHOD;
                        break;
                    case 28:
                        error_code = protocol.ActionError.EINVALIDREQUEST;
                        break;
                    case 29:
                        error_code = protocol.ActionError.EINVALIDATTRIBUTE;
                        break;
                    case 30:
                        error_code = protocol.ActionError.EINVALIDPARSE;
                        break;
                    case 31:
                        error_code = protocol.ActionError.EINVALIDDOWNLOAD;
                        break;
                    case 32:
                        error_code = protocol.ActionError.EINVALIDUPLOAD;
                        break;
                    case 33:
                        error_code = protocol.ActionError.EINVALIDRENAME;
                        break;
                    case 34:
                        error_code = protocol.ActionError.EINVALIDDELETE;
                        break;
                    case 35:
                        error_code = protocol.ActionError.EINVALIDMOVE;
                        break;
                    case 36:
                        error_code = protocol.ActionError.EINVALIDCOPY;
                        break;
                    case 37:
                        error_code = protocol.ActionError.EINVALIDSEND;
                        break;
                    case 38:
                        error_code = protocol.ActionError.EINVALIDRECEIVE;
                        break;
                    case 39:
                        error_code = protocol.ActionError.EINVALIDPROCESS;
                        break;
                    case 40:
                        error_code = protocol.ActionError.EINVALIDSTATUS;
                        break;
                    case 41:
                        error_code = protocol.ActionError.EINVALIDTYPE;
                        break;
                    case 42:
                        error_code = protocol.ActionError.EINVALIDENCODING;
                        break;
                    case 43:
                        error_code = protocol.ActionError.EINVALIDDECODING;
                        break;
                    case 44:
                        error_code = protocol.ActionError.EINVALIDCONNECTION;
                        break;
                    case 45:
                        error_code = protocol.ActionError.ETIMEOUT;
                        break;
                    case 46:
                        error_code = protocol.ActionError.ERESOLVE;
                        break;
                    case 47:
                        error_code = protocol.ActionError.ECONNREFUSED;
                        break;
                    case 48:
                        error_code = protocol.ActionError.ENETWORK;
                        break;
                    case 49:
                        error_code = protocol.ActionError.EDATABASE;
                        break;
                    case 51:
                        error_code = protocol.ActionError.EINTERNAL;
                        break;
                    case 52:
                        error_code = protocol.ActionError.EDEBUG;
                        break;
                    case 53:
                        error_code = protocol.ActionError.EABORTED;
                        break;
                    case 54:
                        error_code = protocol.ActionError.EACCES;
                        break;
                    case 55:
                        error_code = protocol.ActionError.ESTATE;
                        break;
                    case 56:
                        error_code = protocol.ActionError.ESECURITY;
                        break;
                    case 57:
                        error_code = protocol.ActionError.EDEPRECATED;
                        break;
                    case 58:
                        error_code = protocol.ActionError.EBOUNDARY;
                        break;
                    case 59:
                        error_code = protocol.ActionError.EOPENED;
                        break;
                    case 60:
                        error_code = protocol.ActionError.ECLOSED;
                        break;
                    case 61:
                        error_code = protocol.ActionError.EPENDING;
                        break;
                    case 62:
                        error_code = protocol.ActionError.ERECEIVED;
                        break;
                    case 63:
                        error_code = protocol.ActionError.ESENT;
                        break;
                    case 64:
                        error_code = protocol.ActionError.EREJECTED;
                        break;
                    case 65:
                        error_code = protocol.ActionError.EEXCEPTION;
                        break;
                    case 66:
                        error_code = protocol.ActionError.EMISSING;
                        break;
                    case 67:
                        error_code = protocol.ActionError.EFAILED;
                        break;
                    case 68:
                        error_code = protocol.ActionError.EVIOLATEDCONSTRAINTS;
                        break;
                    case 69:
                        error_code = protocol.ActionError.EAPIMISUSE;
                        break;
                    case 70:
                        error_code = protocol.ActionError.EEARLYRETURN;
                        break;
                    case 71:
                        error_code = protocol.ActionError.ENOCONSENT;
                        break;
                    case 72:
                        error_code = protocol.ActionError.EPREVIEWONLY;
                        break;
                    case 73:
                        error_code = protocol.ActionError.EDONOTDO;
                        break;
                    case 74:
                        error_code = protocol.ActionError.ENOTPERMITTED;
                        break;
                    case 75:
                        error_code = protocol.ActionError.ENOTFOUND;
                        break;
                    case 76:
                        error_code = protocol.ActionError.EFOUND;
                        break;
                    case 77:
                        error_code = protocol.ActionError.ENOMATCH;
                        break;
                    case 78:
                        error_code = protocol.ActionError.EINVALIDCREDENTIALS;
                        break;
                    case 79:
                        error_code = protocol.ActionError.ETOOMANYSERVERS;
                        break;
                    case 80:
                        error_code = protocol.ActionError.ENOSERVERS;
                        break;
                    case 81:
                        error_code = protocol.ActionError.ENOSPACE;
                        break;
                    case 82:
                        error_code = protocol.ActionError.ERESTRICTED;
                        break;
                    case 83:
                        error_code = protocol.ActionError.ELOCATIONBLACKLISTED;
                        break;
                    case 84:
                        error_code = protocol.ActionError.EWHITELISTED;
                        break;
                    case 85:
                        error_code = protocol.ActionError.ECONNERROR;
                        break;
                }
                // If field 1 appears more than once, each occurrence overwrites the last, so the
                // final one wins.
                instance.error_code = error_code;
                continue;
            }
            if (instance == null)
            {
                protocol.pSetupProtocolFailedEvent created = (instance = new protocol.pSetupProtocolFailedEvent());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            protocol.pSetupProtocolFailedEvent created = (instance = new protocol.pSetupProtocolFailedEvent());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes the optional settings sub-message, then any preserved unknown fields.
    /// </summary>
    private static void Write(protocol.pSetupProtocolSucceededEvent instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(protocol.pSetupProtocolSucceededEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolSucceededEvent), instance.GetType());
        }
        // The settings sub-message is written only when it is present. A null value produces no
        // field 1, and a reader keeps its own default in that case.
        protocol.pProtocolSettings settings = instance.protocol_settings;
        if (settings != null)
        {
            // The sub-message is length-prefixed. StartSubItem and EndSubItem bracket the nested
            // Write so that the length can be filled in once the body is known, and the two calls
            // must stay paired.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(settings, writer);
            Write(settings, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 is the nested settings message. Every other field number is kept as extension data.
    /// </summary>
    private static protocol.pSetupProtocolSucceededEvent Read(protocol.pSetupProtocolSucceededEvent instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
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
            // The existing settings object is passed into Read, so a repeated field 1 merges into
            // the same object rather than replacing it.
            protocol.pProtocolSettings settings = instance.protocol_settings;
            // StartSubItem limits the nested Read to this field's length. EndSubItem must run
            // afterwards so the outer loop carries on from the next field.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            settings = Read(settings, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // A null result does not clear settings that are already present.
            if (settings != null)
            {
                instance.protocol_settings = settings;
            }
        }
        if (instance == null)
        {
            protocol.pSetupProtocolSucceededEvent created = (instance = new protocol.pSetupProtocolSucceededEvent());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a single boolean as field 1, followed by any preserved unknown fields.
    /// </summary>
    private static void Write(protocol.pSheep instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(protocol.pSheep))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSheep), instance.GetType());
        }
        // The flag is always written, even when it is false. A false value goes out as header 0x08
        // followed by the byte 0x00, and a true value as 0x08 followed by 0x01.
        bool sheared = instance.sheared;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(sheared, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 sets sheared, and any other field number is kept as extension data.
    /// </summary>
    private static protocol.pSheep Read(protocol.pSheep instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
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
            // Any nonzero varint reads back as true, following the library's boolean decoding.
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

    private static void Write(protocol.pSpider instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(protocol.pSpider))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSpider), instance.GetType());
        }
        // This type has no fields of its own, so only the extension data it carried in is written
        // out.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Every field is treated as unknown here and kept as extension data. The only effect of
    /// reading is to create the instance and preserve those bytes.
    /// </summary>
    private static protocol.pSpider Read(protocol.pSpider instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                protocol.pSpider created = (instance = new protocol.pSpider());
                ProtoBuf.ProtoReader.NoteObject(created, reader);
            }
            reader.AppendExtensionData(instance);
        }
        // An empty stream still gives a new instance, never null.
        if (instance == null)
        {
            protocol.pSpider created = (instance = new protocol.pSpider());
            ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }
}
