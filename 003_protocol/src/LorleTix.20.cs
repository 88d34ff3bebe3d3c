using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

//machine generated type model used for serializing and deserializing messages
public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    private static protocol.pProtocolSettings Read(protocol.pProtocolSettings value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field, so a caller-supplied instance is
            // filled in place. NoteObject registers the new instance with the reader for reference
            // tracking before any of its fields are read.
            if (value == null)
            {
                protocol.pProtocolSettings created = new protocol.pProtocolSettings();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            switch (num)
            {
                case 1:
                    value.ping_interval_in_sec = reader.ReadInt32();
                    break;
                case 2:
                    value.is_update_needed = reader.ReadBoolean();
                    break;
                case 3:
                    value.max_chat_message_length = reader.ReadInt32();
                    break;
                case 4:
                    value.min_nickname_length = reader.ReadInt32();
                    break;
                case 5:
                    value.max_nickname_length = reader.ReadInt32();
                    break;
                case 6:
                    value.min_time_between_move_actions_in_millis = reader.ReadInt32();
                    break;
                case 7:
                    // Prices and bonuses are read as 64-bit values. Truncating them to int would
                    // overflow on large amounts.
                    value.daily_chunk_rent_price = reader.ReadInt64();
                    break;
                case 8:
                    value.max_subscribed_chunks = reader.ReadInt32();
                    break;
                case 9:
                    value.idle_timeout_in_sec = reader.ReadInt32();
                    break;
                case 10:
                    value.keep_alive_timeout_in_sec = reader.ReadInt32();
                    break;
                case 11:
                    value.connect_to_facebook_bonus = reader.ReadInt64();
                    break;
                case 12:
                    {
                        // A null string leaves the current value untouched instead of clearing it.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.market_url = text;
                        }
                        break;
                    }
                case 13:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.facebook_app_id = text;
                        }
                        break;
                    }
                case 14:
                    // Distances and radii are 32-bit floats on the wire and must be read with
                    // ReadSingle to match their encoding.
                    value.max_put_block_distance = reader.ReadSingle();
                    break;
                case 15:
                    value.max_hit_distance = reader.ReadSingle();
                    break;
                case 16:
                    value.safe_height_to_fall = reader.ReadSingle();
                    break;
                case 17:
                    value.pick_up_radius = reader.ReadSingle();
                    break;
                case 18:
                    value.minimize_gestures = reader.ReadBoolean();
                    break;
                case 19:
                    value.purchase_retry_interval = reader.ReadInt64();
                    break;
                case 20:
                    {
                        // An existing list is appended to, so reading into a populated object
                        // accumulates products rather than replacing them. Because the list is
                        // never assigned back to the field, a fresh list made here only survives
                        // if the object's own list was non-null.
                        List<protocol.pProduct> list = value.products;
                        if (list == null)
                        {
                            list = new List<protocol.pProduct>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        // Consecutive entries of the same field are read in one pass. Each one is
                        // a length-delimited sub-message that must be bracketed by StartSubItem
                        // and EndSubItem to keep the reader's position correct.
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing default makes the nested reader create a new product for
                            // each entry instead of reusing one.
                            protocol.pProduct product = Read(default(protocol.pProduct), reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                            list.Add(product);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 21:
                    {
                        // Same rules as the products list: existing entries are kept and new
                        // exchanges are appended.
                        List<protocol.pExchange> list2 = value.exchanges;
                        if (list2 == null)
                        {
                            list2 = new List<protocol.pExchange>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            protocol.pExchange exchange = Read(default(protocol.pExchange), reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
                            list2.Add(exchange);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 22:
                    value.purchase_removes_ads = reader.ReadBoolean();
                    break;
                case 25:
                    {
                        List<int> list3 = value.valid_block_types;
                        if (list3 == null)
                        {
                            list3 = new List<int>();
                        }
                        // Repeated ints may arrive either unpacked, one header per value, or
                        // packed, as a single length-delimited block. Both forms are accepted and
                        // append to the same list, so a message that mixes them still reads in
                        // full.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // Unpacked form: keep taking values while the next header repeats this
                            // field number. The first value has no header left to check because it
                            // was already consumed.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list3.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // Packed form: read varints until the block's declared length is used
                            // up, then close the block so the reader resumes at the next field.
                            ProtoBuf.SubItemToken subItemToken3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list3.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken3, reader);
                        }
                        break;
                    }
                case 26:
                    value.mobs_enabled = reader.ReadBoolean();
                    break;
                // Unknown field numbers, including the skipped 23 and 24, are kept as extension
                // data rather than dropped, so they can be written back out unchanged.
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message contains no fields, so the loop never runs. An object is still created
        // here, which means the method never returns null.
        if (value == null)
        {
            protocol.pProtocolSettings created = new protocol.pProtocolSettings();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    private static void Write(protocol.pPurchaseFailedEvent value, ProtoBuf.ProtoWriter writer)
    {
        // Reject derived types: this writer emits only this class's fields, so a subclass would
        // lose its extra data on the wire.
        if (value.GetType() != typeof(protocol.pPurchaseFailedEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPurchaseFailedEvent), value.GetType());
        }
        // The field is always written, even for the first enum member, so the receiver never falls
        // back to its own default.
        protocol.ActionError error_code = value.error_code;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Each enum member is mapped to an explicit wire number rather than its numeric cast. The
        // numbering has gaps, with no member sent as 6, 24 or 50, so a new member needs its own
        // case with an unused number or it reaches the default throw.
        switch (error_code)
        {
            case protocol.ActionError.server_action_status_ok: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case protocol.ActionError.server_action_status_error: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case protocol.ActionError.server_action_invalid_block_type: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case protocol.ActionError.server_action_not_authenticated: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case protocol.ActionError.server_action_bad_credentials: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case protocol.ActionError.server_action_not_enough_money: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case protocol.ActionError.server_action_max_chunks_reached: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            case protocol.ActionError.server_action_chunk_taken: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
            case protocol.ActionError.server_action_facebook_connected: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
            case protocol.ActionError.server_action_facebook_already_connected: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
            case protocol.ActionError.server_action_facebook_login_error: ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
            case protocol.ActionError.server_action_email_login_error: ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
            case protocol.ActionError.server_action_bad_nickname: ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
            case protocol.ActionError.server_action_bad_password: ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
            case protocol.ActionError.server_action_destroy_not_your_block: ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
            case protocol.ActionError.server_action_destroy_protected_chunk: ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
            case protocol.ActionError.server_action_destroy_yourself: ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
            case protocol.ActionError.server_action_bad_build_target: ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
            case protocol.ActionError.server_action_not_in_chat_room: ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
            case protocol.ActionError.server_action_unknown_product: ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
            case protocol.ActionError.server_action_unknown_exchange: ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
            case protocol.ActionError.server_action_effect_on_cooldown: ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
            case protocol.ActionError.server_action_mob_not_found: ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
            case protocol.ActionError.server_action_mob_too_far_away: ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
            case protocol.ActionError.server_action_mob_not_aggroed: ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
            case protocol.ActionError.server_action_mob_not_in_spawn_radius: ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
            case protocol.ActionError.server_action_dropped_item_already_taken: ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
            case protocol.ActionError.server_action_dropped_item_too_far_away: ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
            case protocol.ActionError.server_action_dropped_item_not_enough_room: ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
            case protocol.ActionError.server_action_pickup_action_not_allowed: ProtoBuf.ProtoWriter.WriteInt32(32, writer); break;
            case protocol.ActionError.server_action_already_owns_chunk: ProtoBuf.ProtoWriter.WriteInt32(33, writer); break;
            case protocol.ActionError.server_action_invalid_logout_code: ProtoBuf.ProtoWriter.WriteInt32(34, writer); break;
            case protocol.ActionError.server_action_unsupported_protocol_version: ProtoBuf.ProtoWriter.WriteInt32(35, writer); break;
            case protocol.ActionError.server_action_receipt_invalid: ProtoBuf.ProtoWriter.WriteInt32(36, writer); break;
            case protocol.ActionError.server_action_receipt_duplicate: ProtoBuf.ProtoWriter.WriteInt32(37, writer); break;
            case protocol.ActionError.server_action_facebook_access_token_invalid: ProtoBuf.ProtoWriter.WriteInt32(38, writer); break;
            case protocol.ActionError.server_action_fallback_chunks_not_in_request: ProtoBuf.ProtoWriter.WriteInt32(39, writer); break;
            case protocol.ActionError.server_action_can_only_have_one_chunk_with_subtype: ProtoBuf.ProtoWriter.WriteInt32(40, writer); break;
            case protocol.ActionError.server_action_event_chunk_doesnt_exist: ProtoBuf.ProtoWriter.WriteInt32(41, writer); break;
            case protocol.ActionError.server_action_event_chunk_wrong_place_to_put: ProtoBuf.ProtoWriter.WriteInt32(42, writer); break;
            case protocol.ActionError.server_action_cant_skip_next_level: ProtoBuf.ProtoWriter.WriteInt32(43, writer); break;
            case protocol.ActionError.server_action_max_encampments_reached: ProtoBuf.ProtoWriter.WriteInt32(44, writer); break;
            case protocol.ActionError.server_action_chunk_already_claimed: ProtoBuf.ProtoWriter.WriteInt32(45, writer); break;
            case protocol.ActionError.server_action_friend_browsing_not_alloved: ProtoBuf.ProtoWriter.WriteInt32(46, writer); break;
            case protocol.ActionError.server_action_not_assigned: ProtoBuf.ProtoWriter.WriteInt32(47, writer); break;
            case protocol.ActionError.server_action_already_in_region: ProtoBuf.ProtoWriter.WriteInt32(48, writer); break;
            case protocol.ActionError.server_action_region_closed: ProtoBuf.ProtoWriter.WriteInt32(49, writer); break;
            case protocol.ActionError.server_action_no_guest_access: ProtoBuf.ProtoWriter.WriteInt32(51, writer); break;
            case protocol.ActionError.server_action_no_more_assignments: ProtoBuf.ProtoWriter.WriteInt32(52, writer); break;
            case protocol.ActionError.server_action_not_adjacent_to_water: ProtoBuf.ProtoWriter.WriteInt32(53, writer); break;
            case protocol.ActionError.server_action_not_adjacent_to_encampment: ProtoBuf.ProtoWriter.WriteInt32(54, writer); break;
            case protocol.ActionError.server_action_rejected_by_region_authority: ProtoBuf.ProtoWriter.WriteInt32(55, writer); break;
            case protocol.ActionError.server_action_level_obstructed: ProtoBuf.ProtoWriter.WriteInt32(56, writer); break;
            case protocol.ActionError.server_action_no_more_components_left: ProtoBuf.ProtoWriter.WriteInt32(57, writer); break;
            case protocol.ActionError.server_action_no_mob_spawn_on_safe_chunk: ProtoBuf.ProtoWriter.WriteInt32(58, writer); break;
            case protocol.ActionError.server_action_bad_account_type: ProtoBuf.ProtoWriter.WriteInt32(59, writer); break;
            case protocol.ActionError.server_action_damage_absorbed: ProtoBuf.ProtoWriter.WriteInt32(60, writer); break;
            case protocol.ActionError.server_action_cant_grant_resource: ProtoBuf.ProtoWriter.WriteInt32(61, writer); break;
            case protocol.ActionError.server_action_no_secret_product: ProtoBuf.ProtoWriter.WriteInt32(62, writer); break;
            case protocol.ActionError.server_action_no_alternate_product: ProtoBuf.ProtoWriter.WriteInt32(63, writer); break;
            case protocol.ActionError.server_action_already_opened_todays_doors: ProtoBuf.ProtoWriter.WriteInt32(64, writer); break;
            case protocol.ActionError.server_action_door_not_open_yet: ProtoBuf.ProtoWriter.WriteInt32(65, writer); break;
            case protocol.ActionError.server_action_invalid_wallet_type: ProtoBuf.ProtoWriter.WriteInt32(66, writer); break;
            case protocol.ActionError.server_action_cannot_change_avatar_type_yet: ProtoBuf.ProtoWriter.WriteInt32(67, writer); break;
            case protocol.ActionError.server_action_cannot_change_hair_type_yet: ProtoBuf.ProtoWriter.WriteInt32(68, writer); break;
            case protocol.ActionError.server_action_just_updated_avatar_shape: ProtoBuf.ProtoWriter.WriteInt32(69, writer); break;
            case protocol.ActionError.server_action_avatar_shape_count_exceed: ProtoBuf.ProtoWriter.WriteInt32(70, writer); break;
            case protocol.ActionError.server_action_dynamic_archetype_slot_locked: ProtoBuf.ProtoWriter.WriteInt32(71, writer); break;
            case protocol.ActionError.server_action_dynamic_archetype_does_not_contain_block: ProtoBuf.ProtoWriter.WriteInt32(72, writer); break;
            case protocol.ActionError.server_action_dynamic_archetype_not_found: ProtoBuf.ProtoWriter.WriteInt32(73, writer); break;
            case protocol.ActionError.server_action_lobby_mode_invalid_chunk: ProtoBuf.ProtoWriter.WriteInt32(74, writer); break;
            case protocol.ActionError.server_action_lobby_mode_cant_put_chunk: ProtoBuf.ProtoWriter.WriteInt32(75, writer); break;
            case protocol.ActionError.server_action_death_rain_cant_put_on_player_spawn: ProtoBuf.ProtoWriter.WriteInt32(76, writer); break;
            case protocol.ActionError.server_action_cant_spawn_mob_because_of_player_around: ProtoBuf.ProtoWriter.WriteInt32(77, writer); break;
            case protocol.ActionError.server_action_ip_geolocation_failure: ProtoBuf.ProtoWriter.WriteInt32(78, writer); break;
            case protocol.ActionError.server_action_invalid_chunk_parameter: ProtoBuf.ProtoWriter.WriteInt32(79, writer); break;
            case protocol.ActionError.server_action_not_authenticated_in_debug_mode: ProtoBuf.ProtoWriter.WriteInt32(80, writer); break;
            case protocol.ActionError.server_action_item_claiming_not_allowed: ProtoBuf.ProtoWriter.WriteInt32(81, writer); break;
            case protocol.ActionError.server_action_unknown_destination_domain: ProtoBuf.ProtoWriter.WriteInt32(82, writer); break;
            case protocol.ActionError.server_action_unsupported_chunk_size: ProtoBuf.ProtoWriter.WriteInt32(83, writer); break;
            case protocol.ActionError.server_action_bot_cant_put_block_there: ProtoBuf.ProtoWriter.WriteInt32(84, writer); break;
            case protocol.ActionError.server_action_bot_cant_move_there: ProtoBuf.ProtoWriter.WriteInt32(85, writer); break;
            // An enum value with no case fails the write here. The field header has already been
            // written at this point, so the output is left incomplete and must not be sent.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, error_code);
                break;
        }
        // A null receipt is omitted entirely, while an empty string is still written. The receiver
        // can therefore tell "no receipt" apart from an empty one.
        string receipt = value.receipt;
        if (receipt != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(receipt, writer);
        }
        bool should_retry = value.should_retry;
        // The retry flag is always written, including false, so the receiver gets an explicit
        // value either way.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(should_retry, writer);
        // Any unknown fields captured when this object was read are written back after the known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
