/*
 * Serializes and deserializes four login and logout protocol messages with protobuf-net's
 * low-level ProtoWriter and ProtoReader, as part of a TypeModel. Each Write rejects subclasses,
 * emits known fields by number, then re-emits unknown fields kept as extension data. Each Read
 * loops over field headers until none remain, creates the object on demand and registers it with
 * NoteObject. Error codes go through one shared validity check in both directions, and the
 * login-success message nests account info through the Write and Read overloads taking
 * pUserAccountInfo.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Accepts 1 through 85 except 6, 24 and 50; for example 5 passes while 0, 6 and 86 fail, so
    /// the writer and reader accept exactly the same set.
    /// </summary>
    private static bool IsKnownActionError(int value)
    {
        return value >= 1 && value <= 85 && value != 6 && value != 24 && value != 50;
    }

    private static void Write(protocol.pLoginFailedEvent obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pLoginFailedEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pLoginFailedEvent), obj.GetType());
        }
        protocol.ActionError errorCode = obj.error_code;
        // Field 1 is written unconditionally, so an error code outside the accepted set, including
        // the default 0, makes serialization throw instead of being skipped.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        int errorValue = (int)errorCode;
        if (IsKnownActionError(errorValue))
        {
            ProtoBuf.ProtoWriter.WriteInt32(errorValue, writer);
        }
        else
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, errorCode);
        }
        long banTimeLeft = obj.ban_time_left;
        // Zero is treated as the default and omitted; any nonzero value, negatives included, is
        // written as a varint.
        if (banTimeLeft != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(banTimeLeft, writer);
        }
        // Unknown fields captured by an earlier Read are written after the known ones, so they
        // survive a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static protocol.pLoginFailedEvent Read(protocol.pLoginFailedEvent obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // A new instance is made only when none was passed in, so a caller-supplied object is
            // filled in place.
            if (obj == null)
            {
                obj = new protocol.pLoginFailedEvent();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                int errorValue = reader.ReadInt32();
                if (!IsKnownActionError(errorValue))
                {
                    // The cast below runs only after this check, so an out-of-range number never
                    // reaches error_code.
                    reader.ThrowEnumException(typeof(protocol.ActionError), errorValue);
                }
                obj.error_code = (protocol.ActionError)errorValue;
                continue;
            }
            if (field == 2)
            {
                long banTimeLeft = reader.ReadInt64();
                obj.ban_time_left = banTimeLeft;
                continue;
            }
            // Any field number other than 1 or 2 is kept as extension data rather than dropped.
            reader.AppendExtensionData(obj);
        }
        // An empty message still yields a fresh instance, so Read never returns null.
        if (obj == null)
        {
            obj = new protocol.pLoginFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    private static void Write(protocol.pLoginSucceededEvent obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pLoginSucceededEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pLoginSucceededEvent), obj.GetType());
        }
        protocol.pUserAccountInfo accountInfo = obj.user_account_info;
        if (accountInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(accountInfo, writer);
            Write(accountInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        long sessionSecret = obj.session_secret;
        // Unlike ban_time_left, session_secret is written even when it is zero.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(sessionSecret, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static protocol.pLoginSucceededEvent Read(protocol.pLoginSucceededEvent obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new protocol.pLoginSucceededEvent();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                // The existing account info is passed to Read, so a repeated field 1 merges into
                // the same object.
                protocol.pUserAccountInfo existing = obj.user_account_info;
                // StartSubItem bounds the reader to the length-prefixed nested message, so the
                // inner Read stops at its end.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                protocol.pUserAccountInfo accountInfo = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The field is replaced only when the nested Read returns an object.
                if (accountInfo != null)
                {
                    obj.user_account_info = accountInfo;
                }
                continue;
            }
            if (field == 2)
            {
                long sessionSecret = reader.ReadInt64();
                obj.session_secret = sessionSecret;
                continue;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new protocol.pLoginSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    private static void Write(protocol.pLogoutAction obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pLogoutAction))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pLogoutAction), obj.GetType());
        }
        // The message declares no fields, so only extension data from an earlier Read is written.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static protocol.pLogoutAction Read(protocol.pLogoutAction obj, ProtoBuf.ProtoReader reader)
    {
        // Every field here is unknown to the message, so each one goes to extension data.
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                obj = new protocol.pLogoutAction();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new protocol.pLogoutAction();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    private static void Write(protocol.pLogoutSucceededEvent obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pLogoutSucceededEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pLogoutSucceededEvent), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static protocol.pLogoutSucceededEvent Read(protocol.pLogoutSucceededEvent obj, ProtoBuf.ProtoReader reader)
    {
        // As with pLogoutAction, all incoming fields are kept as extension data.
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                obj = new protocol.pLogoutSucceededEvent();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new protocol.pLogoutSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
