/*
 * Converts four protocol message types to and from the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter: it reads purchase-failed events, writes and reads
 * purchase-succeeded events, and writes and reads put-block actions and events. Each Read loops
 * over field headers until ReadFieldHeader returns 0. It creates the target object lazily on the
 * first field, or at the end if none arrived, and keeps unknown fields as extension data. Each
 * Write first rejects subtypes, then emits known fields by number and finally appends extension
 * data. The put-block types nest chunk_position as a length-prefixed sub-item through the
 * Write/Read overload matching its type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

/// <summary>
/// Protobuf-net types 
/// </summary>
public sealed partial class LorleTix : TypeModel
{
	#region Read/write methods
	/// <summary>
	/// Fills the given instance, or a new one when it is null, from fields 1 (error_code), 2
	/// (receipt) and 3 (should_retry) of the current message.
	/// </summary>
	static protocol.pPurchaseFailedEvent Read(protocol.pPurchaseFailedEvent instance, ProtoReader reader)
	{
		int tag;
		// A header of 0 marks the end of the message or of the enclosing sub-item, which ends the
		// loop.
		while ((tag = reader.ReadFieldHeader()) > 0)
		{
			switch (tag)
			{
				// Unknown field numbers are kept in the instance's extension data rather than
				// skipped, so they can be written out again later.
				default:
					if (instance == null)
					{
						// NoteObject registers the new object with the reader before any field is
						// stored into it; every creation point in these methods does the same.
						var tmp = new protocol.pPurchaseFailedEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					// The null check repeats in each case because whichever field arrives first
					// has to create the object.
					if (instance == null) { var tmp = new protocol.pPurchaseFailedEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					protocol.ActionError newTag;
					// The wire integer is accepted only if it is one of the listed values: 5
					// becomes ActionError 5, while 6, 24, 50, 0 or anything above 85 falls to the
					// default case.
					int value = reader.ReadInt32();
					switch(value)
					{
						case 1: newTag = (ActionError)1; break;
						case 2: newTag = (ActionError)2; break;
						case 3: newTag = (ActionError)3; break;
						case 4: newTag = (ActionError)4; break;
						case 5: newTag = (ActionError)5; break;
						case 7: newTag = (ActionError)7; break;
						case 8: newTag = (ActionError)8; break;
						case 9: newTag = (ActionError)9; break;
						case 10: newTag = (ActionError)10; break;
						case 11: newTag = (ActionError)11; break;
						case 12: newTag = (ActionError)12; break;
						case 13: newTag = (ActionError)13; break;
						case 14: newTag = (ActionError)14; break;
						case 15: newTag = (ActionError)15; break;
						case 16: newTag = (ActionError)16; break;
						case 17: newTag = (ActionError)17; break;
						case 18: newTag = (ActionError)18; break;
						case 19: newTag = (ActionError)19; break;
						case 20: newTag = (ActionError)20; break;
						case 21: newTag = (ActionError)21; break;
						case 22: newTag = (ActionError)22; break;
						case 23: newTag = (ActionError)23; break;
						case 25: newTag = (ActionError)25; break;
						case 26: newTag = (ActionError)26; break;
						case 27: newTag = (ActionError)27; break;
						case 28: newTag = (ActionError)28; break;
						case 29: newTag = (ActionError)29; break;
						case 30: newTag = (ActionError)30; break;
						case 31: newTag = (ActionError)31; break;
						case 32: newTag = (ActionError)32; break;
						case 33: newTag = (ActionError)33; break;
						case 34: newTag = (ActionError)34; break;
						case 35: newTag = (ActionError)35; break;
						case 36: newTag = (ActionError)36; break;
						case 37: newTag = (ActionError)37; break;
						case 38: newTag = (ActionError)38; break;
						case 39: newTag = (ActionError)39; break;
						case 40: newTag = (ActionError)40; break;
						case 41: newTag = (ActionError)41; break;
						case 42: newTag = (ActionError)42; break;
						case 43: newTag = (ActionError)43; break;
						case 44: newTag = (ActionError)44; break;
						case 45: newTag = (ActionError)45; break;
						case 46: newTag = (ActionError)46; break;
						case 47: newTag = (ActionError)47; break;
						case 48: newTag = (ActionError)48; break;
						case 49: newTag = (ActionError)49; break;
						case 51: newTag = (ActionError)51; break;
						case 52: newTag = (ActionError)52; break;
						case 53: newTag = (ActionError)53; break;
						case 54: newTag = (ActionError)54; break;
						case 55: newTag = (ActionError)55; break;
						case 56: newTag = (ActionError)56; break;
						case 57: newTag = (ActionError)57; break;
						case 58: newTag = (ActionError)58; break;
						case 59: newTag = (ActionError)59; break;
						case 60: newTag = (ActionError)60; break;
						case 61: newTag = (ActionError)61; break;
						case 62: newTag = (ActionError)62; break;
						case 63: newTag = (ActionError)63; break;
						case 64: newTag = (ActionError)64; break;
						case 65: newTag = (ActionError)65; break;
						case 66: newTag = (ActionError)66; break;
						case 67: newTag = (ActionError)67; break;
						case 68: newTag = (ActionError)68; break;
						case 69: newTag = (ActionError)69; break;
						case 70: newTag = (ActionError)70; break;
						case 71: newTag = (ActionError)71; break;
						case 72: newTag = (ActionError)72; break;
						case 73: newTag = (ActionError)73; break;
						case 74: newTag = (ActionError)74; break;
						case 75: newTag = (ActionError)75; break;
						case 76: newTag = (ActionError)76; break;
						case 77: newTag = (ActionError)77; break;
						case 78: newTag = (ActionError)78; break;
						case 79: newTag = (ActionError)79; break;
						case 80: newTag = (ActionError)80; break;
						case 81: newTag = (ActionError)81; break;
						case 82: newTag = (ActionError)82; break;
						case 83: newTag = (ActionError)83; break;
						case 84: newTag = (ActionError)84; break;
						case 85: newTag = (ActionError)85; break;
						// ThrowEnumException raises for the unlisted value; the default assignment
						// only keeps newTag definitely assigned for C#.
						default: reader.ThrowEnumException(typeof(protocol.ActionError), value); newTag = default(protocol.ActionError); break;
					}
					// If the field appears more than once, the last value wins.
					instance.error_code = newTag;
					break;
				case 2:
					if (instance == null)	{ var tmp = new protocol.pPurchaseFailedEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					System.String newreceipt = reader.ReadString();
					// A null string leaves any existing receipt in place.
					if (newreceipt != null)
					instance.receipt = newreceipt;
					break;
				case 3:
					if (instance == null)	{ var tmp = new protocol.pPurchaseFailedEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					// The flag is stored unconditionally, so a false on the wire overwrites an
					// earlier true.
					System.Boolean newshould_retry = reader.ReadBoolean();
						instance.should_retry = newshould_retry;
					break;
			}
		}
		// For an empty message the loop never runs and the object is created here, so the method
		// never returns null.
		if (instance == null)
			{ var tmp = new protocol.pPurchaseFailedEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}

	/// <summary>
	/// Writes receipt as field 1 and each product_id entry as field 2.
	/// </summary>
	static void Write(protocol.pPurchaseSucceededEvent instance, ProtoWriter writer)
	{
		Type type = instance.GetType();
		// Only the exact type is accepted; a subclass throws rather than being written without its
		// extra members.
		if (type != typeof(protocol.pPurchaseSucceededEvent)) ThrowUnexpectedSubtype(typeof(protocol.pPurchaseSucceededEvent), type);

		// A null receipt is omitted entirely, while an empty string is written as a zero-length
		// field.
		if (instance.receipt != null)
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(instance.receipt, writer);
		}
		if (instance.product_id != null)
		{
			{
			var list = instance.product_id;
			// Entries are written unpacked, each with its own header: the list [3, 7] becomes
			// header 2, 3, header 2, 7, and an empty list writes nothing.
			foreach (var item in list)
			{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		}
		// Extension data goes last, after all known fields.
		ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads receipt (field 1) and product_id entries (field 2) into the given or a new instance.
	/// </summary>
	static protocol.pPurchaseSucceededEvent Read(protocol.pPurchaseSucceededEvent instance, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
		{
			switch (tag)
			{
				default:
					if (instance == null)
					{
						var tmp = new protocol.pPurchaseSucceededEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null)	{ var tmp = new protocol.pPurchaseSucceededEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					System.String newreceipt = reader.ReadString();
					if (newreceipt != null)
					instance.receipt = newreceipt;
					break;
				case 2:
					if (instance == null)	{ var tmp = new protocol.pPurchaseSucceededEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					var product_id = instance.product_id;
					if (product_id == null)
						product_id = new List<System.Int32>();
					// Both encodings of the repeated field are accepted. The unpacked form reads
					// one varint per header, and TryReadFieldHeader keeps consuming directly
					// following headers with the same field number.
					if (reader.WireType != WireType.String)
					{
						var tmpProduct_id = reader.FieldNumber;
						do product_id.Add(reader.ReadInt32());
						while (reader.TryReadFieldHeader(tmpProduct_id));
					}
					else
					{
						// In the packed form, StartSubItem limits reading to the length prefix: a
						// payload holding 3 and 7 adds 3 then 7 until HasSubValue reports the
						// sub-item is exhausted.
						var tmpProduct_id = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							product_id.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(tmpProduct_id, reader);
					}
					break;
			}
		}
		if (instance == null)
			{ var tmp = new protocol.pPurchaseSucceededEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}

	/// <summary>
	/// Writes chunk_position as nested field 1, then block_index and block_tdl as varint fields 2
	/// and 3.
	/// </summary>
	static void Write(protocol.pPutBlockAction instance, ProtoWriter writer)
	{
		Type type = instance.GetType();
		if (type != typeof(protocol.pPutBlockAction)) ThrowUnexpectedSubtype(typeof(protocol.pPutBlockAction), type);

		// A null chunk_position is omitted. Otherwise the token from StartSubItem must go to the
		// matching EndSubItem, which closes the length-prefixed sub-item.
		if (instance.chunk_position != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		var token2 = ProtoWriter.StartSubItem(instance.chunk_position, writer);
Write(instance.chunk_position, writer);
		ProtoWriter.EndSubItem(token2, writer);
		}
		// Both integers are written even when 0, so the reader always sees them.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.block_index, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.block_tdl, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads chunk_position (field 1), block_index (2) and block_tdl (3) into the given or a new
	/// instance.
	/// </summary>
	static protocol.pPutBlockAction Read(protocol.pPutBlockAction instance, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
		{
			switch (tag)
			{
				default:
					if (instance == null)
					{
						var tmp = new protocol.pPutBlockAction(); ProtoReader.NoteObject(tmp, reader); instance = tmp;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null)	{ var tmp = new protocol.pPutBlockAction(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					// The existing chunk_position is passed to the nested Read, so a repeated
					// field 1 merges into the earlier value instead of replacing it.
					var subitemchunk_position = instance.chunk_position;
					var token2 = ProtoReader.StartSubItem(reader);
					var newchunk_position = Read(subitemchunk_position, reader);
					ProtoReader.EndSubItem(token2, reader);
					// A null result keeps the current chunk_position.
					if (newchunk_position != null)
						instance.chunk_position = newchunk_position;
					break;
				case 2:
					if (instance == null)	{ var tmp = new protocol.pPutBlockAction(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					// Integer fields overwrite unconditionally, and a later occurrence wins.
					System.Int32 newblock_index = reader.ReadInt32();
						instance.block_index = newblock_index;
					break;
				case 3:
					if (instance == null)	{ var tmp = new protocol.pPutBlockAction(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					System.Int32 newblock_tdl = reader.ReadInt32();
						instance.block_tdl = newblock_tdl;
					break;
			}
		}
		// An empty message still yields a fresh instance instead of null.
		if (instance == null)
			{ var tmp = new protocol.pPutBlockAction(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	/// <summary>
	/// Same layout as the put-block action, plus player_id as field 4.
	/// </summary>
	static void Write(protocol.pPutBlockEvent instance, ProtoWriter writer)
	{
		Type type = instance.GetType();
		if (type != typeof(protocol.pPutBlockEvent)) ThrowUnexpectedSubtype(typeof(protocol.pPutBlockEvent), type);

		if (instance.chunk_position != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		var token2 = ProtoWriter.StartSubItem(instance.chunk_position, writer);
Write(instance.chunk_position, writer);
		ProtoWriter.EndSubItem(token2, writer);
		}
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.block_index, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.block_tdl, writer);
		// player_id 42 writes header 4 and varint 42, while 0 writes nothing, so the reader keeps
		// whatever default the object already has.
		if (instance.player_id != default(System.Int64))
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt64(instance.player_id, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads fields 1 to 4 into the given or a new instance, with unknown fields going to extension
	/// data.
	/// </summary>
	static protocol.pPutBlockEvent Read(protocol.pPutBlockEvent instance, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader()) > 0)
		{
			switch (tag)
			{
				default:
					if (instance == null)
					{
						var tmp = new protocol.pPutBlockEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null)	{ var tmp = new protocol.pPutBlockEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					var subitemchunk_position = instance.chunk_position;
					var token2 = ProtoReader.StartSubItem(reader);
					var newchunk_position = Read(subitemchunk_position, reader);
					ProtoReader.EndSubItem(token2, reader);
					if (newchunk_position != null)
						instance.chunk_position = newchunk_position;
					break;
				case 2:
					if (instance == null)	{ var tmp = new protocol.pPutBlockEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					System.Int32 newblock_index = reader.ReadInt32();
						instance.block_index = newblock_index;
					break;
				case 3:
					if (instance == null)	{ var tmp = new protocol.pPutBlockEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					System.Int32 newblock_tdl = reader.ReadInt32();
						instance.block_tdl = newblock_tdl;
					break;
				case 4:
					if (instance == null)	{ var tmp = new protocol.pPutBlockEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
					// The 64-bit value is stored as read, so an explicit 0 on the wire overwrites
					// an earlier value.
					var newplayer_id = reader.ReadInt64();
					instance.player_id = newplayer_id;
					break;
			}
		}
		// An empty message still yields a fresh instance instead of null.
		if (instance == null)
			{ var tmp = new protocol.pPutBlockEvent(); ProtoReader.NoteObject(tmp, reader); instance = tmp; }
		return instance;
	}
	#endregion
}
