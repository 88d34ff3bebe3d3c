/*
 * Serializes four protocol messages in protobuf wire format by hand: a chunk subscription request,
 * its failure event, a suicide action and a teleport action, reading back the first three. Each
 * Write first rejects subclasses, then emits the fields by number and ends with whatever extension
 * data the object carries, so unknown fields read earlier are written out again. Each Read loops
 * over field headers until the reader reports zero. It creates the target object lazily, registers
 * it with the reader, and routes unrecognized fields to extension data. Chunk positions are nested
 * messages handled by the pChunkPosition overloads of Write and Read, bracketed by sub-item
 * tokens.
 */
using System;
using protocol;
using ProtoBuf.Meta;
public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes chunk_positions as repeated field 1, followed by any extension data.
	/// </summary>
	private static void Write(pSubscribeChunksAction obj, ProtoBuf.ProtoWriter dest)
	{
		// Exact type match is required: a subclass's extra members have no field numbers here and
		// would be dropped, so ThrowUnexpectedSubtype throws instead of writing a partial message.
		if (obj.GetType() != typeof(protocol.pSubscribeChunksAction))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSubscribeChunksAction), obj.GetType());
		}
		System.Collections.Generic.List<protocol.pChunkPosition> valueRef = obj.chunk_positions;
		// A null list writes no bytes for field 1, and neither does an empty list, so the reader
		// cannot tell the two apart.
		if (valueRef != null)
		{
			// This is the expanded form of a foreach over the list: the enumerator is disposed in
			// the finally block even if writing an element throws.
			System.Collections.Generic.List<protocol.pChunkPosition>.Enumerator enumerator = valueRef.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					protocol.pChunkPosition current = enumerator.Current;
					// Each element gets its own field-1 header (unpacked repeated encoding); for
					// example, three positions produce three separate field-1 records.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					// The nested message is length-delimited; the token lets the writer fill in
					// the length once the element's bytes are known, and EndSubItem must be given
					// that same token.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		// Extension data is appended after the known fields, so unknown fields captured during a
		// read are written back.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Merges into obj when one is passed, otherwise builds a new instance; the result is never
	/// null.
	/// </summary>
	private static protocol.pSubscribeChunksAction Read(protocol.pSubscribeChunksAction obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero at the end of the current sub-item or stream, which ends
		// the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					// The object is created only once a field arrives and is noted with the reader
					// before it is filled.
					if (obj == null)
					{
						pSubscribeChunksAction obj2 = new pSubscribeChunksAction();
						ProtoBuf.ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
					System.Collections.Generic.List<protocol.pChunkPosition> valueRef = obj.chunk_positions;
					if (valueRef == null)
					{
						valueRef = new System.Collections.Generic.List<protocol.pChunkPosition>();
					}
					// The current field number is kept so the inner loop can consume consecutive
					// records of the same field in one pass; for example, fields 1, 1, 1 are read
					// together, while a different number stops the inner loop and is handled by
					// the next outer iteration.
					int num = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<protocol.pChunkPosition> list = valueRef;
						// StartSubItem limits reading to the nested message's length, so the
						// pChunkPosition Read stops at that boundary; EndSubItem closes the limit
						// again.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read create a fresh pChunkPosition for
						// each element.
						protocol.pChunkPosition item = Read((protocol.pChunkPosition)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(num));
					continue;
			}
			// Any field number other than 1 lands here; the object is created first because
			// extension data needs a target.
			if (obj == null)
			{
				pSubscribeChunksAction obj3 = new pSubscribeChunksAction();
				ProtoBuf.ProtoReader.NoteObject(obj3, source);
				obj = obj3;
			}
			source.AppendExtensionData(obj);
		}
		// Input with no fields still yields a new, registered instance rather than null.
		if (obj == null)
		{
			pSubscribeChunksAction obj4 = new pSubscribeChunksAction();
			ProtoBuf.ProtoReader.NoteObject(obj4, source);
			obj = obj4;
		}
		return obj;
	}
	/// <summary>
	/// Writes error_code as field 1 and subscribed_chunks as repeated field 2, then extension data.
	/// </summary>
	private static void Write(pSubscribeChunksFailedEvent obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.pSubscribeChunksFailedEvent))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSubscribeChunksFailedEvent), obj.GetType());
		}
		protocol.ActionError value = obj.error_code;
		// Field 1 is written every time, with no default-value skip; the header goes out before
		// the value is validated.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// Each listed value is written as its own number, for example 54 becomes varint 54. Any
		// other value, including 0, 6, 24 and 50, reaches ThrowEnumException, so error_code must
		// be set to a listed value before writing.
		switch (value)
		{
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
			case (protocol.ActionError)54:
				ProtoBuf.ProtoWriter.WriteInt32(54, dest);
				break;
			case (protocol.ActionError)1:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case (protocol.ActionError)40:
				ProtoBuf.ProtoWriter.WriteInt32(40, dest);
				break;
			case (protocol.ActionError)2:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case (protocol.ActionError)3:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case (protocol.ActionError)4:
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case (protocol.ActionError)41:
				ProtoBuf.ProtoWriter.WriteInt32(41, dest);
				break;
			case (protocol.ActionError)42:
				ProtoBuf.ProtoWriter.WriteInt32(42, dest);
				break;
			case (protocol.ActionError)43:
				ProtoBuf.ProtoWriter.WriteInt32(43, dest);
				break;
			case (protocol.ActionError)7:
				ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				break;
			case (protocol.ActionError)8:
				ProtoBuf.ProtoWriter.WriteInt32(8, dest);
				break;
			case (protocol.ActionError)9:
				ProtoBuf.ProtoWriter.WriteInt32(9, dest);
				break;
			case (protocol.ActionError)10:
				ProtoBuf.ProtoWriter.WriteInt32(10, dest);
				break;
			case (protocol.ActionError)11:
				ProtoBuf.ProtoWriter.WriteInt32(11, dest);
				break;
			case (protocol.ActionError)12:
				ProtoBuf.ProtoWriter.WriteInt32(12, dest);
				break;
			case (protocol.ActionError)13:
				ProtoBuf.ProtoWriter.WriteInt32(13, dest);
				break;
			case (protocol.ActionError)14:
				ProtoBuf.ProtoWriter.WriteInt32(14, dest);
				break;
			case (protocol.ActionError)15:
				ProtoBuf.ProtoWriter.WriteInt32(15, dest);
				break;
			case (protocol.ActionError)16:
				ProtoBuf.ProtoWriter.WriteInt32(16, dest);
				break;
			case (protocol.ActionError)17:
				ProtoBuf.ProtoWriter.WriteInt32(17, dest);
				break;
			case (protocol.ActionError)18:
				ProtoBuf.ProtoWriter.WriteInt32(18, dest);
				break;
			case (protocol.ActionError)19:
				ProtoBuf.ProtoWriter.WriteInt32(19, dest);
				break;
			case (protocol.ActionError)20:
				ProtoBuf.ProtoWriter.WriteInt32(20, dest);
				break;
			case (protocol.ActionError)21:
				ProtoBuf.ProtoWriter.WriteInt32(21, dest);
				break;
			case (protocol.ActionError)22:
				ProtoBuf.ProtoWriter.WriteInt32(22, dest);
				break;
			case (protocol.ActionError)23:
				ProtoBuf.ProtoWriter.WriteInt32(23, dest);
				break;
			case (protocol.ActionError)25:
				ProtoBuf.ProtoWriter.WriteInt32(25, dest);
				break;
			case (protocol.ActionError)26:
				ProtoBuf.ProtoWriter.WriteInt32(26, dest);
				break;
			case (protocol.ActionError)27:
				ProtoBuf.ProtoWriter.WriteInt32(27, dest);
				break;
			case (protocol.ActionError)28:
				ProtoBuf.ProtoWriter.WriteInt32(28, dest);
				break;
			case (protocol.ActionError)29:
				ProtoBuf.ProtoWriter.WriteInt32(29, dest);
				break;
			case (protocol.ActionError)30:
				ProtoBuf.ProtoWriter.WriteInt32(30, dest);
				break;
			case (protocol.ActionError)31:
				ProtoBuf.ProtoWriter.WriteInt32(31, dest);
				break;
			case (protocol.ActionError)32:
				ProtoBuf.ProtoWriter.WriteInt32(32, dest);
				break;
			case (protocol.ActionError)33:
				ProtoBuf.ProtoWriter.WriteInt32(33, dest);
				break;
			case (protocol.ActionError)34:
				ProtoBuf.ProtoWriter.WriteInt32(34, dest);
				break;
			case (protocol.ActionError)35:
				ProtoBuf.ProtoWriter.WriteInt32(35, dest);
				break;
			case (protocol.ActionError)36:
				ProtoBuf.ProtoWriter.WriteInt32(36, dest);
				break;
			case (protocol.ActionError)37:
				ProtoBuf.ProtoWriter.WriteInt32(37, dest);
				break;
			case (protocol.ActionError)38:
				ProtoBuf.ProtoWriter.WriteInt32(38, dest);
				break;
			case (protocol.ActionError)39:
				ProtoBuf.ProtoWriter.WriteInt32(39, dest);
				break;
			case (protocol.ActionError)44:
				ProtoBuf.ProtoWriter.WriteInt32(44, dest);
				break;
			case (protocol.ActionError)45:
				ProtoBuf.ProtoWriter.WriteInt32(45, dest);
				break;
			case (protocol.ActionError)46:
				ProtoBuf.ProtoWriter.WriteInt32(46, dest);
				break;
			case (protocol.ActionError)47:
				ProtoBuf.ProtoWriter.WriteInt32(47, dest);
				break;
			case (protocol.ActionError)48:
				ProtoBuf.ProtoWriter.WriteInt32(48, dest);
				break;
			case (protocol.ActionError)49:
				ProtoBuf.ProtoWriter.WriteInt32(49, dest);
				break;
			case (protocol.ActionError)51:
				ProtoBuf.ProtoWriter.WriteInt32(51, dest);
				break;
			case (protocol.ActionError)52:
				ProtoBuf.ProtoWriter.WriteInt32(52, dest);
				break;
			case (protocol.ActionError)53:
				ProtoBuf.ProtoWriter.WriteInt32(53, dest);
				break;
			case (protocol.ActionError)55:
				ProtoBuf.ProtoWriter.WriteInt32(55, dest);
				break;
			case (protocol.ActionError)56:
				ProtoBuf.ProtoWriter.WriteInt32(56, dest);
				break;
			case (protocol.ActionError)57:
				ProtoBuf.ProtoWriter.WriteInt32(57, dest);
				break;
			case (protocol.ActionError)58:
				ProtoBuf.ProtoWriter.WriteInt32(58, dest);
				break;
			case (protocol.ActionError)59:
				ProtoBuf.ProtoWriter.WriteInt32(59, dest);
				break;
			case (protocol.ActionError)60:
				ProtoBuf.ProtoWriter.WriteInt32(60, dest);
				break;
			case (protocol.ActionError)61:
				ProtoBuf.ProtoWriter.WriteInt32(61, dest);
				break;
			case (protocol.ActionError)62:
				ProtoBuf.ProtoWriter.WriteInt32(62, dest);
				break;
			case (protocol.ActionError)63:
				ProtoBuf.ProtoWriter.WriteInt32(63, dest);
				break;
			case (protocol.ActionError)64:
				ProtoBuf.ProtoWriter.WriteInt32(64, dest);
				break;
			case (protocol.ActionError)65:
				ProtoBuf.ProtoWriter.WriteInt32(65, dest);
				break;
			case (protocol.ActionError)66:
				ProtoBuf.ProtoWriter.WriteInt32(66, dest);
				break;
			case (protocol.ActionError)67:
				ProtoBuf.ProtoWriter.WriteInt32(67, dest);
				break;
			case (protocol.ActionError)68:
				ProtoBuf.ProtoWriter.WriteInt32(68, dest);
				break;
			case (protocol.ActionError)69:
				ProtoBuf.ProtoWriter.WriteInt32(69, dest);
				break;
			case (protocol.ActionError)70:
				ProtoBuf.ProtoWriter.WriteInt32(70, dest);
				break;
			case (protocol.ActionError)71:
				ProtoBuf.ProtoWriter.WriteInt32(71, dest);
				break;
			case (protocol.ActionError)72:
				ProtoBuf.ProtoWriter.WriteInt32(72, dest);
				break;
			case (protocol.ActionError)73:
				ProtoBuf.ProtoWriter.WriteInt32(73, dest);
				break;
			case (protocol.ActionError)74:
				ProtoBuf.ProtoWriter.WriteInt32(74, dest);
				break;
			case (protocol.ActionError)75:
				ProtoBuf.ProtoWriter.WriteInt32(75, dest);
				break;
			case (protocol.ActionError)76:
				ProtoBuf.ProtoWriter.WriteInt32(76, dest);
				break;
			case (protocol.ActionError)77:
				ProtoBuf.ProtoWriter.WriteInt32(77, dest);
				break;
			case (protocol.ActionError)78:
				ProtoBuf.ProtoWriter.WriteInt32(78, dest);
				break;
			case (protocol.ActionError)79:
				ProtoBuf.ProtoWriter.WriteInt32(79, dest);
				break;
			case (protocol.ActionError)80:
				ProtoBuf.ProtoWriter.WriteInt32(80, dest);
				break;
			case (protocol.ActionError)81:
				ProtoBuf.ProtoWriter.WriteInt32(81, dest);
				break;
			case (protocol.ActionError)82:
				ProtoBuf.ProtoWriter.WriteInt32(82, dest);
				break;
			case (protocol.ActionError)83:
				ProtoBuf.ProtoWriter.WriteInt32(83, dest);
				break;
			case (protocol.ActionError)84:
				ProtoBuf.ProtoWriter.WriteInt32(84, dest);
				break;
			case (protocol.ActionError)85:
				ProtoBuf.ProtoWriter.WriteInt32(85, dest);
				break;
			case (protocol.ActionError)5:
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
		}
		// Same unpacked, length-delimited layout as chunk_positions, but under field number 2.
		System.Collections.Generic.List<protocol.pChunkPosition> valueRef = obj.subscribed_chunks;
		if (valueRef != null)
		{
			System.Collections.Generic.List<protocol.pChunkPosition>.Enumerator enumerator = valueRef.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					protocol.pChunkPosition current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads error_code from field 1 and subscribed_chunks from field 2; other fields go to
	/// extension data.
	/// </summary>
	private static protocol.pSubscribeChunksFailedEvent Read(protocol.pSubscribeChunksFailedEvent obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// The local starts at the enum default and is replaced by each valid field-1 record.
		protocol.ActionError value = default(protocol.ActionError);
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						pSubscribeChunksFailedEvent obj3 = new pSubscribeChunksFailedEvent();
						ProtoBuf.ProtoReader.NoteObject(obj3, source);
						obj = obj3;
					}
					// The raw varint is checked against the same set of values that Write accepts.
					// Anything else, including 0, makes the reader throw, so a message carrying an
					// unlisted code fails to decode.
					int enumValue = source.ReadInt32();
					switch (enumValue)
					{
						default:
							source.ThrowEnumException(typeof(protocol.ActionError), enumValue);
							break;
						case 1:
							value = (protocol.ActionError)1;
							break;
						case 54:
							value = (protocol.ActionError)54;
							break;
						case 40:
							value = (protocol.ActionError)40;
							break;
						case 2:
							value = (protocol.ActionError)2;
							break;
						case 3:
							value = (protocol.ActionError)3;
							break;
						case 4:
							value = (protocol.ActionError)4;
							break;
						case 41:
							value = (protocol.ActionError)41;
							break;
						case 42:
							value = (protocol.ActionError)42;
							break;
						case 43:
							value = (protocol.ActionError)43;
							break;
						case 7:
							value = (protocol.ActionError)7;
							break;
						case 8:
							value = (protocol.ActionError)8;
							break;
						case 9:
							value = (protocol.ActionError)9;
							break;
						case 10:
							value = (protocol.ActionError)10;
							break;
						case 11:
							value = (protocol.ActionError)11;
							break;
						case 12:
							value = (protocol.ActionError)12;
							break;
						case 13:
							value = (protocol.ActionError)13;
							break;
						case 14:
							value = (protocol.ActionError)14;
							break;
						case 15:
							value = (protocol.ActionError)15;
							break;
						case 16:
							value = (protocol.ActionError)16;
							break;
						case 17:
							value = (protocol.ActionError)17;
							break;
						case 18:
							value = (protocol.ActionError)18;
							break;
						case 19:
							value = (protocol.ActionError)19;
							break;
						case 20:
							value = (protocol.ActionError)20;
							break;
						case 21:
							value = (protocol.ActionError)21;
							break;
						case 22:
							value = (protocol.ActionError)22;
							break;
						case 23:
							value = (protocol.ActionError)23;
							break;
						case 25:
							value = (protocol.ActionError)25;
							break;
						case 26:
							value = (protocol.ActionError)26;
							break;
						case 27:
							value = (protocol.ActionError)27;
							break;
						case 28:
							value = (protocol.ActionError)28;
							break;
						case 29:
							value = (protocol.ActionError)29;
							break;
						case 30:
							value = (protocol.ActionError)30;
							break;
						case 31:
							value = (protocol.ActionError)31;
							break;
						case 32:
							value = (protocol.ActionError)32;
							break;
						case 33:
							value = (protocol.ActionError)33;
							break;
						case 34:
							value = (protocol.ActionError)34;
							break;
						case 35:
							value = (protocol.ActionError)35;
							break;
						case 36:
							value = (protocol.ActionError)36;
							break;
						case 37:
							value = (protocol.ActionError)37;
							break;
						case 38:
							value = (protocol.ActionError)38;
							break;
						case 39:
							value = (protocol.ActionError)39;
							break;
						case 44:
							value = (protocol.ActionError)44;
							break;
						case 45:
							value = (protocol.ActionError)45;
							break;
						case 46:
							value = (protocol.ActionError)46;
							break;
						case 47:
							value = (protocol.ActionError)47;
							break;
						case 48:
							value = (protocol.ActionError)48;
							break;
						case 49:
							value = (protocol.ActionError)49;
							break;
						case 51:
							value = (protocol.ActionError)51;
							break;
						case 52:
							value = (protocol.ActionError)52;
							break;
						case 53:
							value = (protocol.ActionError)53;
							break;
						case 55:
							value = (protocol.ActionError)55;
							break;
						case 56:
							value = (protocol.ActionError)56;
							break;
						case 57:
							value = (protocol.ActionError)57;
							break;
						case 58:
							value = (protocol.ActionError)58;
							break;
						case 59:
							value = (protocol.ActionError)59;
							break;
						case 60:
							value = (protocol.ActionError)60;
							break;
						case 61:
							value = (protocol.ActionError)61;
							break;
						case 62:
							value = (protocol.ActionError)62;
							break;
						case 63:
							value = (protocol.ActionError)63;
							break;
						case 64:
							value = (protocol.ActionError)64;
							break;
						case 65:
							value = (protocol.ActionError)65;
							break;
						case 66:
							value = (protocol.ActionError)66;
							break;
						case 67:
							value = (protocol.ActionError)67;
							break;
						case 68:
							value = (protocol.ActionError)68;
							break;
						case 69:
							value = (protocol.ActionError)69;
							break;
						case 70:
							value = (protocol.ActionError)70;
							break;
						case 71:
							value = (protocol.ActionError)71;
							break;
						case 72:
							value = (protocol.ActionError)72;
							break;
						case 73:
							value = (protocol.ActionError)73;
							break;
						case 74:
							value = (protocol.ActionError)74;
							break;
						case 75:
							value = (protocol.ActionError)75;
							break;
						case 76:
							value = (protocol.ActionError)76;
							break;
						case 77:
							value = (protocol.ActionError)77;
							break;
						case 78:
							value = (protocol.ActionError)78;
							break;
						case 79:
							value = (protocol.ActionError)79;
							break;
						case 80:
							value = (protocol.ActionError)80;
							break;
						case 81:
							value = (protocol.ActionError)81;
							break;
						case 82:
							value = (protocol.ActionError)82;
							break;
						case 83:
							value = (protocol.ActionError)83;
							break;
						case 84:
							value = (protocol.ActionError)84;
							break;
						case 85:
							value = (protocol.ActionError)85;
							break;
						case 5:
							value = (protocol.ActionError)5;
							break;
					}
					// The value is stored after validation; if field 1 appears more than once, the
					// last record wins.
					obj.error_code = value;
					continue;
				case 2:
					if (obj == null)
					{
						pSubscribeChunksFailedEvent obj4 = new pSubscribeChunksFailedEvent();
						ProtoBuf.ProtoReader.NoteObject(obj4, source);
						obj = obj4;
					}
					// Repeated chunk positions are read exactly as in the subscription action's
					// Read, with field 2 as the grouping number.
					System.Collections.Generic.List<protocol.pChunkPosition> valueRef = obj.subscribed_chunks;
					if (valueRef == null)
					{
						valueRef = new System.Collections.Generic.List<protocol.pChunkPosition>();
					}
					int num = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<protocol.pChunkPosition> list = valueRef;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						protocol.pChunkPosition item = Read((protocol.pChunkPosition)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(num));
					continue;
			}
			// Unrecognized fields are kept as extension data on a lazily created object.
			if (obj == null)
			{
				pSubscribeChunksFailedEvent obj5 = new pSubscribeChunksFailedEvent();
				ProtoBuf.ProtoReader.NoteObject(obj5, source);
				obj = obj5;
			}
			source.AppendExtensionData(obj);
		}
		// An empty message still produces an instance.
		if (obj == null)
		{
			pSubscribeChunksFailedEvent obj7 = new pSubscribeChunksFailedEvent();
			ProtoBuf.ProtoReader.NoteObject(obj7, source);
			obj = obj7;
		}
		return obj;
	}
	/// <summary>
	/// The message has no declared fields, so apart from the subtype check only extension data is
	/// written; an object with none writes zero bytes.
	/// </summary>
	private static void Write(pSuicideAction obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.pSuicideAction))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pSuicideAction), obj.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static protocol.pSuicideAction Read(protocol.pSuicideAction obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// Every field header that arrives is stored as extension data, because no field numbers
		// are recognized.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				pSuicideAction obj3 = new pSuicideAction();
				ProtoBuf.ProtoReader.NoteObject(obj3, source);
				obj = obj3;
			}
			source.AppendExtensionData(obj);
		}
		// With no fields in the input, a new instance is created so the caller never receives
		// null.
		if (obj == null)
		{
			pSuicideAction obj4 = new pSuicideAction();
			ProtoBuf.ProtoReader.NoteObject(obj4, source);
			obj = obj4;
		}
		return obj;
	}
	/// <summary>
	/// Writes up to three optional fields, each only when it differs from its default, then
	/// extension data.
	/// </summary>
	private static void Write(pTeleportAction obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.pTeleportAction))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pTeleportAction), obj.GetType());
		}
		protocol.pChunkPosition valueRef = obj.target_chunk_position;
		// A null target position omits field 1 entirely; otherwise it is nested as a
		// length-delimited sub-message.
		if (valueRef != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(valueRef, dest);
			Write(valueRef, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		long valueRef2 = obj.target_user_id;
		// A user id of 0 is not written, so on the wire zero and absent look the same.
		if (valueRef2 != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(valueRef2, dest);
		}
		protocol.pDirection value = obj.portal_direction;
		// Direction 0 is skipped; 1 through 4 are written as their numbers, for example 3 becomes
		// varint 3 under field 3. Any other nonzero value throws.
		if (value != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
					break;
				case (protocol.pDirection)1:
					ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					break;
				case (protocol.pDirection)2:
					ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					break;
				case (protocol.pDirection)3:
					ProtoBuf.ProtoWriter.WriteInt32(3, dest);
					break;
				case (protocol.pDirection)4:
					ProtoBuf.ProtoWriter.WriteInt32(4, dest);
					break;
			}
		}
		// Extension data follows the known fields, as in the other writers.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
