/*
 * Converts several protocol messages to and from the protobuf wire format with protobuf-net's
 * reader and writer. There is one static Read or Write overload per message type, and the
 * parameter type selects which one runs. Each Write rejects subclasses, emits its known fields in
 * ascending field number, then appends any extension data the object carries. Each Read loops
 * until ReadFieldHeader returns zero or less. It creates the target object only when first needed,
 * registers it with NoteObject, and routes unrecognized fields into extension data. Nested
 * messages are framed by paired StartSubItem and EndSubItem calls around a call to the matching
 * overload.
 */
using System;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads a restore-session success event, merging into obj when one is supplied: field 1 is a
	/// nested message, field 2 a bool and field 3 a 64-bit integer.
	/// </summary>
	private static protocol.pRestoreUserSessionSucceededEvent Read(protocol.pRestoreUserSessionSucceededEvent obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					// Creation waits until a field arrives so a caller-supplied instance is
					// reused; a new instance is registered with the reader through NoteObject
					// before any fields are stored on it.
					if (obj == null)
					{
						var created = new protocol.pRestoreUserSessionSucceededEvent();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The existing nested value is passed in so incoming fields merge into it; a
					// null result leaves the property unchanged.
					protocol.pUserAccountInfo current = obj.user_account_info;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					protocol.pUserAccountInfo result = LorleTix.Read(current, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
					{
						obj.user_account_info = result;
					}
					continue;
				}

				case 2:
				{
					if (obj == null)
					{
						var created = new protocol.pRestoreUserSessionSucceededEvent();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					bool isOnMap = reader.ReadBoolean();
					obj.is_on_map = isOnMap;
					continue;
				}

				case 3:
				{
					if (obj == null)
					{
						var created = new protocol.pRestoreUserSessionSucceededEvent();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					long sessionSecret = reader.ReadInt64();
					obj.session_secret = sessionSecret;
					continue;
				}
			}
			// Reached only when the field number matches no case; the raw field is kept as
			// extension data, which the Write overloads append back on output.
			if (obj == null)
			{
				var created = new protocol.pRestoreUserSessionSucceededEvent();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			reader.AppendExtensionData(obj);
		}
		// A message with no fields still yields a new, noted instance rather than null.
		if (obj == null)
		{
			var created = new protocol.pRestoreUserSessionSucceededEvent();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}

		return obj;
	}
	private static void Write(protocol.pSetChunkTitleAction obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted; a derived instance is rejected through
		// ThrowUnexpectedSubtype instead of being written as the base type.
		if (obj.GetType() != typeof(protocol.pSetChunkTitleAction))
		{
			LorleTix.ThrowUnexpectedSubtype(typeof(protocol.pSetChunkTitleAction), obj.GetType());
		}

		protocol.pChunkPosition chunkPosition = obj.chunk_position;
		// A null nested message or null title is left out of the output entirely.
		if (chunkPosition != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			// The token delimits the nested message's bytes; EndSubItem must follow the nested
			// Write so the framing is closed.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(chunkPosition, writer);
			LorleTix.Write(chunkPosition, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}

		string title = obj.title;
		if (title != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(title, writer);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static protocol.pSetChunkTitleAction Read(protocol.pSetChunkTitleAction obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (obj == null)
					{
						var created = new protocol.pSetChunkTitleAction();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					protocol.pChunkPosition current = obj.chunk_position;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					protocol.pChunkPosition result = LorleTix.Read(current, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (result != null)
					{
						obj.chunk_position = result;
					}
					continue;
				}

				case 2:
				{
					if (obj == null)
					{
						var created = new protocol.pSetChunkTitleAction();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					string title = reader.ReadString();
					// A null string leaves any title already on obj in place.
					if (title != null)
					{
						obj.title = title;
					}
					continue;
				}
			}
			if (obj == null)
			{
				var created = new protocol.pSetChunkTitleAction();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			var created = new protocol.pSetChunkTitleAction();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}

		return obj;
	}
	private static void Write(protocol.pSetChunkTitleFailedEvent obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.pSetChunkTitleFailedEvent))
		{
			LorleTix.ThrowUnexpectedSubtype(typeof(protocol.pSetChunkTitleFailedEvent), obj.GetType());
		}

		// error_code has no presence check and is always written, so a default value of 0 reaches
		// ThrowEnumException below.
		protocol.ActionError errorCode = obj.error_code;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		int code = (int)errorCode;
		// The accepted codes are 1 through 85 except 6, 24 and 50. For example, 7 is written as a
		// varint, while 0, 24 or 86 throws.
		if (code >= 1 && code <= 85 && code != 6 && code != 24 && code != 50)
		{
			ProtoBuf.ProtoWriter.WriteInt32(code, writer);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, errorCode);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static protocol.pSetChunkTitleFailedEvent Read(protocol.pSetChunkTitleFailedEvent obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					var created = new protocol.pSetChunkTitleFailedEvent();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}

				int code = reader.ReadInt32();
				// Incoming values are checked against the same set, so an out-of-range code fails
				// the read instead of being stored as an undefined enum value.
				if (code >= 1 && code <= 85 && code != 6 && code != 24 && code != 50)
				{
					obj.error_code = (protocol.ActionError)code;
				}
				else
				{
					reader.ThrowEnumException(typeof(protocol.ActionError), code);
				}
				continue;
			}

			if (obj == null)
			{
				var created = new protocol.pSetChunkTitleFailedEvent();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			var created = new protocol.pSetChunkTitleFailedEvent();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}

		return obj;
	}
	/// <summary>
	/// This event has no fields of its own, so only extension data is written.
	/// </summary>
	private static void Write(protocol.pSetChunkTitleSucceededEvent obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.pSetChunkTitleSucceededEvent))
		{
			LorleTix.ThrowUnexpectedSubtype(typeof(protocol.pSetChunkTitleSucceededEvent), obj.GetType());
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static protocol.pSetChunkTitleSucceededEvent Read(protocol.pSetChunkTitleSucceededEvent obj, ProtoBuf.ProtoReader reader)
	{
		// Every field is unknown to this type, so each one goes to extension data.
		while (reader.ReadFieldHeader() > 0)
		{
			if (obj == null)
			{
				var created = new protocol.pSetChunkTitleSucceededEvent();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			var created = new protocol.pSetChunkTitleSucceededEvent();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}

		return obj;
	}
	private static void Write(protocol.pSetupProtocolAction obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.pSetupProtocolAction))
		{
			LorleTix.ThrowUnexpectedSubtype(typeof(protocol.pSetupProtocolAction), obj.GetType());
		}

		// protocol_version is always written, including when it is zero.
		int protocolVersion = obj.protocol_version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(protocolVersion, writer);
		// app_version and app_platform are written whenever they are non-null, even when they are
		// empty strings.
		string appVersion = obj.app_version;
		if (appVersion != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(appVersion, writer);
		}

		string appPlatform = obj.app_platform;
		if (appPlatform != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(appPlatform, writer);
		}

		string market = obj.market;
		if (market != null)
		{
			// market, bundle_id and language are skipped when null or empty, so a reader cannot
			// tell an empty string from an absent value.
			if (market != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(market, writer);
			}
		}

		string bundleId = obj.bundle_id;
		if (bundleId != null)
		{
			if (bundleId != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(bundleId, writer);
			}
		}

		string language = obj.language;
		if (language != null)
		{
			if (language != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(language, writer);
			}
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
