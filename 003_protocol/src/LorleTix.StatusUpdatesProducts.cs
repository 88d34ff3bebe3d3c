/*
 * Serializes and deserializes a set of event, product and settings messages in the protobuf wire
 * format, as overloads on a protobuf-net TypeModel. Each Write overload rejects subclasses, emits
 * its fields in ascending field-number order, skips many fields that hold their default value, and
 * ends by writing back any unknown fields kept from an earlier read. Each Read overload loops over
 * field headers until the reader reports the end of the current message, creating the target
 * object on first use and sending unknown field numbers into its extension data. Nested messages
 * go through StartSubItem/EndSubItem pairs around the matching overload, and the token from each
 * start must be handed to its end.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Reads fields into obj, merging over any values it already holds. A null obj is created only
    /// once a field arrives, or after the loop if the message has no fields, so the caller always
    /// gets a non-null result.
    /// </summary>
    private static pPlayerTestEvent Read(pPlayerTestEvent obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// Every Read here repeats this create-then-NoteObject step, so a new instance is
				// registered with the reader before any field is stored on it.
				if (obj == null)
				{
                    pPlayerTestEvent obj2 = new pPlayerTestEvent();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				string text = reader.ReadString();
				// A null from ReadString leaves the existing message untouched rather than
				// clearing it.
				if (text != null)
				{
					obj.message = text;
				}
			}
			else
			{
				if (obj == null)
				{
                    pPlayerTestEvent obj3 = new pPlayerTestEvent();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				// Any field number other than 1 is kept as extension data instead of being
				// dropped, which lets a later Write emit it again.
				reader.AppendExtensionData(obj);
			}
		}
		// Reached when the message had no fields at all, for example an empty sub-message; an
		// empty instance is still returned.
		if (obj == null)
		{
            pPlayerTestEvent obj4 = new pPlayerTestEvent();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	private static void Write(pPlayerUpdatedEvent obj, ProtoWriter writer)
	{
		// Only the exact type is accepted; a derived instance goes to ThrowUnexpectedSubtype
		// instead of being written as this message.
		if (obj.GetType() != typeof(pPlayerUpdatedEvent))
		{
            ThrowUnexpectedSubtype(typeof(pPlayerUpdatedEvent), obj.GetType());
		}
		
		// player_id is written unconditionally, so an id of 0 still produces field 1 on the wire.
		long @long = obj.player_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(@long, writer);
		pArmor pArmor = obj.armor;

		// A null armor is omitted entirely; otherwise its fields are written inside a
		// length-prefixed sub-item opened for that object.
		if (pArmor != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(pArmor, writer);
            Write(pArmor, writer);
			ProtoWriter.EndSubItem(token, writer);
		}

		int int2 = obj.skin;
		// -1 is the value treated as not set: skin -1 sends nothing, while skin 0 sends field 3
		// with value 0. When field 3 is absent, Read leaves skin as the object already had it.
		if (int2 != -1)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(int2, writer);
		}
        
		// Unknown fields captured by reader.AppendExtensionData during an earlier Read are written
		// back after the known ones.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Dispatches on field number through nested ifs: 1 is player_id, 2 is armor, 3 is skin, and
	/// anything else goes to extension data.
	/// </summary>
	private static pPlayerUpdatedEvent Read(pPlayerUpdatedEvent obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
            if (num == 1)
            {
                if (obj == null)
                {
                    pPlayerUpdatedEvent obj2 = new pPlayerUpdatedEvent();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
				long num2 = reader.ReadInt64();
				obj.player_id = num2;
			}
			else if (num != 2)
			{
				if (num != 3)
				{
					if (obj == null)
					{
                        pPlayerUpdatedEvent obj3 = new pPlayerUpdatedEvent();
						ProtoReader.NoteObject(obj3, reader);
						obj = obj3;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
                        pPlayerUpdatedEvent obj4 = new pPlayerUpdatedEvent();
						ProtoReader.NoteObject(obj4, reader);
						obj = obj4;
					}
					int num3 = reader.ReadInt32();
					obj.skin = num3;
				}
			}
			else
			{
				if (obj == null)
				{
                    pPlayerUpdatedEvent obj5 = new pPlayerUpdatedEvent();
					ProtoReader.NoteObject(obj5, reader);
					obj = obj5;
				}
				// The current armor is passed into the nested Read so incoming armor fields can
				// merge into it rather than replace it wholesale.
				pArmor pArmor = obj.armor;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                pArmor pArmor2 = Read(pArmor, reader);
                ProtoReader.EndSubItem(token, reader);
                pArmor pArmor3 = pArmor2;
                // Only a non-null result is stored, so this field never clears an existing armor.
                if (pArmor3 != null)
				{
					obj.armor = pArmor3;
				}
			}
		}
		if (obj == null)
		{
            pPlayerUpdatedEvent obj6 = new pPlayerUpdatedEvent();
			ProtoReader.NoteObject(obj6, reader);
			obj = obj6;
		}
		return obj;
	}

	private static void Write(pPortalStatusEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pPortalStatusEvent))
		{
            ThrowUnexpectedSubtype(typeof(pPortalStatusEvent), obj.GetType());
		}
		
		// is_available is always written, so false is sent explicitly as field 1 with value 0
		// rather than left off.
		bool @bool = obj.is_available;

		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(@bool, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same merge pattern with one known field; each field 1 overwrites is_available, so if it
	/// appears twice the last value wins.
	/// </summary>
	private static pPortalStatusEvent Read(pPortalStatusEvent obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
                    pPortalStatusEvent obj2 = new pPortalStatusEvent();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				bool flag = reader.ReadBoolean();
				obj.is_available = flag;
			}
			else
			{
				if (obj == null)
				{
                    pPortalStatusEvent obj3 = new pPortalStatusEvent();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
            pPortalStatusEvent obj4 = new pPortalStatusEvent();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	private static void Write(pPositionChangedEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pPositionChangedEvent))
		{
            ThrowUnexpectedSubtype(typeof(pPositionChangedEvent), obj.GetType());
		}
		
		// With a null player_position only extension data is written, so the message can be empty
		// on the wire.
		pMapPosition pMapPosition = obj.player_position;
		if (pMapPosition != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(pMapPosition, writer);
            Write(pMapPosition, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static pPositionChangedEvent Read(pPositionChangedEvent obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
                    pPositionChangedEvent obj2 = new pPositionChangedEvent();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				// Passing the existing position lets a partial sub-message update only the fields
				// it carries.
				pMapPosition pMapPosition = obj.player_position;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                pMapPosition pMapPosition2 = Read(pMapPosition, reader);
                ProtoReader.EndSubItem(token, reader);
                pMapPosition pMapPosition3 = pMapPosition2;
                if (pMapPosition3 != null)
				{
					obj.player_position = pMapPosition3;
				}
			}
			else
			{
				if (obj == null)
				{
                    pPositionChangedEvent obj3 = new pPositionChangedEvent();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
            pPositionChangedEvent obj4 = new pPositionChangedEvent();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}

	private static void Write(pProcess obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pProcess))
		{
            ThrowUnexpectedSubtype(typeof(pProcess), obj.GetType());
		}
		
		// is_active is always sent; the two timestamps after it are sent only when non-zero, so a
		// time of 0 and a missing time read back the same way.
		bool @bool = obj.is_active;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(@bool, writer);

		long int64 = obj.start_time;
		if (int64 != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(int64, writer);
		}

		long int2 = obj.end_time;
		if (int2 != 0L)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(int2, writer);
		}
        
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 is is_active, 2 is start_time and 3 is end_time; other numbers go to extension data.
	/// </summary>
	private static pProcess Read(pProcess obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
            if (num == 1)
            {
                if (obj == null)
                {
                    pProcess obj2 = new pProcess();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
				bool flag = reader.ReadBoolean();
				obj.is_active = flag;
			}
			else if (num != 2)
			{
				if (num != 3)
				{
					if (obj == null)
					{
                        pProcess obj3 = new pProcess();
						ProtoReader.NoteObject(obj3, reader);
						obj = obj3;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
                        pProcess obj4 = new pProcess();
						ProtoReader.NoteObject(obj4, reader);
						obj = obj4;
					}
					long num2 = reader.ReadInt64();
					obj.end_time = num2;
				}
			}
			else
			{
				if (obj == null)
				{
                    pProcess obj5 = new pProcess();
					ProtoReader.NoteObject(obj5, reader);
					obj = obj5;
				}
				long num3 = reader.ReadInt64();
				obj.start_time = num3;
			}
		}
		if (obj == null)
		{
            pProcess obj6 = new pProcess();
			ProtoReader.NoteObject(obj6, reader);
			obj = obj6;
		}
		return obj;
	}

	private static void Write(pProduct obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pProduct))
		{
            ThrowUnexpectedSubtype(typeof(pProduct), obj.GetType());
		}
		
		// id and price are always written; price uses a fixed four-byte encoding rather than a
		// varint, matching ReadSingle in Read.
		int @int = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(@int, writer);

		string @string = obj.sku;
		// sku is skipped only when null, so an empty sku is still sent as an empty string.
		if (@string != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(@string, writer);
		}

		float single = obj.price;
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(single, writer);

		string string2 = obj.price_string;
		if (string2 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(string2, writer);
		}

		long int64 = obj.revenue_amount;
		if (int64 != 0L)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt64(int64, writer);
		}

		// Unlike sku and price_string, an empty description is also left off the wire; reading
		// back then leaves description at whatever the object already held.
		string string3 = obj.description;
		if (string3 != null && string3 != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(string3, writer);
		}

        // Only true is written, so false and absent both read back as the object's existing value.
        bool @bool = obj.is_visible;
		if (@bool)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(@bool, writer);
		}
        
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Nested ifs map 1 to id, 2 to sku, 3 to price, 4 to price_string, 5 to revenue_amount, 6 to
	/// description and 7 to is_visible; every other number goes to extension data.
	/// </summary>
	private static pProduct Read(pProduct obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
            if (num == 1)
            {
                if (obj == null)
                {
                    pProduct obj2 = new pProduct();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
				int num2 = reader.ReadInt32();
				obj.id = num2;
			}
			else if (num != 2)
			{
				if (num != 3)
				{
					if (num != 4)
					{
						if (num != 5)
						{
							if (num != 6)
							{
								if (num != 7)
								{
									if (obj == null)
									{
                                        pProduct obj3 = new pProduct();
										ProtoReader.NoteObject(obj3, reader);
										obj = obj3;
									}
									reader.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
                                        pProduct obj4 = new pProduct();
										ProtoReader.NoteObject(obj4, reader);
										obj = obj4;
									}
									bool flag = reader.ReadBoolean();
									obj.is_visible = flag;
								}
							}
							else
							{
								if (obj == null)
								{
                                    pProduct obj5 = new pProduct();
									ProtoReader.NoteObject(obj5, reader);
									obj = obj5;
								}
								// As with sku and price_string, a null read result does not
								// overwrite the current description.
								string text = reader.ReadString();
								if (text != null)
								{
									obj.description = text;
								}
							}
						}
						else
						{
							if (obj == null)
							{
                                pProduct obj6 = new pProduct();
								ProtoReader.NoteObject(obj6, reader);
								obj = obj6;
							}
							long num3 = reader.ReadInt64();
							obj.revenue_amount = num3;
						}
					}
					else
					{
						if (obj == null)
						{
                            pProduct obj7 = new pProduct();
							ProtoReader.NoteObject(obj7, reader);
							obj = obj7;
						}
						string text2 = reader.ReadString();
						if (text2 != null)
						{
							obj.price_string = text2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
                        pProduct obj8 = new pProduct();
						ProtoReader.NoteObject(obj8, reader);
						obj = obj8;
					}
					float num4 = reader.ReadSingle();
					obj.price = num4;
				}
			}
			else
			{
				if (obj == null)
				{
                    pProduct obj9 = new pProduct();
					ProtoReader.NoteObject(obj9, reader);
					obj = obj9;
				}
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					obj.sku = text3;
				}
			}
		}
		if (obj == null)
		{
            pProduct obj10 = new pProduct();
			ProtoReader.NoteObject(obj10, reader);
			obj = obj10;
		}
		return obj;
	}

	private static void Write(pProductsUpdatedEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pProductsUpdatedEvent))
		{
            ThrowUnexpectedSubtype(typeof(pProductsUpdatedEvent), obj.GetType());
		}
		
		// Each product becomes its own field 1 record with a length-prefixed body, so a list of
		// three products yields three field 1 records; a null or empty list writes none.
		List<pProduct> products = obj.products;
		if (products != null)
		{
            foreach (pProduct product in products)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(product, writer);
                Write(product, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static pProductsUpdatedEvent Read(pProductsUpdatedEvent obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					pProductsUpdatedEvent obj2 = new pProductsUpdatedEvent();
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}

                List<pProduct> list = obj.products;
            				
				if (list == null)
				{
                    list = new List<pProduct>();
				}
				
				// The field number is remembered so TryReadFieldHeader can keep consuming
				// consecutive entries with that number in one pass; a field 1 that shows up again
				// after some other field re-enters this branch.
				int fieldNumber = reader.FieldNumber;
				
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// default(pProduct) is null, so every entry is read into a fresh product
					// instead of merging into an earlier one.
					pProduct product = Read(default(pProduct), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(product);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if (obj == null)
				{
					pProductsUpdatedEvent obj3 = new pProductsUpdatedEvent();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				reader.AppendExtensionData(obj);
			}
		}
		
		if (obj == null)
		{
			pProductsUpdatedEvent obj4 = new pProductsUpdatedEvent();
			ProtoReader.NoteObject(obj4, reader);
			obj = obj4;
		}
		return obj;
	}
    
	/// <summary>
	/// Fields 1 to 10, 19 and 27 are always written, so a receiver can rely on them being present. The
	/// rest are written only when non-default.
	/// </summary>
	private static void Write(pProtocolSettings obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pProtocolSettings))
		{
            ThrowUnexpectedSubtype(typeof(pProtocolSettings), obj.GetType());
		}
		
		// The always-written fields send even 0 or false values, so the reader gets an explicit
		// value for each of them.
		int int2 = obj.ping_interval_in_sec;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int2, writer);

		bool @bool = obj.is_update_needed;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(@bool, writer);

		int int3 = obj.max_chat_message_length;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int3, writer);

		int int4 = obj.min_nickname_length;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int4, writer);

		int int5 = obj.max_nickname_length;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int5, writer);

		int int6 = obj.min_time_between_move_actions_in_millis;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int6, writer);

		long int64 = obj.daily_chunk_rent_price;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt64(int64, writer);

		int int7 = obj.max_subscribed_chunks;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int7, writer);

		int int8 = obj.idle_timeout_in_sec;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int8, writer);

		int int9 = obj.keep_alive_timeout_in_sec;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int9, writer);

		// A bonus of 0 sends nothing.
		long int10 = obj.connect_to_facebook_bonus;
		if (int10 != 0L)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt64(int10, writer);
		}

		// market_url is dropped when null or empty, while facebook_app_id below is dropped only
		// when null, so an empty app id still reaches the reader.
		string @string = obj.market_url;
		if (@string != null && @string != "")
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(@string, writer);
		}

		string string2 = obj.facebook_app_id;
		if (string2 != null)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			ProtoWriter.WriteString(string2, writer);
		}

		float single = obj.max_put_block_distance;
		// The float checks compare against 0f, so both 0 and -0 are omitted, while NaN, which
		// never equals 0f, is still written.
		if (single != 0f)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(single, writer);
		}

		float single2 = obj.max_hit_distance;
		if (single2 != 0f)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(single2, writer);
		}

		float single3 = obj.safe_height_to_fall;
		if (single3 != 0f)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(single3, writer);
		}

		float single4 = obj.pick_up_radius;
		if (single4 != 0f)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(single4, writer);
		}

		bool bool2 = obj.minimize_gestures;
		if (bool2)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(bool2, writer);
		}

		long int11 = obj.purchase_retry_interval;
		ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
		ProtoWriter.WriteInt64(int11, writer);

		List<pProduct> products = obj.products;
		if (products != null)
		{
			// Each product is written as its own field 20 sub-item through the pProduct overload
			// above; a null list sends nothing.
			List<pProduct> enumerable = products;
            foreach (pProduct current in enumerable)
			{
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
		}

		List<pExchange> exchanges = obj.exchanges;
		if (exchanges != null)
		{
			List<pExchange> enumerable2 = exchanges;
            foreach (pExchange current2 in enumerable2)
			{
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current2, writer);
                Write(current2, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
		}

		bool bool3 = obj.purchase_removes_ads;
		if (bool3)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(bool3, writer);
		}

        // Block types are written unpacked: each int gets its own field 25 varint header, so [5,
        // 9] produces two field 25 records.
        List<int> validBlockTypes = obj.valid_block_types;
		if (validBlockTypes != null)
		{
            List<int> enumerable3 = validBlockTypes;
            foreach (int current3 in enumerable3)
			{
				ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current3, writer);
			}
		}

		bool bool4 = obj.mobs_enabled;
		if (bool4)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(bool4, writer);
		}

		// chunk_height is sent even when 0.
		int int12 = obj.chunk_height;
		ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
		ProtoWriter.WriteInt32(int12, writer);
		
		// Extension data is appended last, after field 27.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
