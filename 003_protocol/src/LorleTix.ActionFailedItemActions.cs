/*
 * Encodes and decodes a handful of protocol messages to and from the protobuf wire format by hand,
 * with one Write and one Read overload per message type, resolved by argument type. Each Write
 * accepts only the exact message type, emits its fields in field-number order, and finishes by
 * appending any extension data that was kept from an earlier read. Each Read loops over field
 * headers until the reader reports none left. It creates the target object only when it first
 * needs it, and it stores unrecognised fields as extension data so they survive a read-then-write
 * round trip. Nested messages are written and read through the matching overloads for their own
 * types, wrapped in sub-item tokens that handle the length prefix.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using protocol;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Writes the error code as field 1 on every call, with no default skip. It writes the action
	/// type as field 2 only when that value is nonzero.
	/// </summary>
	private static void Write(pActionFailedEvent a, ProtoWriter b)
	{
		// Only the exact type is accepted. A derived instance goes to ThrowUnexpectedSubtype,
		// because this writer knows only the fields declared here and would silently drop a
		// subclass's extra state.
		if (a.GetType() != typeof(pActionFailedEvent))
		{
			ThrowUnexpectedSubtype(typeof(pActionFailedEvent), a.GetType());
		}
		ActionError error_code = a.error_code;
		// The field header is written before the value is checked, so an unlisted code fails after
		// the header has already gone into the writer.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		// Each listed enum value is written as the same integer. The accepted set is 1–5, 7–23,
		// 25–49 and 51–85, so 0, 6, 24, 50, negatives and anything above 85 fall to the default
		// branch.
		switch (error_code)
		{
		case (ActionError)1:
			ProtoWriter.WriteInt32(1, b);
			break;
		case (ActionError)2:
			ProtoWriter.WriteInt32(2, b);
			break;
		case (ActionError)3:
			ProtoWriter.WriteInt32(3, b);
			break;
		case (ActionError)4:
			ProtoWriter.WriteInt32(4, b);
			break;
		case (ActionError)5:
			ProtoWriter.WriteInt32(5, b);
			break;
		case (ActionError)7:
			ProtoWriter.WriteInt32(7, b);
			break;
		case (ActionError)8:
			ProtoWriter.WriteInt32(8, b);
			break;
		case (ActionError)9:
			ProtoWriter.WriteInt32(9, b);
			break;
		case (ActionError)10:
			ProtoWriter.WriteInt32(10, b);
			break;
		case (ActionError)11:
			ProtoWriter.WriteInt32(11, b);
			break;
		case (ActionError)12:
			ProtoWriter.WriteInt32(12, b);
			break;
		case (ActionError)13:
			ProtoWriter.WriteInt32(13, b);
			break;
		case (ActionError)14:
			ProtoWriter.WriteInt32(14, b);
			break;
		case (ActionError)15:
			ProtoWriter.WriteInt32(15, b);
			break;
		case (ActionError)16:
			ProtoWriter.WriteInt32(16, b);
			break;
		case (ActionError)17:
			ProtoWriter.WriteInt32(17, b);
			break;
		case (ActionError)18:
			ProtoWriter.WriteInt32(18, b);
			break;
		case (ActionError)19:
			ProtoWriter.WriteInt32(19, b);
			break;
		case (ActionError)20:
			ProtoWriter.WriteInt32(20, b);
			break;
		case (ActionError)21:
			ProtoWriter.WriteInt32(21, b);
			break;
		case (ActionError)22:
			ProtoWriter.WriteInt32(22, b);
			break;
		case (ActionError)23:
			ProtoWriter.WriteInt32(23, b);
			break;
		case (ActionError)25:
			ProtoWriter.WriteInt32(25, b);
			break;
		case (ActionError)26:
			ProtoWriter.WriteInt32(26, b);
			break;
		case (ActionError)27:
			ProtoWriter.WriteInt32(27, b);
			break;
		case (ActionError)28:
			ProtoWriter.WriteInt32(28, b);
			break;
		case (ActionError)29:
			ProtoWriter.WriteInt32(29, b);
			break;
		case (ActionError)30:
			ProtoWriter.WriteInt32(30, b);
			break;
		case (ActionError)31:
			ProtoWriter.WriteInt32(31, b);
			break;
		case (ActionError)32:
			ProtoWriter.WriteInt32(32, b);
			break;
		case (ActionError)33:
			ProtoWriter.WriteInt32(33, b);
			break;
		case (ActionError)34:
			ProtoWriter.WriteInt32(34, b);
			break;
		case (ActionError)35:
			ProtoWriter.WriteInt32(35, b);
			break;
		case (ActionError)36:
			ProtoWriter.WriteInt32(36, b);
			break;
		case (ActionError)37:
			ProtoWriter.WriteInt32(37, b);
			break;
		case (ActionError)38:
			ProtoWriter.WriteInt32(38, b);
			break;
		case (ActionError)39:
			ProtoWriter.WriteInt32(39, b);
			break;
		case (ActionError)40:
			ProtoWriter.WriteInt32(40, b);
			break;
		case (ActionError)41:
			ProtoWriter.WriteInt32(41, b);
			break;
		case (ActionError)42:
			ProtoWriter.WriteInt32(42, b);
			break;
		case (ActionError)43:
			ProtoWriter.WriteInt32(43, b);
			break;
		case (ActionError)44:
			ProtoWriter.WriteInt32(44, b);
			break;
		case (ActionError)45:
			ProtoWriter.WriteInt32(45, b);
			break;
		case (ActionError)46:
			ProtoWriter.WriteInt32(46, b);
			break;
		case (ActionError)47:
			ProtoWriter.WriteInt32(47, b);
			break;
		case (ActionError)48:
			ProtoWriter.WriteInt32(48, b);
			break;
		case (ActionError)49:
			ProtoWriter.WriteInt32(49, b);
			break;
		case (ActionError)51:
			ProtoWriter.WriteInt32(51, b);
			break;
		case (ActionError)52:
			ProtoWriter.WriteInt32(52, b);
			break;
		case (ActionError)53:
			ProtoWriter.WriteInt32(53, b);
			break;
		case (ActionError)54:
			ProtoWriter.WriteInt32(54, b);
			break;
		case (ActionError)55:
			ProtoWriter.WriteInt32(55, b);
			break;
		case (ActionError)56:
			ProtoWriter.WriteInt32(56, b);
			break;
		case (ActionError)57:
			ProtoWriter.WriteInt32(57, b);
			break;
		case (ActionError)58:
			ProtoWriter.WriteInt32(58, b);
			break;
		case (ActionError)59:
			ProtoWriter.WriteInt32(59, b);
			break;
		case (ActionError)60:
			ProtoWriter.WriteInt32(60, b);
			break;
		case (ActionError)61:
			ProtoWriter.WriteInt32(61, b);
			break;
		case (ActionError)62:
			ProtoWriter.WriteInt32(62, b);
			break;
		case (ActionError)63:
			ProtoWriter.WriteInt32(63, b);
			break;
		case (ActionError)64:
			ProtoWriter.WriteInt32(64, b);
			break;
		case (ActionError)65:
			ProtoWriter.WriteInt32(65, b);
			break;
		case (ActionError)66:
			ProtoWriter.WriteInt32(66, b);
			break;
		case (ActionError)67:
			ProtoWriter.WriteInt32(67, b);
			break;
		case (ActionError)68:
			ProtoWriter.WriteInt32(68, b);
			break;
		case (ActionError)69:
			ProtoWriter.WriteInt32(69, b);
			break;
		case (ActionError)70:
			ProtoWriter.WriteInt32(70, b);
			break;
		case (ActionError)71:
			ProtoWriter.WriteInt32(71, b);
			break;
		case (ActionError)72:
			ProtoWriter.WriteInt32(72, b);
			break;
		case (ActionError)73:
			ProtoWriter.WriteInt32(73, b);
			break;
		case (ActionError)74:
			ProtoWriter.WriteInt32(74, b);
			break;
		case (ActionError)75:
			ProtoWriter.WriteInt32(75, b);
			break;
		case (ActionError)76:
			ProtoWriter.WriteInt32(76, b);
			break;
		case (ActionError)77:
			ProtoWriter.WriteInt32(77, b);
			break;
		case (ActionError)78:
			ProtoWriter.WriteInt32(78, b);
			break;
		case (ActionError)79:
			ProtoWriter.WriteInt32(79, b);
			break;
		case (ActionError)80:
			ProtoWriter.WriteInt32(80, b);
			break;
		case (ActionError)81:
			ProtoWriter.WriteInt32(81, b);
			break;
		case (ActionError)82:
			ProtoWriter.WriteInt32(82, b);
			break;
		case (ActionError)83:
			ProtoWriter.WriteInt32(83, b);
			break;
		case (ActionError)84:
			ProtoWriter.WriteInt32(84, b);
			break;
		case (ActionError)85:
			ProtoWriter.WriteInt32(85, b);
			break;
		// An unlisted value reaches the protobuf-net enum exception instead of being written. For
		// example, an event left at default(ActionError), which is 0, cannot be serialized.
		default:
			ProtoWriter.ThrowEnumException(b, error_code);
			break;
		}
		int action_type = a.action_type;
		// A zero action type produces no bytes at all, and the reader then leaves the field at
		// whatever the target already holds. A value of 7, for instance, costs one header byte and
		// one varint byte.
		if (action_type != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(action_type, b);
		}
		// This goes last so that unknown fields captured by Read are re-emitted after the known
		// ones.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// If a is non-null, the stream is merged into it: only fields that are present overwrite, and
	/// absent fields keep their prior values. If a is null, a new event is created on the first
	/// field, or after the loop when the stream is empty.
	/// </summary>
	private static pActionFailedEvent Read(pActionFailedEvent a, ProtoReader b)
	{
		// This local is only written after a field-1 value has passed the switch, so its initial
		// value never reaches the object.
		ActionError error_code = default(ActionError);
		int num;
		// A header of 0 or less means the end of this message or sub-message, which ends the loop.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// Field numbers other than 1 and 2 are not understood here, so they are kept as
				// extension data rather than discarded.
				if (num != 2)
				{
					if (a == null)
					{
						pActionFailedEvent pActionFailedEvent = new pActionFailedEvent();
						// Each lazily created instance is registered with the reader before any
						// field is stored, keeping the reader's object tracking in line with the
						// instance that is returned.
						ProtoReader.NoteObject(pActionFailedEvent, b);
						a = pActionFailedEvent;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						pActionFailedEvent pActionFailedEvent2 = new pActionFailedEvent();
						ProtoReader.NoteObject(pActionFailedEvent2, b);
						a = pActionFailedEvent2;
					}
					// A repeated field 2 simply overwrites, so the last occurrence in the stream
					// wins.
					int action_type = b.ReadInt32();
					a.action_type = action_type;
				}
			}
			else
			{
				if (a == null)
				{
					pActionFailedEvent pActionFailedEvent3 = new pActionFailedEvent();
					ProtoReader.NoteObject(pActionFailedEvent3, b);
					a = pActionFailedEvent3;
				}
				// The raw integer is validated against the same set of codes the writer accepts,
				// so a code outside 1–85, or one of the gaps 6, 24 and 50, is rejected on both
				// sides.
				int num2 = b.ReadInt32();
				switch (num2)
				{
				case 1:
					error_code = (ActionError)1;
					break;
				case 2:
					error_code = (ActionError)2;
					break;
				case 3:
					error_code = (ActionError)3;
					break;
				case 4:
					error_code = (ActionError)4;
					break;
				case 5:
					error_code = (ActionError)5;
					break;
				case 7:
					error_code = (ActionError)7;
					break;
				case 8:
					error_code = (ActionError)8;
					break;
				case 9:
					error_code = (ActionError)9;
					break;
				case 10:
					error_code = (ActionError)10;
					break;
				case 11:
					error_code = (ActionError)11;
					break;
				case 12:
					error_code = (ActionError)12;
					break;
				case 13:
					error_code = (ActionError)13;
					break;
				case 14:
					error_code = (ActionError)14;
					break;
				case 15:
					error_code = (ActionError)15;
					break;
				case 16:
					error_code = (ActionError)16;
					break;
				case 17:
					error_code = (ActionError)17;
					break;
				case 18:
					error_code = (ActionError)18;
					break;
				case 19:
					error_code = (ActionError)19;
					break;
				case 20:
					error_code = (ActionError)20;
					break;
				case 21:
					error_code = (ActionError)21;
					break;
				case 22:
					error_code = (ActionError)22;
					break;
				case 23:
					error_code = (ActionError)23;
					break;
				case 25:
					error_code = (ActionError)25;
					break;
				case 26:
					error_code = (ActionError)26;
					break;
				case 27:
					error_code = (ActionError)27;
					break;
				case 28:
					error_code = (ActionError)28;
					break;
				case 29:
					error_code = (ActionError)29;
					break;
				case 30:
					error_code = (ActionError)30;
					break;
				case 31:
					error_code = (ActionError)31;
					break;
				case 32:
					error_code = (ActionError)32;
					break;
				case 33:
					error_code = (ActionError)33;
					break;
				case 34:
					error_code = (ActionError)34;
					break;
				case 35:
					error_code = (ActionError)35;
					break;
				case 36:
					error_code = (ActionError)36;
					break;
				case 37:
					error_code = (ActionError)37;
					break;
				case 38:
					error_code = (ActionError)38;
					break;
				case 39:
					error_code = (ActionError)39;
					break;
				case 40:
					error_code = (ActionError)40;
					break;
				case 41:
					error_code = (ActionError)41;
					break;
				case 42:
					error_code = (ActionError)42;
					break;
				case 43:
					error_code = (ActionError)43;
					break;
				case 44:
					error_code = (ActionError)44;
					break;
				case 45:
					error_code = (ActionError)45;
					break;
				case 46:
					error_code = (ActionError)46;
					break;
				case 47:
					error_code = (ActionError)47;
					break;
				case 48:
					error_code = (ActionError)48;
					break;
				case 49:
					error_code = (ActionError)49;
					break;
				case 51:
					error_code = (ActionError)51;
					break;
				case 52:
					error_code = (ActionError)52;
					break;
				case 53:
					error_code = (ActionError)53;
					break;
				case 54:
					error_code = (ActionError)54;
					break;
				case 55:
					error_code = (ActionError)55;
					break;
				case 56:
					error_code = (ActionError)56;
					break;
				case 57:
					error_code = (ActionError)57;
					break;
				case 58:
					error_code = (ActionError)58;
					break;
				case 59:
					error_code = (ActionError)59;
					break;
				case 60:
					error_code = (ActionError)60;
					break;
				case 61:
					error_code = (ActionError)61;
					break;
				case 62:
					error_code = (ActionError)62;
					break;
				case 63:
					error_code = (ActionError)63;
					break;
				case 64:
					error_code = (ActionError)64;
					break;
				case 65:
					error_code = (ActionError)65;
					break;
				case 66:
					error_code = (ActionError)66;
					break;
				case 67:
					error_code = (ActionError)67;
					break;
				case 68:
					error_code = (ActionError)68;
					break;
				case 69:
					error_code = (ActionError)69;
					break;
				case 70:
					error_code = (ActionError)70;
					break;
				case 71:
					error_code = (ActionError)71;
					break;
				case 72:
					error_code = (ActionError)72;
					break;
				case 73:
					error_code = (ActionError)73;
					break;
				case 74:
					error_code = (ActionError)74;
					break;
				case 75:
					error_code = (ActionError)75;
					break;
				case 76:
					error_code = (ActionError)76;
					break;
				case 77:
					error_code = (ActionError)77;
					break;
				case 78:
					error_code = (ActionError)78;
					break;
				case 79:
					error_code = (ActionError)79;
					break;
				case 80:
					error_code = (ActionError)80;
					break;
				case 81:
					error_code = (ActionError)81;
					break;
				case 82:
					error_code = (ActionError)82;
					break;
				case 83:
					error_code = (ActionError)83;
					break;
				case 84:
					error_code = (ActionError)84;
					break;
				case 85:
					error_code = (ActionError)85;
					break;
				default:
					// The reader's enum exception is raised with the enum type and the raw number,
					// so an unknown code such as 6 stops the whole read instead of producing an
					// undefined enum value.
					b.ThrowEnumException(typeof(ActionError), num2);
					break;
				}
				// The assignment happens once per field-1 occurrence, so if the field appears
				// twice, the later code is the one kept.
				ActionError error_code2 = error_code;
				a.error_code = error_code2;
			}
		}
		// An empty payload (the header loop ends immediately) still yields a registered,
		// default-valued instance, so callers never receive null.
		if (a == null)
		{
			pActionFailedEvent pActionFailedEvent4 = new pActionFailedEvent();
			ProtoReader.NoteObject(pActionFailedEvent4, b);
			a = pActionFailedEvent4;
		}
		return a;
	}

	/// <summary>
	/// The item stack goes out as field 1, a length-delimited sub-message, and is omitted entirely
	/// when null.
	/// </summary>
	private static void Write(pAddToInventoryAction a, ProtoWriter b)
	{
		if (a.GetType() != typeof(pAddToInventoryAction))
		{
			ThrowUnexpectedSubtype(typeof(pAddToInventoryAction), a.GetType());
		}
		pItemStack item_stack = a.item_stack;
		if (item_stack != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			// The start token lets the writer fill in the sub-message's length after the nested
			// Write has produced its bytes. StartSubItem and EndSubItem must stay paired around
			// that call.
			SubItemToken token = ProtoWriter.StartSubItem(item_stack, b);
			Write(item_stack, b);
			ProtoWriter.EndSubItem(token, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 is decoded as a nested item stack. Every other field number is preserved as
	/// extension data.
	/// </summary>
	private static pAddToInventoryAction Read(pAddToInventoryAction a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					pAddToInventoryAction pAddToInventoryAction = new pAddToInventoryAction();
					ProtoReader.NoteObject(pAddToInventoryAction, b);
					a = pAddToInventoryAction;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					pAddToInventoryAction pAddToInventoryAction2 = new pAddToInventoryAction();
					ProtoReader.NoteObject(pAddToInventoryAction2, b);
					a = pAddToInventoryAction2;
				}
				// The existing item stack is passed into the nested Read, so a second field-1
				// occurrence merges into the first one instead of replacing it.
				pItemStack pItemStack = a.item_stack;
				SubItemToken token = ProtoReader.StartSubItem(b);
				pItemStack pItemStack2 = Read(pItemStack, b);
				ProtoReader.EndSubItem(token, b);
				pItemStack pItemStack3 = pItemStack2;
				// A null result leaves the current stack in place. The nested Read shown in this
				// file's pattern never returns null.
				if (pItemStack3 != null)
				{
					a.item_stack = pItemStack3;
				}
			}
		}
		if (a == null)
		{
			pAddToInventoryAction pAddToInventoryAction3 = new pAddToInventoryAction();
			ProtoReader.NoteObject(pAddToInventoryAction3, b);
			a = pAddToInventoryAction3;
		}
		return a;
	}

	/// <summary>
	/// The receipt string is written as field 1 only when it is non-null. An empty string is still
	/// written, as a zero-length value.
	/// </summary>
	private static void Write(pAmazonPurchaseAction a, ProtoWriter b)
	{
		if (a.GetType() != typeof(pAmazonPurchaseAction))
		{
			ThrowUnexpectedSubtype(typeof(pAmazonPurchaseAction), a.GetType());
		}
		string receipt = a.receipt;
		if (receipt != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(receipt, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Only the receipt is recognised. A repeated field 1 overwrites it, so the last receipt in the
	/// stream is kept.
	/// </summary>
	private static pAmazonPurchaseAction Read(pAmazonPurchaseAction a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					pAmazonPurchaseAction pAmazonPurchaseAction = new pAmazonPurchaseAction();
					ProtoReader.NoteObject(pAmazonPurchaseAction, b);
					a = pAmazonPurchaseAction;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					pAmazonPurchaseAction pAmazonPurchaseAction2 = new pAmazonPurchaseAction();
					ProtoReader.NoteObject(pAmazonPurchaseAction2, b);
					a = pAmazonPurchaseAction2;
				}
				string text = b.ReadString();
				// This null check keeps any receipt already on a merged-into object when the read
				// string comes back null.
				if (text != null)
				{
					a.receipt = text;
				}
			}
		}
		if (a == null)
		{
			pAmazonPurchaseAction pAmazonPurchaseAction3 = new pAmazonPurchaseAction();
			ProtoReader.NoteObject(pAmazonPurchaseAction3, b);
			a = pAmazonPurchaseAction3;
		}
		return a;
	}

	/// <summary>
	/// The chunk position is written as an optional sub-message (field 1). The block index is
	/// always written as field 2, even when it is 0, unlike the zero-skipped action type above.
	/// </summary>
	private static void Write(pApplyItemToBlockAction a, ProtoWriter b)
	{
		if (a.GetType() != typeof(pApplyItemToBlockAction))
		{
			ThrowUnexpectedSubtype(typeof(pApplyItemToBlockAction), a.GetType());
		}
		pChunkPosition chunk_position = a.chunk_position;
		if (chunk_position != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(chunk_position, b);
			Write(chunk_position, b);
			ProtoWriter.EndSubItem(token, b);
		}
		int block_index = a.block_index;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		// Because the write is unconditional, a block index of 0 still costs a header byte and a
		// value byte, and a reader sees an explicit 0 rather than an absent field.
		ProtoWriter.WriteInt32(block_index, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 merges into any existing chunk position, field 2 replaces the block index, and other
	/// fields become extension data.
	/// </summary>
	private static pApplyItemToBlockAction Read(pApplyItemToBlockAction a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						pApplyItemToBlockAction pApplyItemToBlockAction = new pApplyItemToBlockAction();
						ProtoReader.NoteObject(pApplyItemToBlockAction, b);
						a = pApplyItemToBlockAction;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						pApplyItemToBlockAction pApplyItemToBlockAction2 = new pApplyItemToBlockAction();
						ProtoReader.NoteObject(pApplyItemToBlockAction2, b);
						a = pApplyItemToBlockAction2;
					}
					int block_index = b.ReadInt32();
					a.block_index = block_index;
				}
			}
			else
			{
				if (a == null)
				{
					pApplyItemToBlockAction pApplyItemToBlockAction3 = new pApplyItemToBlockAction();
					ProtoReader.NoteObject(pApplyItemToBlockAction3, b);
					a = pApplyItemToBlockAction3;
				}
				// Passing the current chunk position in lets the nested Read update that object in
				// place when the target already carries one.
				pChunkPosition pChunkPosition = a.chunk_position;
				SubItemToken token = ProtoReader.StartSubItem(b);
				pChunkPosition pChunkPosition2 = Read(pChunkPosition, b);
				ProtoReader.EndSubItem(token, b);
				pChunkPosition pChunkPosition3 = pChunkPosition2;
				if (pChunkPosition3 != null)
				{
					a.chunk_position = pChunkPosition3;
				}
			}
		}
		if (a == null)
		{
			pApplyItemToBlockAction pApplyItemToBlockAction4 = new pApplyItemToBlockAction();
			ProtoReader.NoteObject(pApplyItemToBlockAction4, b);
			a = pApplyItemToBlockAction4;
		}
		return a;
	}

	/// <summary>
	/// This has the same layout as the block variant except for field 2. Here it is a 64-bit entity
	/// id, again written unconditionally.
	/// </summary>
	private static void Write(pApplyItemToEntityAction a, ProtoWriter b)
	{
		if (a.GetType() != typeof(pApplyItemToEntityAction))
		{
			ThrowUnexpectedSubtype(typeof(pApplyItemToEntityAction), a.GetType());
		}
		pChunkPosition chunk_position = a.chunk_position;
		if (chunk_position != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(chunk_position, b);
			Write(chunk_position, b);
			ProtoWriter.EndSubItem(token, b);
		}
		long entity_id = a.entity_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		// Written as a 64-bit varint, so ids beyond the 32-bit range survive. A negative id takes
		// the full ten-byte encoding.
		ProtoWriter.WriteInt64(entity_id, b);
		// Extension data is appended after the known fields, matching the order used by every
		// other writer here.
		ProtoWriter.AppendExtensionData(a, b);
	}
}
