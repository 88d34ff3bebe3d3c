/*
 * Serializes and deserializes a set of protocol message types with protobuf-net, through static
 * Write and Read overloads on a partial TypeModel subclass. Each Write checks that the object is
 * exactly the expected type, emits its fields in field-number order, then re-emits any unknown
 * fields kept from reading. Each Read loops over field headers, creates the target object on the
 * first field it meets, and dispatches on the field number; unrecognised numbers go into extension
 * data. Nested messages are framed with StartSubItem/EndSubItem around a recursive call to the
 * overload for the nested type. Enum values are mapped through explicit switches that accept only
 * the listed numbers.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Reads field 1 as a nested chunk position and field 2 as a 64-bit entity id; if the caller
	/// passes an existing object, incoming fields are merged into it instead of building a new one.
	/// </summary>
	private static protocol.pApplyItemToEntityAction Read(protocol.pApplyItemToEntityAction a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						// The object is created lazily and registered with the reader through
						// NoteObject before any of its content is read, so every branch repeats
						// this guard.
						if (a == null) { var x = new protocol.pApplyItemToEntityAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						// Passing the current chunk_position into the nested Read lets that
						// overload merge into the existing value rather than always allocating a
						// new one.
						var val = a.chunk_position;
						var tok = ProtoBuf.ProtoReader.StartSubItem(b);
						val = Read(val, b);
						ProtoBuf.ProtoReader.EndSubItem(tok, b);
						// The null check keeps the current value if the nested read yields
						// nothing.
						if(val != null) a.chunk_position = val;
						continue;
					}
				case 2:
					{
						if (a == null) { var x = new protocol.pApplyItemToEntityAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadInt64();
						a.entity_id = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pApplyItemToEntityAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						// Unknown field numbers are stored on the object as extension data, so a
						// later Write of the same object sends them back out unchanged.
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		// A message with no fields at all still returns a fresh default instance, never null, and
		// callers can rely on that.
		if (a == null) { var x = new protocol.pApplyItemToEntityAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	private static void Write(protocol.pAppStorePurchaseAction a, ProtoBuf.ProtoWriter b)
	{
		// Only the exact type is accepted; a subclass would carry fields this writer does not
		// know, so it is rejected through ThrowUnexpectedSubtype.
		if(((object)a).GetType() != typeof(protocol.pAppStorePurchaseAction))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pAppStorePurchaseAction), ((object)a).GetType());
		
		{
			
			var val = a.receipt;
			// A null receipt is omitted entirely, and Read then leaves receipt at whatever the
			// target object already holds.
			if(val != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(val, b);
			}
		}
		// Appends the extension data captured by Read, so unknown fields round-trip after the
		// known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.pAppStorePurchaseAction Read(protocol.pAppStorePurchaseAction a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pAppStorePurchaseAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadString();
						// The receipt is only overwritten when a string was actually read.
						if(val != null)a.receipt = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pAppStorePurchaseAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pAppStorePurchaseAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	private static void Write(protocol.pArmor a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pArmor))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pArmor), ((object)a).GetType());
		
		{
			var val = a.helmet;
			// Zero values are skipped for all four armor slots; for example helmet 0 and chest 5
			// produce only field 2, and a reader starting from a new object leaves helmet at its
			// default.
			if (val != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
		}
		{
			var val = a.chest;
			if (val != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
		}
		{
			var val = a.legging;
			if (val != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
		}
		{
			var val = a.boot;
			if (val != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fields 1 to 4 map to helmet, chest, legging and boot in that order, each read as a 32-bit
	/// varint; they may arrive in any order and a repeated number overwrites the earlier value.
	/// </summary>
	private static protocol.pArmor Read(protocol.pArmor a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pArmor(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadInt32();
						a.helmet = val;
						continue;
					}
				case 2:
					{
						if (a == null) { var x = new protocol.pArmor(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadInt32();
						a.chest = val;
						continue;
					}
				case 3:
					{
						if (a == null) { var x = new protocol.pArmor(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadInt32();
						a.legging = val;
						continue;
					}
				case 4:
					{
						if (a == null) { var x = new protocol.pArmor(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadInt32();
						a.boot = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pArmor(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pArmor(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	private static void Write(protocol.pBlockEntity a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pBlockEntity))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntity), ((object)a).GetType());
		
		{
			// The type field is written on every call, with no default skip, and only the numbers
			// 10, 11 and 12 are accepted, so type must hold one of them before writing or the
			// default branch reports an enum error.
			var val = a.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			switch(val)
			{
				case (protocol.pBlockEntityType)10:
				{
					// The wire value is the enum's own number, so 10 on this side reads back as 10
					// in the matching Read.
					ProtoBuf.ProtoWriter.WriteInt32(10, b);
					break;
				}
				case (protocol.pBlockEntityType)11:
				{
					ProtoBuf.ProtoWriter.WriteInt32(11, b);
					break;
				}
				case (protocol.pBlockEntityType)12:
				{
					ProtoBuf.ProtoWriter.WriteInt32(12, b);
					break;
				}
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
					break;
			}
		}
		{
			// The chunk position is written length-delimited as field 2 and encoded by the Write
			// overload for its own type.
			var val = a.chunk_position;
			if(val != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				var tok = ProtoBuf.ProtoWriter.StartSubItem(val, b);
				Write(val, b);
				ProtoBuf.ProtoWriter.EndSubItem(tok, b);
			}
		}
		{
			// block_index is always written, even when zero, unlike the armor slots, which skip
			// zeros.
			var val = a.block_index;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(val, b);
		}
		{
			var val = a.inventory;
			if(val != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
				var tok = ProtoBuf.ProtoWriter.StartSubItem(val, b);
				Write(val, b);
				ProtoBuf.ProtoWriter.EndSubItem(tok, b);
			}
		}
		{
			var val = a.furnace;
			if(val != null)
			{
				// Furnace uses field number 10; numbers 5 to 9 have no case in Read and would land
				// in extension data.
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
				var tok = ProtoBuf.ProtoWriter.StartSubItem(val, b);
				Write(val, b);
				ProtoBuf.ProtoWriter.EndSubItem(tok, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.pBlockEntity Read(protocol.pBlockEntity a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pBlockEntity(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }

						// val starts at the enum default and is only replaced when the wire number
						// is 10, 11 or 12; any other number goes to ThrowEnumException.
						protocol.pBlockEntityType val = default(protocol.pBlockEntityType);
						var num = b.ReadInt32();
						switch(num)
						{
							case 10:
							{
								val = (protocol.pBlockEntityType)10;
								break;
							}
							case 11:
							{
								val = (protocol.pBlockEntityType)11;
								break;
							}
							case 12:
							{
								val = (protocol.pBlockEntityType)12;
								break;
							}
							default:
								b.ThrowEnumException(typeof(protocol.pBlockEntityType), num);
								break;
						}
						a.type = val;
						continue;
					}
				case 2:
					{
						if (a == null) { var x = new protocol.pBlockEntity(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						// Existing chunk_position, inventory and furnace values are passed to the
						// nested reads so repeated occurrences of these fields merge rather than
						// replace.
						var val = a.chunk_position;
						var tok = ProtoBuf.ProtoReader.StartSubItem(b);
						val = Read(val, b);
						ProtoBuf.ProtoReader.EndSubItem(tok, b);
						if(val != null) a.chunk_position = val;
						continue;
					}
				case 3:
					{
						if (a == null) { var x = new protocol.pBlockEntity(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadInt32();
						a.block_index = val;
						continue;
					}
				case 4:
					{
						if (a == null) { var x = new protocol.pBlockEntity(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						// Same merge pattern as chunk_position, using the Read overload for the
						// inventory's type.
						var val = a.inventory;
						var tok = ProtoBuf.ProtoReader.StartSubItem(b);
						val = Read(val, b);
						ProtoBuf.ProtoReader.EndSubItem(tok, b);
						if(val != null) a.inventory = val;
						continue;
					}
				case 10:
					{
						if (a == null) { var x = new protocol.pBlockEntity(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = a.furnace;
						var tok = ProtoBuf.ProtoReader.StartSubItem(b);
						val = Read(val, b);
						ProtoBuf.ProtoReader.EndSubItem(tok, b);
						if(val != null) a.furnace = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pBlockEntity(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pBlockEntity(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	/// <summary>
	/// This event has no known fields, so the only output is whatever extension data it carries.
	/// </summary>
	private static void Write(protocol.pBlockEntityClosedEvent a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pBlockEntityClosedEvent))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntityClosedEvent), ((object)a).GetType());
		
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// With no known field numbers, every incoming field goes to extension data, and an empty
	/// message still yields a new instance.
	/// </summary>
	private static protocol.pBlockEntityClosedEvent Read(protocol.pBlockEntityClosedEvent a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				default:
					{
						if (a == null) { var x = new protocol.pBlockEntityClosedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pBlockEntityClosedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	private static void Write(protocol.pBlockEntityOpenedEvent a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pBlockEntityOpenedEvent))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntityOpenedEvent), ((object)a).GetType());
		
		{
			// The nested block entity is written through the pBlockEntity writer above, so its
			// rule on the type value applies here as well.
			var val = a.block_entity;
			if(val != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
				var tok = ProtoBuf.ProtoWriter.StartSubItem(val, b);
				Write(val, b);
				ProtoBuf.ProtoWriter.EndSubItem(tok, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.pBlockEntityOpenedEvent Read(protocol.pBlockEntityOpenedEvent a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pBlockEntityOpenedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = a.block_entity;
						var tok = ProtoBuf.ProtoReader.StartSubItem(b);
						// Resolves to the pBlockEntity Read overload, merging into any
						// block_entity already present.
						val = Read(val, b);
						ProtoBuf.ProtoReader.EndSubItem(tok, b);
						if(val != null) a.block_entity = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pBlockEntityOpenedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pBlockEntityOpenedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	/// <summary>
	/// Writing a bare enum value emits its own field 1 header, so the number is framed as a
	/// one-field message; accepted values are 10, 11 and 12.
	/// </summary>
	private static void Write(protocol.pBlockEntityType a, ProtoBuf.ProtoWriter b)
	{
		var val = a;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch(val)
		{
			case (protocol.pBlockEntityType)10:
			{
				ProtoBuf.ProtoWriter.WriteInt32(10, b);
				break;
			}
			case (protocol.pBlockEntityType)11:
			{
				ProtoBuf.ProtoWriter.WriteInt32(11, b);
				break;
			}
			case (protocol.pBlockEntityType)12:
			{
				ProtoBuf.ProtoWriter.WriteInt32(12, b);
				break;
			}
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
				break;
		}
	}

	/// <summary>
	/// Reads the number straight from the reader without looking for a field header, so the caller
	/// must already have positioned the reader on the value; the accepted set matches the writer
	/// above.
	/// </summary>
	private static protocol.pBlockEntityType Read(protocol.pBlockEntityType a, ProtoBuf.ProtoReader b)
	{
		protocol.pBlockEntityType val = default(protocol.pBlockEntityType);
		var num = b.ReadInt32();
		switch(num)
		{
			case 10:
			{
				val = (protocol.pBlockEntityType)10;
				break;
			}
			case 11:
			{
				val = (protocol.pBlockEntityType)11;
				break;
			}
			case 12:
			{
				val = (protocol.pBlockEntityType)12;
				break;
			}
			default:
				b.ThrowEnumException(typeof(protocol.pBlockEntityType), num);
				break;
		}
		// For 10, 11 or 12 the cast value is returned; the default is returned only if
		// ThrowEnumException does not throw.
		return val;
	}

	private static void Write(protocol.pBlockEntityUpdatedEvent a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pBlockEntityUpdatedEvent))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBlockEntityUpdatedEvent), ((object)a).GetType());
		
		{
			var val = a.entity;
			if(val != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
				var tok = ProtoBuf.ProtoWriter.StartSubItem(val, b);
				Write(val, b);
				ProtoBuf.ProtoWriter.EndSubItem(tok, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.pBlockEntityUpdatedEvent Read(protocol.pBlockEntityUpdatedEvent a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pBlockEntityUpdatedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = a.entity;
						var tok = ProtoBuf.ProtoReader.StartSubItem(b);
						val = Read(val, b);
						ProtoBuf.ProtoReader.EndSubItem(tok, b);
						if(val != null) a.entity = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pBlockEntityUpdatedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pBlockEntityUpdatedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	private static void Write(protocol.pBonusGrantedEvent a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pBonusGrantedEvent))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pBonusGrantedEvent), ((object)a).GetType());
		
		{
			// The bonus type is always written, and only the numbers 1 to 4 are accepted, so a
			// type left at any other value fails on write.
			var val = a.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			switch(val)
			{
				case (protocol.pBonusType)1:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				}
				case (protocol.pBonusType)2:
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				}
				case (protocol.pBonusType)3:
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				}
				case (protocol.pBonusType)4:
				{
					ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				}
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
					break;
			}
		}
		{
			// amount is written as a 64-bit varint on every call, zero included, so a reader
			// always receives an explicit value for field 2.
			var val = a.amount;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt64(val, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.pBonusGrantedEvent Read(protocol.pBonusGrantedEvent a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pBonusGrantedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }

						// Mirrors the writer's accepted set: wire numbers 1 to 4 map straight to
						// the same enum numbers, and anything else reaches ThrowEnumException.
						protocol.pBonusType val = default(protocol.pBonusType);
						var num = b.ReadInt32();
						switch(num)
						{
							case 1:
							{
								val = (protocol.pBonusType)1;
								break;
							}
							case 2:
							{
								val = (protocol.pBonusType)2;
								break;
							}
							case 3:
							{
								val = (protocol.pBonusType)3;
								break;
							}
							case 4:
							{
								val = (protocol.pBonusType)4;
								break;
							}
							default:
								b.ThrowEnumException(typeof(protocol.pBonusType), num);
								break;
						}
						a.type = val;
						continue;
					}
				case 2:
					{
						if (a == null) { var x = new protocol.pBonusGrantedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						// Read as a 64-bit varint to match WriteInt64 on the writing side; reading
						// it as 32-bit would not match values above the int range.
						var val = b.ReadInt64();
						a.amount = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pBonusGrantedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pBonusGrantedEvent(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	/// <summary>
	/// Like the block entity type writer, it emits its own field 1 header, then the value,
	/// accepting only the numbers 1 to 4.
	/// </summary>
	private static void Write(protocol.pBonusType a, ProtoBuf.ProtoWriter b)
	{
		var val = a;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch(val)
		{
			case (protocol.pBonusType)1:
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			}
			case (protocol.pBonusType)2:
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
				break;
			}
			case (protocol.pBonusType)3:
			{
				ProtoBuf.ProtoWriter.WriteInt32(3, b);
				break;
			}
			case (protocol.pBonusType)4:
			{
				ProtoBuf.ProtoWriter.WriteInt32(4, b);
				break;
			}
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
				break;
		}
	}

	/// <summary>
	/// Reads the raw number with no header loop and maps 1 to 4 onto the enum, so the reader must
	/// already be positioned on the value.
	/// </summary>
	private static protocol.pBonusType Read(protocol.pBonusType a, ProtoBuf.ProtoReader b)
	{
		protocol.pBonusType val = default(protocol.pBonusType);
		var num = b.ReadInt32();
		switch(num)
		{
			case 1:
			{
				val = (protocol.pBonusType)1;
				break;
			}
			case 2:
			{
				val = (protocol.pBonusType)2;
				break;
			}
			case 3:
			{
				val = (protocol.pBonusType)3;
				break;
			}
			case 4:
			{
				val = (protocol.pBonusType)4;
				break;
			}
			default:
				b.ThrowEnumException(typeof(protocol.pBonusType), num);
				break;
		}
		return val;
	}

	private static void Write(protocol.pChangeArmorAction a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pChangeArmorAction))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeArmorAction), ((object)a).GetType());
		
		{
			// source_slot is always written as field 1, so a slot of 0 is sent explicitly rather
			// than skipped.
			var val = a.source_slot;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(val, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.pChangeArmorAction Read(protocol.pChangeArmorAction a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pChangeArmorAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						// The slot is read as a plain 32-bit varint with no range check, so any
						// int the sender wrote is stored as is.
						var val = b.ReadInt32();
						a.source_slot = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pChangeArmorAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pChangeArmorAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}

	private static void Write(protocol.pChangeNicknameAction a, ProtoBuf.ProtoWriter b)
	{
		if(((object)a).GetType() != typeof(protocol.pChangeNicknameAction))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeNicknameAction), ((object)a).GetType());
		
		{
			
			// A null nickname produces no field; an empty string is still written, since only null
			// is tested.
			var val = a.nickname;
			if(val != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(val, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.pChangeNicknameAction Read(protocol.pChangeNicknameAction a, ProtoBuf.ProtoReader b)
	{
		while (b.ReadFieldHeader() > 0)
		{
			switch(b.FieldNumber)
			{
				case 1:
					{
						if (a == null) { var x = new protocol.pChangeNicknameAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						var val = b.ReadString();
						// The nickname is only assigned when a string was read, so a missing field
						// leaves the existing nickname in place.
						if(val != null)a.nickname = val;
						continue;
					}
				default:
					{
						if (a == null) { var x = new protocol.pChangeNicknameAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
						b.AppendExtensionData(a);
						continue;
					}
			}
		}
		if (a == null) { var x = new protocol.pChangeNicknameAction(); ProtoBuf.ProtoReader.NoteObject(x, b); a = x; }
		return a;
	}
}
