/*
 * Defines one envelope class that protobuf-net serializes and deserializes. The required type code
 * at field 1 names the kind of message, and the payload goes in the optional property whose field
 * number equals that code. Codes 2 to 47 are actions and codes 129 to 210 are events. Each code
 * has one property with the same number. Payloads that are not set stay null and are not written,
 * so an encoded message holds its type and whatever payloads the caller filled in. Fields this
 * class does not map are kept in an extension object, so they survive a read followed by a
 * rewrite.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ProtoBuf;

namespace protocol {
  /// <summary>
  /// The contract name is metadata for protobuf-net. On the wire only field numbers are written, so
  /// renaming the class or a property leaves the encoding unchanged, but renumbering any
  /// ProtoMember or ProtoEnum value does not. Serializable lets the .NET runtime serializers handle
  /// the type as well, separately from the protobuf contract.
  /// </summary>
  [System.Serializable, ProtoContract(Name=@"pMessage")]
  public class pMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backing store for the required type code. A new instance holds 0 here, and 0 is not a value
    /// of any Type member, so the code has to be assigned before the message names a real kind.
    /// </summary>
    private pMessage.Type _type;
    /// <summary>
    /// Holds the fields read from a stream that match no ProtoMember below. For example, a number
    /// such as 174 or 191 that this class skips would land here. The field stays null until
    /// protobuf-net asks for it with createIfMissing set, and it is written back on serialization
    /// so the data is not lost.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Every code a message can carry. The numeric Value of each member is what goes on the wire,
    /// and it is also the field number of the payload property that belongs to it. Adding a member
    /// therefore means adding a property with the same number, and changing a number breaks peers
    /// that still use the old one.
    /// </summary>
    [ProtoContract(Name=@"Type")]
    public enum Type {
      
      /// <summary>
      /// Actions start at 2 because field 1 already holds the type itself. Here code 2 pairs with
      /// player_move_action at field 2. As a varint the value is the single byte 0x02.
      /// </summary>
      [ProtoEnum(Name=@"PLAYER_MOVE_ACTION", Value=2)]
      PLAYER_MOVE_ACTION = 2,
            
      /// <summary>
      /// Code 3 pairs with put_block_action at field 3. Its failure reply is PUT_BLOCK_FAILED_EVENT
      /// at 150, and its broadcast form is PUT_BLOCK_EVENT at 130.
      /// </summary>
      [ProtoEnum(Name=@"PUT_BLOCK_ACTION", Value=3)]
      PUT_BLOCK_ACTION = 3,
            
      /// <summary>
      /// Code 4 pairs with subscribe_chunks_action at field 4. Its failure case is reported with
      /// SUBSCRIBE_CHUNKS_FAILED_EVENT at 147, and chunk contents arrive as CHUNK_DATA_EVENT at
      /// 131.
      /// </summary>
      [ProtoEnum(Name=@"SUBSCRIBE_CHUNKS_ACTION", Value=4)]
      SUBSCRIBE_CHUNKS_ACTION = 4,
            
      /// <summary>
      /// Code 5 pairs with login_action at field 5. The two outcomes are LOGIN_SUCCEEDED_EVENT at
      /// 134 and LOGIN_FAILED_EVENT at 135.
      /// </summary>
      [ProtoEnum(Name=@"LOGIN_ACTION", Value=5)]
      LOGIN_ACTION = 5,
            
      /// <summary>
      /// Code 6 pairs with setup_protocol_action at field 6. Its replies are
      /// SETUP_PROTOCOL_SUCCEEDED_EVENT at 132 and SETUP_PROTOCOL_FAILED_EVENT at 133.
      /// </summary>
      [ProtoEnum(Name=@"SETUP_PROTOCOL_ACTION", Value=6)]
      SETUP_PROTOCOL_ACTION = 6,
            
      [ProtoEnum(Name=@"JOIN_MAP_ACTION", Value=7)]
      JOIN_MAP_ACTION = 7,
            
      [ProtoEnum(Name=@"UNSUBSCRIBE_CHUNKS_ACTION", Value=8)]
      UNSUBSCRIBE_CHUNKS_ACTION = 8,
            
      [ProtoEnum(Name=@"LEAVE_MAP_ACTION", Value=9)]
      LEAVE_MAP_ACTION = 9,
            
      /// <summary>
      /// Code 10 pairs with hand_action at field 10. Its event is HAND_EVENT at 139, and its
      /// failure is HAND_ACTION_FAILED_EVENT at 148.
      /// </summary>
      [ProtoEnum(Name=@"HAND_ACTION", Value=10)]
      HAND_ACTION = 10,
            
      /// <summary>
      /// Code 11 pairs with ping_action at field 11, and the event side is PING_EVENT at 142. As a
      /// worked example, suppose the payload writes no fields of its own. The whole message is then
      /// the four bytes 08 0B 5A 00: the key for field 1, the value 11, the key for field 11 with
      /// wire type 2, and a length of zero.
      /// </summary>
      [ProtoEnum(Name=@"PING_ACTION", Value=11)]
      PING_ACTION = 11,
            
      [ProtoEnum(Name=@"REGISTER_ACTION", Value=12)]
      REGISTER_ACTION = 12,
            
      [ProtoEnum(Name=@"CHAT_ACTION", Value=13)]
      CHAT_ACTION = 13,
            
      [ProtoEnum(Name=@"LOGOUT_ACTION", Value=14)]
      LOGOUT_ACTION = 14,
            
      /// <summary>
      /// Code 15 is the last action whose payload key still fits in one byte. The key is (15
      /// &lt;&lt; 3) | 2 = 122, which is below 128.
      /// </summary>
      [ProtoEnum(Name=@"RESTORE_USER_SESSION_ACTION", Value=15)]
      RESTORE_USER_SESSION_ACTION = 15,
            
      /// <summary>
      /// From code 16 onward the payload key takes two varint bytes. For field 16 the key is (16
      /// &lt;&lt; 3) | 2 = 130, which is written as 0x82 0x01. The type value itself stays one byte
      /// up to 127.
      /// </summary>
      [ProtoEnum(Name=@"RENT_CHUNKS_ACTION", Value=16)]
      RENT_CHUNKS_ACTION = 16,
            
      [ProtoEnum(Name=@"UPDATE_HOTBAR_ACTION", Value=17)]
      UPDATE_HOTBAR_ACTION = 17,
            
      [ProtoEnum(Name=@"CHANGE_SKIN_ACTION", Value=18)]
      CHANGE_SKIN_ACTION = 18,
            
      [ProtoEnum(Name=@"CHANGE_NICKNAME_ACTION", Value=19)]
      CHANGE_NICKNAME_ACTION = 19,
            
      [ProtoEnum(Name=@"USE_BLOCK_ACTION", Value=20)]
      USE_BLOCK_ACTION = 20,
            
      [ProtoEnum(Name=@"TELEPORT_ACTION", Value=21)]
      TELEPORT_ACTION = 21,
            
      /// <summary>
      /// Code 22 pairs with cleanup_rented_chunks_action at field 22. The outcomes are
      /// CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT at 172 and CLEANUP_RENTED_CHUNKS_FAILED_EVENT at
      /// 173.
      /// </summary>
      [ProtoEnum(Name=@"CLEANUP_RENTED_CHUNKS_ACTION", Value=22)]
      CLEANUP_RENTED_CHUNKS_ACTION = 22,
            
      [ProtoEnum(Name=@"DISCONNECT_ACTION", Value=23)]
      DISCONNECT_ACTION = 23,
            
      /// <summary>
      /// Code 24 pairs with open_block_entity_action at field 24. The responses are
      /// BLOCK_ENTITY_OPENED_EVENT at 187 and OPEN_BLOCK_ENTITY_FAILED_EVENT at 189. Closing uses
      /// code 25 and BLOCK_ENTITY_CLOSED_EVENT at 190.
      /// </summary>
      [ProtoEnum(Name=@"OPEN_BLOCK_ENTITY_ACTION", Value=24)]
      OPEN_BLOCK_ENTITY_ACTION = 24,
            
      [ProtoEnum(Name=@"CLOSE_BLOCK_ENTITY_ACTION", Value=25)]
      CLOSE_BLOCK_ENTITY_ACTION = 25,
            
      /// <summary>
      /// Code 26 pairs with move_inventory_item_action at field 26. Its failure is
      /// MOVE_INVENTORY_ITEM_FAILED_EVENT, the highest value in the enum at 210.
      /// </summary>
      [ProtoEnum(Name=@"MOVE_INVENTORY_ITEM_ACTION", Value=26)]
      MOVE_INVENTORY_ITEM_ACTION = 26,
            
      [ProtoEnum(Name=@"PICK_ITEM_ACTION", Value=27)]
      PICK_ITEM_ACTION = 27,
            
      [ProtoEnum(Name=@"DROP_ITEM_ACTION", Value=28)]
      DROP_ITEM_ACTION = 28,
            
      [ProtoEnum(Name=@"CRAFT_ITEM_ACTION", Value=29)]
      CRAFT_ITEM_ACTION = 29,
            
      [ProtoEnum(Name=@"CHANGE_ARMOR_ACTION", Value=30)]
      CHANGE_ARMOR_ACTION = 30,
            
      [ProtoEnum(Name=@"ADD_TO_INVENTORY_ACTION", Value=31)]
      ADD_TO_INVENTORY_ACTION = 31,
            
      [ProtoEnum(Name=@"HIT_ENTITY_ACTION", Value=32)]
      HIT_ENTITY_ACTION = 32,
            
      [ProtoEnum(Name=@"RESPAWN_ACTION", Value=33)]
      RESPAWN_ACTION = 33,
            
      [ProtoEnum(Name=@"FALL_DOWN_ACTION", Value=34)]
      FALL_DOWN_ACTION = 34,
            
      /// <summary>
      /// Code 35 pairs with the property playerActivatedAction. That property's wire name is
      /// written in a different style from the rest, but only the number 35 reaches the stream, so
      /// the style difference does not affect the encoding.
      /// </summary>
      [ProtoEnum(Name=@"PLAYER_ACTIVATED_ACTION", Value=35)]
      PLAYER_ACTIVATED_ACTION = 35,
            
      [ProtoEnum(Name=@"GET_PORTAL_STATUS_ACTION", Value=36)]
      GET_PORTAL_STATUS_ACTION = 36,
            
      [ProtoEnum(Name=@"PLAYER_TEST_ACTION", Value=37)]
      PLAYER_TEST_ACTION = 37,
            
      /// <summary>
      /// Codes 38, 39 and 40 are three separate purchase actions, each with its own payload type at
      /// the same field number. All three share the outcome codes PURCHASE_SUCCEEDED_EVENT at 161
      /// and PURCHASE_FAILED_EVENT at 162.
      /// </summary>
      [ProtoEnum(Name=@"GOOGLE_PLAY_PURCHASE_ACTION", Value=38)]
      GOOGLE_PLAY_PURCHASE_ACTION = 38,
            
      [ProtoEnum(Name=@"APP_STORE_PURCHASE_ACTION", Value=39)]
      APP_STORE_PURCHASE_ACTION = 39,
            
      [ProtoEnum(Name=@"AMAZON_PURCHASE_ACTION", Value=40)]
      AMAZON_PURCHASE_ACTION = 40,
            
      /// <summary>
      /// Code 41 pairs with exchange_action at field 41. The outcomes are EXCHANGE_SUCCEEDED_EVENT
      /// at 203 and EXCHANGE_FAILED_EVENT at 204.
      /// </summary>
      [ProtoEnum(Name=@"EXCHANGE_ACTION", Value=41)]
      EXCHANGE_ACTION = 41,
            
      [ProtoEnum(Name=@"SUICIDE_ACTION", Value=42)]
      SUICIDE_ACTION = 42,
            
      [ProtoEnum(Name=@"SET_CHUNK_TITLE_ACTION", Value=43)]
      SET_CHUNK_TITLE_ACTION = 43,
            
      [ProtoEnum(Name=@"APPLY_ITEM_TO_BLOCK_ACTION", Value=44)]
      APPLY_ITEM_TO_BLOCK_ACTION = 44,
            
      [ProtoEnum(Name=@"APPLY_ITEM_TO_ENTITY_ACTION", Value=45)]
      APPLY_ITEM_TO_ENTITY_ACTION = 45,
            
      /// <summary>
      /// Code 46 pairs with the property update_body_contacts_action at field 46. The member name
      /// and the property name are spelled differently, but they are linked only by the shared
      /// number.
      /// </summary>
      [ProtoEnum(Name=@"UPDATE_BODY_CONTACS_ACTION", Value=46)]
      UPDATE_BODY_CONTACS_ACTION = 46,
            
      /// <summary>
      /// Code 47 is the highest action code. Values 48 to 128 are unused, which keeps the action
      /// codes apart from the event codes.
      /// </summary>
      [ProtoEnum(Name=@"CONSUME_HAND_ITEM_ACTION", Value=47)]
      CONSUME_HAND_ITEM_ACTION = 47,
            
      /// <summary>
      /// Events start at 129, so they are the only codes that need two bytes as a varint type
      /// value: 129 encodes as 0x81 0x01. The payload key for field 129 is (129 &lt;&lt; 3) | 2 =
      /// 1034, which is written as 0x8A 0x08.
      /// </summary>
      [ProtoEnum(Name=@"PLAYER_MOVE_EVENT", Value=129)]
      PLAYER_MOVE_EVENT = 129,
            
      [ProtoEnum(Name=@"PUT_BLOCK_EVENT", Value=130)]
      PUT_BLOCK_EVENT = 130,
            
      /// <summary>
      /// Code 131 pairs with chunk_data_event at field 131. It has no action of the same name and
      /// is read after a SUBSCRIBE_CHUNKS_ACTION.
      /// </summary>
      [ProtoEnum(Name=@"CHUNK_DATA_EVENT", Value=131)]
      CHUNK_DATA_EVENT = 131,
            
      /// <summary>
      /// From here many codes come in pairs, with a succeeded code followed by the failed code one
      /// number higher. A handler that branches on type needs a case for both members of a pair.
      /// </summary>
      [ProtoEnum(Name=@"SETUP_PROTOCOL_SUCCEEDED_EVENT", Value=132)]
      SETUP_PROTOCOL_SUCCEEDED_EVENT = 132,
            
      [ProtoEnum(Name=@"SETUP_PROTOCOL_FAILED_EVENT", Value=133)]
      SETUP_PROTOCOL_FAILED_EVENT = 133,
            
      [ProtoEnum(Name=@"LOGIN_SUCCEEDED_EVENT", Value=134)]
      LOGIN_SUCCEEDED_EVENT = 134,
            
      [ProtoEnum(Name=@"LOGIN_FAILED_EVENT", Value=135)]
      LOGIN_FAILED_EVENT = 135,
            
      [ProtoEnum(Name=@"JOIN_MAP_SUCCEEDED_EVENT", Value=136)]
      JOIN_MAP_SUCCEEDED_EVENT = 136,
            
      [ProtoEnum(Name=@"JOIN_MAP_FAILED_EVENT", Value=137)]
      JOIN_MAP_FAILED_EVENT = 137,
            
      /// <summary>
      /// Code 138 is a general failure kind that is not tied to one action. Its payload is
      /// action_failed_event at field 138.
      /// </summary>
      [ProtoEnum(Name=@"ACTION_FAILED_EVENT", Value=138)]
      ACTION_FAILED_EVENT = 138,
            
      [ProtoEnum(Name=@"HAND_EVENT", Value=139)]
      HAND_EVENT = 139,
            
      [ProtoEnum(Name=@"NEIGHBOUR_ADDED_EVENT", Value=140)]
      NEIGHBOUR_ADDED_EVENT = 140,
            
      [ProtoEnum(Name=@"NEIGHBOUR_REMOVED_EVENT", Value=141)]
      NEIGHBOUR_REMOVED_EVENT = 141,
            
      /// <summary>
      /// Code 142 pairs with ping_event at field 142, the reply side of PING_ACTION at 11.
      /// </summary>
      [ProtoEnum(Name=@"PING_EVENT", Value=142)]
      PING_EVENT = 142,
            
      [ProtoEnum(Name=@"REGISTER_SUCCEEDED_EVENT", Value=143)]
      REGISTER_SUCCEEDED_EVENT = 143,
            
      [ProtoEnum(Name=@"REGISTER_FAILED_EVENT", Value=144)]
      REGISTER_FAILED_EVENT = 144,
            
      [ProtoEnum(Name=@"CHAT_EVENT", Value=145)]
      CHAT_EVENT = 145,
            
      [ProtoEnum(Name=@"CHAT_FAILED_EVENT", Value=146)]
      CHAT_FAILED_EVENT = 146,
            
      [ProtoEnum(Name=@"SUBSCRIBE_CHUNKS_FAILED_EVENT", Value=147)]
      SUBSCRIBE_CHUNKS_FAILED_EVENT = 147,
            
      [ProtoEnum(Name=@"HAND_ACTION_FAILED_EVENT", Value=148)]
      HAND_ACTION_FAILED_EVENT = 148,
            
      [ProtoEnum(Name=@"POSITION_CHANGED_EVENT", Value=149)]
      POSITION_CHANGED_EVENT = 149,
            
      [ProtoEnum(Name=@"PUT_BLOCK_FAILED_EVENT", Value=150)]
      PUT_BLOCK_FAILED_EVENT = 150,
            
      [ProtoEnum(Name=@"PLAYER_MOVE_FAILED_EVENT", Value=151)]
      PLAYER_MOVE_FAILED_EVENT = 151,
            
      [ProtoEnum(Name=@"LOGOUT_SUCCEEDED_EVENT", Value=152)]
      LOGOUT_SUCCEEDED_EVENT = 152,
            
      /// <summary>
      /// Code 153 pairs with remote_logout_event. It is separate from LOGOUT_SUCCEEDED_EVENT at
      /// 152, which answers a LOGOUT_ACTION.
      /// </summary>
      [ProtoEnum(Name=@"REMOTE_LOGOUT_EVENT", Value=153)]
      REMOTE_LOGOUT_EVENT = 153,
            
      [ProtoEnum(Name=@"RESTORE_USER_SESSION_SUCCEEDED_EVENT", Value=154)]
      RESTORE_USER_SESSION_SUCCEEDED_EVENT = 154,
            
      [ProtoEnum(Name=@"RESTORE_USER_SESSION_FAILED_EVENT", Value=155)]
      RESTORE_USER_SESSION_FAILED_EVENT = 155,
            
      [ProtoEnum(Name=@"USER_ACCOUNT_UPDATED_EVENT", Value=156)]
      USER_ACCOUNT_UPDATED_EVENT = 156,
            
      [ProtoEnum(Name=@"MAP_LEFT_EVENT", Value=157)]
      MAP_LEFT_EVENT = 157,
            
      [ProtoEnum(Name=@"RENT_CHUNKS_SUCCEEDED_EVENT", Value=158)]
      RENT_CHUNKS_SUCCEEDED_EVENT = 158,
            
      [ProtoEnum(Name=@"RENT_CHUNKS_FAILED_EVENT", Value=159)]
      RENT_CHUNKS_FAILED_EVENT = 159,
            
      [ProtoEnum(Name=@"NOTIFICATION_MESSAGE_EVENT", Value=160)]
      NOTIFICATION_MESSAGE_EVENT = 160,
            
      [ProtoEnum(Name=@"PURCHASE_SUCCEEDED_EVENT", Value=161)]
      PURCHASE_SUCCEEDED_EVENT = 161,
            
      [ProtoEnum(Name=@"PURCHASE_FAILED_EVENT", Value=162)]
      PURCHASE_FAILED_EVENT = 162,
            
      [ProtoEnum(Name=@"CHANGE_SKIN_SUCCEEDED_EVENT", Value=163)]
      CHANGE_SKIN_SUCCEEDED_EVENT = 163,
            
      [ProtoEnum(Name=@"CHANGE_SKIN_FAILED_EVENT", Value=164)]
      CHANGE_SKIN_FAILED_EVENT = 164,
            
      [ProtoEnum(Name=@"CHANGE_NICKNAME_SUCCEEDED_EVENT", Value=165)]
      CHANGE_NICKNAME_SUCCEEDED_EVENT = 165,
            
      [ProtoEnum(Name=@"CHANGE_NICKNAME_FAILED_EVENT", Value=166)]
      CHANGE_NICKNAME_FAILED_EVENT = 166,
            
      [ProtoEnum(Name=@"USE_BLOCK_FAILED_EVENT", Value=167)]
      USE_BLOCK_FAILED_EVENT = 167,
            
      [ProtoEnum(Name=@"TELEPORT_SUCCEEDED_EVENT", Value=168)]
      TELEPORT_SUCCEEDED_EVENT = 168,
            
      [ProtoEnum(Name=@"TELEPORT_FAILED_EVENT", Value=169)]
      TELEPORT_FAILED_EVENT = 169,
            
      /// <summary>
      /// Code 170 pairs with update_tick_event at field 170. No action in this enum shares its
      /// name.
      /// </summary>
      [ProtoEnum(Name=@"UPDATE_TICK_EVENT", Value=170)]
      UPDATE_TICK_EVENT = 170,
            
      [ProtoEnum(Name=@"PRODUCTS_UPDATED_EVENT", Value=171)]
      PRODUCTS_UPDATED_EVENT = 171,
            
      [ProtoEnum(Name=@"CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT", Value=172)]
      CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT = 172,
            
      /// <summary>
      /// Code 173 is followed directly by 175. The value 174 has no member here and no property
      /// below, so a field 174 in the input is kept only in the extension object.
      /// </summary>
      [ProtoEnum(Name=@"CLEANUP_RENTED_CHUNKS_FAILED_EVENT", Value=173)]
      CLEANUP_RENTED_CHUNKS_FAILED_EVENT = 173,
            
      /// <summary>
      /// Code 175 pairs with unsubscribe_chunks_failed_event. It is the failure reply to
      /// UNSUBSCRIBE_CHUNKS_ACTION at 8.
      /// </summary>
      [ProtoEnum(Name=@"UNSUBSCRIBE_CHUNKS_FAILED_EVENT", Value=175)]
      UNSUBSCRIBE_CHUNKS_FAILED_EVENT = 175,
            
      /// <summary>
      /// Codes 176 to 185 are not defined, so the next value after 175 is 186. Field numbers in
      /// that gap go to the extension object if they appear in the input.
      /// </summary>
      [ProtoEnum(Name=@"MAP_REJOINED_EVENT", Value=186)]
      MAP_REJOINED_EVENT = 186,
            
      [ProtoEnum(Name=@"BLOCK_ENTITY_OPENED_EVENT", Value=187)]
      BLOCK_ENTITY_OPENED_EVENT = 187,
            
      [ProtoEnum(Name=@"INVENTORY_UPDATED_EVENT", Value=188)]
      INVENTORY_UPDATED_EVENT = 188,
            
      [ProtoEnum(Name=@"OPEN_BLOCK_ENTITY_FAILED_EVENT", Value=189)]
      OPEN_BLOCK_ENTITY_FAILED_EVENT = 189,
            
      /// <summary>
      /// Code 190 is followed by 192, and 191 is unused in both the enum and the properties.
      /// </summary>
      [ProtoEnum(Name=@"BLOCK_ENTITY_CLOSED_EVENT", Value=190)]
      BLOCK_ENTITY_CLOSED_EVENT = 190,
            
      [ProtoEnum(Name=@"MAP_ENTITY_REMOVED_EVENT", Value=192)]
      MAP_ENTITY_REMOVED_EVENT = 192,
            
      [ProtoEnum(Name=@"MAP_ENTITY_UPDATED_EVENT", Value=193)]
      MAP_ENTITY_UPDATED_EVENT = 193,
            
      [ProtoEnum(Name=@"PLAYER_INFO_UPDATED_EVENT", Value=194)]
      PLAYER_INFO_UPDATED_EVENT = 194,
            
      [ProtoEnum(Name=@"ENTITY_DAMAGED_EVENT", Value=195)]
      ENTITY_DAMAGED_EVENT = 195,
            
      [ProtoEnum(Name=@"NEIGHBOUR_STATUS_CHANGED_EVENT", Value=196)]
      NEIGHBOUR_STATUS_CHANGED_EVENT = 196,
            
      [ProtoEnum(Name=@"BLOCK_ENTITY_UPDATED_EVENT", Value=197)]
      BLOCK_ENTITY_UPDATED_EVENT = 197,
            
      [ProtoEnum(Name=@"PICK_ITEM_FAILED_EVENT", Value=198)]
      PICK_ITEM_FAILED_EVENT = 198,
            
      [ProtoEnum(Name=@"PORTAL_STATUS_EVENT", Value=199)]
      PORTAL_STATUS_EVENT = 199,
            
      /// <summary>
      /// Code 200 pairs with player_test_event. It answers PLAYER_TEST_ACTION at 37.
      /// </summary>
      [ProtoEnum(Name=@"PLAYER_TEST_EVENT", Value=200)]
      PLAYER_TEST_EVENT = 200,
            
      [ProtoEnum(Name=@"CRAFTING_SUCCEEDED_EVENT", Value=201)]
      CRAFTING_SUCCEEDED_EVENT = 201,
            
      [ProtoEnum(Name=@"PLAYER_UPDATED_EVENT", Value=202)]
      PLAYER_UPDATED_EVENT = 202,
            
      [ProtoEnum(Name=@"EXCHANGE_SUCCEEDED_EVENT", Value=203)]
      EXCHANGE_SUCCEEDED_EVENT = 203,
            
      [ProtoEnum(Name=@"EXCHANGE_FAILED_EVENT", Value=204)]
      EXCHANGE_FAILED_EVENT = 204,
            
      [ProtoEnum(Name=@"CRAFTING_FAILED_EVENT", Value=205)]
      CRAFTING_FAILED_EVENT = 205,
            
      [ProtoEnum(Name=@"SET_CHUNK_TITLE_SUCCEEDED_EVENT", Value=206)]
      SET_CHUNK_TITLE_SUCCEEDED_EVENT = 206,
            
      [ProtoEnum(Name=@"SET_CHUNK_TITLE_FAILED_EVENT", Value=207)]
      SET_CHUNK_TITLE_FAILED_EVENT = 207,
            
      [ProtoEnum(Name=@"BONUS_GRANTED_EVENT", Value=208)]
      BONUS_GRANTED_EVENT = 208,
            
      [ProtoEnum(Name=@"LEAVE_MAP_FAILED_EVENT", Value=209)]
      LEAVE_MAP_FAILED_EVENT = 209,
            
      /// <summary>
      /// Code 210 is the highest value, so the largest payload key is (210 &lt;&lt; 3) | 2 = 1682,
      /// which is written as 0x92 0x0D. A new member must use a number that is not already taken in
      /// this enum.
      /// </summary>
      [ProtoEnum(Name=@"MOVE_INVENTORY_ITEM_FAILED_EVENT", Value=210)]
      MOVE_INVENTORY_ITEM_FAILED_EVENT = 210
    }
    
    /// <summary>
    /// Field 1 carries the message kind as a plain varint. IsRequired makes protobuf-net write it
    /// on every serialization, even when it holds a default. DataFormat TwosComplement gives
    /// ordinary int encoding, which for values 2 to 210 means one or two bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pMessage.Type type {
      // The getter hands back the stored code as is. It does not check whether the property with
      // the matching number is set.
      get { return _type; }
      // Assigning a new code does not clear the payload that was set before. A message reused with
      // a different type keeps its old payload unless the caller sets that payload to null.
      set { _type = value; }
    }
    /// <summary>
    /// Each payload property follows the same pattern. A private field starts as null, and a
    /// ProtoMember records the field number, optional presence and nested-message encoding.
    /// DefaultValue(null) marks null as the value to leave off the stream.
    /// </summary>
    private pPlayerMoveAction _player_move_action = null;
    /// <summary>
    /// Field 2 has DataFormat Default, so the payload is written as a length-delimited nested
    /// message under key (2 &lt;&lt; 3) | 2 = 0x12. When the payload is null, nothing at all is
    /// written for this field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_move_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerMoveAction player_move_action {
      // Returns the stored reference rather than a copy, so changes made through it show up in the
      // message the next time it is serialized.
      get { return _player_move_action; }
      // Accepts any value, including null, with no check against type. The class allows several
      // payloads to be set at once and serializes all of them.
      set { _player_move_action = value; }
    }
    private pPutBlockAction _put_block_action = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"put_block_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPutBlockAction put_block_action {
      get { return _put_block_action; }
      set { _put_block_action = value; }
    }
    /// <summary>
    /// Field 4 holds the payload for SUBSCRIBE_CHUNKS_ACTION. Like every payload here, it stays
    /// null after deserialization if the stream had no field 4.
    /// </summary>
    private pSubscribeChunksAction _subscribe_chunks_action = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"subscribe_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSubscribeChunksAction subscribe_chunks_action {
      get { return _subscribe_chunks_action; }
      set { _subscribe_chunks_action = value; }
    }
    /// <summary>
    /// Field 5 carries the payload for LOGIN_ACTION. When deserializing, protobuf-net reads
    /// whatever fields are present and sets their properties in any order. A field that is absent
    /// leaves its property null.
    /// </summary>
    private pLoginAction _login_action = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"login_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLoginAction login_action {
      get { return _login_action; }
      set { _login_action = value; }
    }
    /// <summary>
    /// Field 6 carries the payload for SETUP_PROTOCOL_ACTION. Its key, (6 &lt;&lt; 3) | 2 = 0x32,
    /// fits in one byte.
    /// </summary>
    private pSetupProtocolAction _setup_protocol_action = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"setup_protocol_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetupProtocolAction setup_protocol_action {
      get { return _setup_protocol_action; }
      set { _setup_protocol_action = value; }
    }
    private pJoinMapAction _join_map_action = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"join_map_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pJoinMapAction join_map_action {
      get { return _join_map_action; }
      set { _join_map_action = value; }
    }
    private pUnsubscribeChunksAction _unsubscribe_chunks_action = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unsubscribe_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUnsubscribeChunksAction unsubscribe_chunks_action {
      get { return _unsubscribe_chunks_action; }
      set { _unsubscribe_chunks_action = value; }
    }
    private pLeaveMapAction _leave_map_action = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"leave_map_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLeaveMapAction leave_map_action {
      get { return _leave_map_action; }
      set { _leave_map_action = value; }
    }
    private pHandAction _hand_action = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hand_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHandAction hand_action {
      get { return _hand_action; }
      set { _hand_action = value; }
    }
    /// <summary>
    /// Field 11 pairs with PING_ACTION. Its one-byte key 0x5A is the one used in the ping example
    /// on the enum.
    /// </summary>
    private pPingAction _ping_action = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ping_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPingAction ping_action {
      get { return _ping_action; }
      set { _ping_action = value; }
    }
    private pRegisterAction _register_action = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"register_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRegisterAction register_action {
      get { return _register_action; }
      set { _register_action = value; }
    }
    private pChatAction _chat_action = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"chat_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChatAction chat_action {
      get { return _chat_action; }
      set { _chat_action = value; }
    }
    private pLogoutAction _logout_action = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"logout_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLogoutAction logout_action {
      get { return _logout_action; }
      set { _logout_action = value; }
    }
    /// <summary>
    /// Field 15 is the last payload whose key fits in a single byte, 0x7A.
    /// </summary>
    private pRestoreUserSessionAction _restore_user_session_action = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"restore_user_session_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRestoreUserSessionAction restore_user_session_action {
      get { return _restore_user_session_action; }
      set { _restore_user_session_action = value; }
    }
    /// <summary>
    /// Field 16 is the first payload with a two-byte key, 0x82 0x01. Every field from here on costs
    /// one extra byte per message in which it is set.
    /// </summary>
    private pRentChunksAction _rent_chunks_action = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"rent_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRentChunksAction rent_chunks_action {
      get { return _rent_chunks_action; }
      set { _rent_chunks_action = value; }
    }
    private pUpdateHotbarAction _update_hotbar_action = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"update_hotbar_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUpdateHotbarAction update_hotbar_action {
      get { return _update_hotbar_action; }
      set { _update_hotbar_action = value; }
    }
    private pChangeSkinAction _change_skin_action = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"change_skin_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeSkinAction change_skin_action {
      get { return _change_skin_action; }
      set { _change_skin_action = value; }
    }
    private pChangeNicknameAction _change_nickname_action = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"change_nickname_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeNicknameAction change_nickname_action {
      get { return _change_nickname_action; }
      set { _change_nickname_action = value; }
    }
    private pUseBlockAction _use_block_action = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"use_block_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUseBlockAction use_block_action {
      get { return _use_block_action; }
      set { _use_block_action = value; }
    }
    private pTeleportAction _teleport_action = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"teleport_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pTeleportAction teleport_action {
      get { return _teleport_action; }
      set { _teleport_action = value; }
    }
    /// <summary>
    /// Field 22 carries the CLEANUP_RENTED_CHUNKS_ACTION payload, and its two results are at fields
    /// 172 and 173 further down.
    /// </summary>
    private pCleanupRentedChunksAction _cleanup_rented_chunks_action = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"cleanup_rented_chunks_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCleanupRentedChunksAction cleanup_rented_chunks_action {
      get { return _cleanup_rented_chunks_action; }
      set { _cleanup_rented_chunks_action = value; }
    }
    private pDisconnectAction _disconnect_action = null;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"disconnect_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pDisconnectAction disconnect_action {
      get { return _disconnect_action; }
      set { _disconnect_action = value; }
    }
    /// <summary>
    /// Field 24 carries the payload for opening a block entity. The matching opened, failed and
    /// closed events are at 187, 189 and 190.
    /// </summary>
    private pOpenBlockEntityAction _open_block_entity_action = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"open_block_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pOpenBlockEntityAction open_block_entity_action {
      get { return _open_block_entity_action; }
      set { _open_block_entity_action = value; }
    }
    private pCloseBlockEntityAction _close_block_entity_action = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"close_block_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCloseBlockEntityAction close_block_entity_action {
      get { return _close_block_entity_action; }
      set { _close_block_entity_action = value; }
    }
    /// <summary>
    /// Field 26 carries the inventory move payload, and its failure comes back at field 210.
    /// </summary>
    private pMoveInventoryItemAction _move_inventory_item_action = null;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"move_inventory_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMoveInventoryItemAction move_inventory_item_action {
      get { return _move_inventory_item_action; }
      set { _move_inventory_item_action = value; }
    }
    private pPickItemAction _pick_item_action = null;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"pick_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPickItemAction pick_item_action {
      get { return _pick_item_action; }
      set { _pick_item_action = value; }
    }
    private pDropItemAction _drop_item_action = null;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"drop_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pDropItemAction drop_item_action {
      get { return _drop_item_action; }
      set { _drop_item_action = value; }
    }
    private pCraftItemAction _craft_item_action = null;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"craft_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCraftItemAction craft_item_action {
      get { return _craft_item_action; }
      set { _craft_item_action = value; }
    }
    private pChangeArmorAction _change_armor_action = null;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"change_armor_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeArmorAction change_armor_action {
      get { return _change_armor_action; }
      set { _change_armor_action = value; }
    }
    private pAddToInventoryAction _add_to_inventory_action = null;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"add_to_inventory_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pAddToInventoryAction add_to_inventory_action {
      get { return _add_to_inventory_action; }
      set { _add_to_inventory_action = value; }
    }
    private pHitEntityAction _hit_entity_action = null;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"hit_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHitEntityAction hit_entity_action {
      get { return _hit_entity_action; }
      set { _hit_entity_action = value; }
    }
    private pRespawnAction _respawn_action = null;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"respawn_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRespawnAction respawn_action {
      get { return _respawn_action; }
      set { _respawn_action = value; }
    }
    private pFallDownAction _fall_down_action = null;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"fall_down_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pFallDownAction fall_down_action {
      get { return _fall_down_action; }
      set { _fall_down_action = value; }
    }
    /// <summary>
    /// Field 35 uses a camel-case backing name and wire name, unlike its neighbours. Because
    /// protobuf encodes only the number 35, peers match on the number alone.
    /// </summary>
    private pPlayerActivatedAction _playerActivatedAction = null;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"playerActivatedAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerActivatedAction playerActivatedAction {
      get { return _playerActivatedAction; }
      set { _playerActivatedAction = value; }
    }
    private pGetPortalStatusAction _get_portal_status_action = null;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"get_portal_status_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pGetPortalStatusAction get_portal_status_action {
      get { return _get_portal_status_action; }
      set { _get_portal_status_action = value; }
    }
    private pPlayerTestAction _player_test_action = null;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"player_test_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerTestAction player_test_action {
      get { return _player_test_action; }
      set { _player_test_action = value; }
    }
    /// <summary>
    /// Fields 38, 39 and 40 each hold a separate purchase payload type, matching enum codes 38, 39
    /// and 40. Only the field whose number equals type is relevant for a given message.
    /// </summary>
    private pGooglePlayPurchaseAction _google_play_purchase_action = null;
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"google_play_purchase_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pGooglePlayPurchaseAction google_play_purchase_action {
      get { return _google_play_purchase_action; }
      set { _google_play_purchase_action = value; }
    }
    private pAppStorePurchaseAction _app_store_purchase_action = null;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"app_store_purchase_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pAppStorePurchaseAction app_store_purchase_action {
      get { return _app_store_purchase_action; }
      set { _app_store_purchase_action = value; }
    }
    private pAmazonPurchaseAction _amazon_purchase_action = null;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"amazon_purchase_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pAmazonPurchaseAction amazon_purchase_action {
      get { return _amazon_purchase_action; }
      set { _amazon_purchase_action = value; }
    }
    /// <summary>
    /// Field 41 carries the EXCHANGE_ACTION payload. Its outcomes arrive at fields 203 and 204.
    /// </summary>
    private pExchangeAction _exchange_action = null;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"exchange_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pExchangeAction exchange_action {
      get { return _exchange_action; }
      set { _exchange_action = value; }
    }
    private pSuicideAction _suicide_action = null;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"suicide_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSuicideAction suicide_action {
      get { return _suicide_action; }
      set { _suicide_action = value; }
    }
    private pSetChunkTitleAction _set_chunk_title_action = null;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"set_chunk_title_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetChunkTitleAction set_chunk_title_action {
      get { return _set_chunk_title_action; }
      set { _set_chunk_title_action = value; }
    }
    private pApplyItemToBlockAction _apply_item_to_block_action = null;
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"apply_item_to_block_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pApplyItemToBlockAction apply_item_to_block_action {
      get { return _apply_item_to_block_action; }
      set { _apply_item_to_block_action = value; }
    }
    private pApplyItemToEntityAction _apply_item_to_entity_action = null;
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"apply_item_to_entity_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pApplyItemToEntityAction apply_item_to_entity_action {
      get { return _apply_item_to_entity_action; }
      set { _apply_item_to_entity_action = value; }
    }
    /// <summary>
    /// Field 46 carries the payload for enum member UPDATE_BODY_CONTACS_ACTION. The backing name
    /// spells it differently, but only the number links them.
    /// </summary>
    private pUpdateBodyContactsAction _update_body_contacts_action = null;
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"update_body_contacts_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUpdateBodyContactsAction update_body_contacts_action {
      get { return _update_body_contacts_action; }
      set { _update_body_contacts_action = value; }
    }
    /// <summary>
    /// Field 47 is the last action payload. No properties exist for fields 48 to 128, so such
    /// fields in the input go to the extension object.
    /// </summary>
    private pConsumeHandItemAction _consume_hand_item_action = null;
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"consume_hand_item_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pConsumeHandItemAction consume_hand_item_action {
      get { return _consume_hand_item_action; }
      set { _consume_hand_item_action = value; }
    }
    /// <summary>
    /// Field 129 is the first event payload. Its key is 1034, which is written as 0x8A 0x08.
    /// </summary>
    private pPlayerMoveEvent _player_move_event = null;
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"player_move_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerMoveEvent player_move_event {
      get { return _player_move_event; }
      set { _player_move_event = value; }
    }
    private pPutBlockEvent _put_block_event = null;
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"put_block_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPutBlockEvent put_block_event {
      get { return _put_block_event; }
      set { _put_block_event = value; }
    }
    /// <summary>
    /// Field 131 carries chunk contents. As with any nested message, its size is written as a
    /// varint length before the bytes.
    /// </summary>
    private pChunkDataEvent _chunk_data_event = null;
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"chunk_data_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChunkDataEvent chunk_data_event {
      get { return _chunk_data_event; }
      set { _chunk_data_event = value; }
    }
    private pSetupProtocolSucceededEvent _setup_protocol_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"setup_protocol_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetupProtocolSucceededEvent setup_protocol_succeeded_event {
      get { return _setup_protocol_succeeded_event; }
      set { _setup_protocol_succeeded_event = value; }
    }
    private pSetupProtocolFailedEvent _setup_protocol_failed_event = null;
    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"setup_protocol_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetupProtocolFailedEvent setup_protocol_failed_event {
      get { return _setup_protocol_failed_event; }
      set { _setup_protocol_failed_event = value; }
    }
    private pLoginSucceededEvent _login_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"login_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLoginSucceededEvent login_succeeded_event {
      get { return _login_succeeded_event; }
      set { _login_succeeded_event = value; }
    }
    private pLoginFailedEvent _login_failed_event = null;
    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"login_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLoginFailedEvent login_failed_event {
      get { return _login_failed_event; }
      set { _login_failed_event = value; }
    }
    private pJoinMapSucceededEvent _join_map_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"join_map_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pJoinMapSucceededEvent join_map_succeeded_event {
      get { return _join_map_succeeded_event; }
      set { _join_map_succeeded_event = value; }
    }
    private pJoinMapFailedEvent _join_map_failed_event = null;
    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"join_map_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pJoinMapFailedEvent join_map_failed_event {
      get { return _join_map_failed_event; }
      set { _join_map_failed_event = value; }
    }
    /// <summary>
    /// Field 138 carries the generic failure payload. A receiver dispatching on type reaches it
    /// under ACTION_FAILED_EVENT rather than under an action-specific failure code.
    /// </summary>
    private pActionFailedEvent _action_failed_event = null;
    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"action_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pActionFailedEvent action_failed_event {
      get { return _action_failed_event; }
      set { _action_failed_event = value; }
    }
    private pHandEvent _hand_event = null;
    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"hand_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHandEvent hand_event {
      get { return _hand_event; }
      set { _hand_event = value; }
    }
    private pNeighbourAddedEvent _neighbour_added_event = null;
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"neighbour_added_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pNeighbourAddedEvent neighbour_added_event {
      get { return _neighbour_added_event; }
      set { _neighbour_added_event = value; }
    }
    private pNeighbourRemovedEvent _neighbour_removed_event = null;
    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"neighbour_removed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pNeighbourRemovedEvent neighbour_removed_event {
      get { return _neighbour_removed_event; }
      set { _neighbour_removed_event = value; }
    }
    /// <summary>
    /// Field 142 carries the PING_EVENT payload, which replies to the ping_action at field 11.
    /// </summary>
    private pPingEvent _ping_event = null;
    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"ping_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPingEvent ping_event {
      get { return _ping_event; }
      set { _ping_event = value; }
    }
    private pRegisterSucceededEvent _register_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"register_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRegisterSucceededEvent register_succeeded_event {
      get { return _register_succeeded_event; }
      set { _register_succeeded_event = value; }
    }
    private pRegisterFailedEvent _register_failed_event = null;
    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"register_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRegisterFailedEvent register_failed_event {
      get { return _register_failed_event; }
      set { _register_failed_event = value; }
    }
    private pChatEvent _chat_event = null;
    [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"chat_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChatEvent chat_event {
      get { return _chat_event; }
      set { _chat_event = value; }
    }
    private pChatFailedEvent _chat_failed_event = null;
    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"chat_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChatFailedEvent chat_failed_event {
      get { return _chat_failed_event; }
      set { _chat_failed_event = value; }
    }
    private pSubscribeChunksFailedEvent _subscribe_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"subscribe_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSubscribeChunksFailedEvent subscribe_chunks_failed_event {
      get { return _subscribe_chunks_failed_event; }
      set { _subscribe_chunks_failed_event = value; }
    }
    /// <summary>
    /// Field 148 carries the failure payload for HAND_ACTION at 10. HAND_EVENT at field 139 is the
    /// non-failure counterpart.
    /// </summary>
    private pHandActionFailedEvent _hand_action_failed_event = null;
    [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"hand_action_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pHandActionFailedEvent hand_action_failed_event {
      get { return _hand_action_failed_event; }
      set { _hand_action_failed_event = value; }
    }
    private pPositionChangedEvent _position_changed_event = null;
    [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"position_changed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPositionChangedEvent position_changed_event {
      get { return _position_changed_event; }
      set { _position_changed_event = value; }
    }
    private pPutBlockFailedEvent _put_block_failed_event = null;
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"put_block_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPutBlockFailedEvent put_block_failed_event {
      get { return _put_block_failed_event; }
      set { _put_block_failed_event = value; }
    }
    private pPlayerMoveFailedEvent _player_move_failed_event = null;
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"player_move_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerMoveFailedEvent player_move_failed_event {
      get { return _player_move_failed_event; }
      set { _player_move_failed_event = value; }
    }
    private pLogoutSucceededEvent _logout_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"logout_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLogoutSucceededEvent logout_succeeded_event {
      get { return _logout_succeeded_event; }
      set { _logout_succeeded_event = value; }
    }
    /// <summary>
    /// Field 153 carries REMOTE_LOGOUT_EVENT. It is a separate field from the logout success at
    /// 152, so a handler must check type to tell the two apart.
    /// </summary>
    private pRemoteLogoutEvent _remote_logout_event = null;
    [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"remote_logout_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRemoteLogoutEvent remote_logout_event {
      get { return _remote_logout_event; }
      set { _remote_logout_event = value; }
    }
    private pRestoreUserSessionSucceededEvent _restore_user_session_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"restore_user_session_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRestoreUserSessionSucceededEvent restore_user_session_succeeded_event {
      get { return _restore_user_session_succeeded_event; }
      set { _restore_user_session_succeeded_event = value; }
    }
    private pRestoreUserSessionFailedEvent _restore_user_session_failed_event = null;
    [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"restore_user_session_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRestoreUserSessionFailedEvent restore_user_session_failed_event {
      get { return _restore_user_session_failed_event; }
      set { _restore_user_session_failed_event = value; }
    }
    private pUserAccountUpdatedEvent _user_account_updated_event = null;
    [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"user_account_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUserAccountUpdatedEvent user_account_updated_event {
      get { return _user_account_updated_event; }
      set { _user_account_updated_event = value; }
    }
    private pMapLeftEvent _map_left_event = null;
    [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"map_left_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapLeftEvent map_left_event {
      get { return _map_left_event; }
      set { _map_left_event = value; }
    }
    private pRentChunksSucceededEvent _rent_chunks_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"rent_chunks_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRentChunksSucceededEvent rent_chunks_succeeded_event {
      get { return _rent_chunks_succeeded_event; }
      set { _rent_chunks_succeeded_event = value; }
    }
    private pRentChunksFailedEvent _rent_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"rent_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pRentChunksFailedEvent rent_chunks_failed_event {
      get { return _rent_chunks_failed_event; }
      set { _rent_chunks_failed_event = value; }
    }
    private pNotificationMessageEvent _notification_message_event = null;
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"notification_message_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pNotificationMessageEvent notification_message_event {
      get { return _notification_message_event; }
      set { _notification_message_event = value; }
    }
    /// <summary>
    /// Fields 161 and 162 carry the purchase outcomes shared by all three purchase actions at 38 to
    /// 40.
    /// </summary>
    private pPurchaseSucceededEvent _purchase_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(161, IsRequired = false, Name=@"purchase_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPurchaseSucceededEvent purchase_succeeded_event {
      get { return _purchase_succeeded_event; }
      set { _purchase_succeeded_event = value; }
    }
    private pPurchaseFailedEvent _purchase_failed_event = null;
    [global::ProtoBuf.ProtoMember(162, IsRequired = false, Name=@"purchase_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPurchaseFailedEvent purchase_failed_event {
      get { return _purchase_failed_event; }
      set { _purchase_failed_event = value; }
    }
    private pChangeSkinSucceededEvent _change_skin_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"change_skin_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeSkinSucceededEvent change_skin_succeeded_event {
      get { return _change_skin_succeeded_event; }
      set { _change_skin_succeeded_event = value; }
    }
    private pChangeSkinFailedEvent _change_skin_failed_event = null;
    [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"change_skin_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeSkinFailedEvent change_skin_failed_event {
      get { return _change_skin_failed_event; }
      set { _change_skin_failed_event = value; }
    }
    private pChangeNicknameSucceededEvent _change_nickname_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"change_nickname_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeNicknameSucceededEvent change_nickname_succeeded_event {
      get { return _change_nickname_succeeded_event; }
      set { _change_nickname_succeeded_event = value; }
    }
    private pChangeNicknameFailedEvent _change_nickname_failed_event = null;
    [global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"change_nickname_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pChangeNicknameFailedEvent change_nickname_failed_event {
      get { return _change_nickname_failed_event; }
      set { _change_nickname_failed_event = value; }
    }
    private pUseBlockFailedEvent _use_block_failed_event = null;
    [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"use_block_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUseBlockFailedEvent use_block_failed_event {
      get { return _use_block_failed_event; }
      set { _use_block_failed_event = value; }
    }
    private pTeleportSucceededEvent _teleport_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(168, IsRequired = false, Name=@"teleport_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pTeleportSucceededEvent teleport_succeeded_event {
      get { return _teleport_succeeded_event; }
      set { _teleport_succeeded_event = value; }
    }
    private pTeleportFailedEvent _teleport_failed_event = null;
    [global::ProtoBuf.ProtoMember(169, IsRequired = false, Name=@"teleport_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pTeleportFailedEvent teleport_failed_event {
      get { return _teleport_failed_event; }
      set { _teleport_failed_event = value; }
    }
    /// <summary>
    /// Field 170 carries UPDATE_TICK_EVENT and has no action counterpart.
    /// </summary>
    private pUpdateTickEvent _update_tick_event = null;
    [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"update_tick_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUpdateTickEvent update_tick_event {
      get { return _update_tick_event; }
      set { _update_tick_event = value; }
    }
    private pProductsUpdatedEvent _products_updated_event = null;
    [global::ProtoBuf.ProtoMember(171, IsRequired = false, Name=@"products_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pProductsUpdatedEvent products_updated_event {
      get { return _products_updated_event; }
      set { _products_updated_event = value; }
    }
    private pCleanupRentedChunksSucceededEvent _cleanup_rented_chunks_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(172, IsRequired = false, Name=@"cleanup_rented_chunks_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCleanupRentedChunksSucceededEvent cleanup_rented_chunks_succeeded_event {
      get { return _cleanup_rented_chunks_succeeded_event; }
      set { _cleanup_rented_chunks_succeeded_event = value; }
    }
    /// <summary>
    /// Field 173 is followed by 175 with no property at 174. This matches the missing enum value,
    /// so the class and the enum keep the same set of numbers.
    /// </summary>
    private pCleanupRentedChunksFailedEvent _cleanup_rented_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(173, IsRequired = false, Name=@"cleanup_rented_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCleanupRentedChunksFailedEvent cleanup_rented_chunks_failed_event {
      get { return _cleanup_rented_chunks_failed_event; }
      set { _cleanup_rented_chunks_failed_event = value; }
    }
    /// <summary>
    /// Field 175 carries the unsubscribe failure. After it comes a gap up to 186, and numbers in
    /// that gap are only kept in the extension object.
    /// </summary>
    private pUnsubscribeChunksFailedEvent _unsubscribe_chunks_failed_event = null;
    [global::ProtoBuf.ProtoMember(175, IsRequired = false, Name=@"unsubscribe_chunks_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pUnsubscribeChunksFailedEvent unsubscribe_chunks_failed_event {
      get { return _unsubscribe_chunks_failed_event; }
      set { _unsubscribe_chunks_failed_event = value; }
    }
    /// <summary>
    /// Field 186 carries MAP_REJOINED_EVENT. It is the first number after the unused range from 176
    /// to 185.
    /// </summary>
    private pMapRejoinedEvent _map_rejoined_event = null;
    [global::ProtoBuf.ProtoMember(186, IsRequired = false, Name=@"map_rejoined_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapRejoinedEvent map_rejoined_event {
      get { return _map_rejoined_event; }
      set { _map_rejoined_event = value; }
    }
    private pBlockEntityOpenedEvent _block_entity_opened_event = null;
    [global::ProtoBuf.ProtoMember(187, IsRequired = false, Name=@"block_entity_opened_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBlockEntityOpenedEvent block_entity_opened_event {
      get { return _block_entity_opened_event; }
      set { _block_entity_opened_event = value; }
    }
    private pInventoryUpdatedEvent _inventory_updated_event = null;
    [global::ProtoBuf.ProtoMember(188, IsRequired = false, Name=@"inventory_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pInventoryUpdatedEvent inventory_updated_event {
      get { return _inventory_updated_event; }
      set { _inventory_updated_event = value; }
    }
    private pOpenBlockEntityFailedEvent _open_block_entity_failed_event = null;
    [global::ProtoBuf.ProtoMember(189, IsRequired = false, Name=@"open_block_entity_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pOpenBlockEntityFailedEvent open_block_entity_failed_event {
      get { return _open_block_entity_failed_event; }
      set { _open_block_entity_failed_event = value; }
    }
    /// <summary>
    /// Field 190 carries BLOCK_ENTITY_CLOSED_EVENT, and field 191 is skipped both here and in the
    /// enum.
    /// </summary>
    private pBlockEntityClosedEvent _block_entity_closed_event = null;
    [global::ProtoBuf.ProtoMember(190, IsRequired = false, Name=@"block_entity_closed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBlockEntityClosedEvent block_entity_closed_event {
      get { return _block_entity_closed_event; }
      set { _block_entity_closed_event = value; }
    }
    /// <summary>
    /// Field 192 resumes the numbering after the unused 191.
    /// </summary>
    private pMapEntityRemovedEvent _map_entity_removed_event = null;
    [global::ProtoBuf.ProtoMember(192, IsRequired = false, Name=@"map_entity_removed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapEntityRemovedEvent map_entity_removed_event {
      get { return _map_entity_removed_event; }
      set { _map_entity_removed_event = value; }
    }
    private pMapEntityUpdatedEvent _map_entity_updated_event = null;
    [global::ProtoBuf.ProtoMember(193, IsRequired = false, Name=@"map_entity_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMapEntityUpdatedEvent map_entity_updated_event {
      get { return _map_entity_updated_event; }
      set { _map_entity_updated_event = value; }
    }
    private pPlayerInfoUpdatedEvent _player_info_updated_event = null;
    [global::ProtoBuf.ProtoMember(194, IsRequired = false, Name=@"player_info_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerInfoUpdatedEvent player_info_updated_event {
      get { return _player_info_updated_event; }
      set { _player_info_updated_event = value; }
    }
    private pEntityDamagedEvent _entity_damaged_event = null;
    [global::ProtoBuf.ProtoMember(195, IsRequired = false, Name=@"entity_damaged_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pEntityDamagedEvent entity_damaged_event {
      get { return _entity_damaged_event; }
      set { _entity_damaged_event = value; }
    }
    private pNeighbourStatusChangedEvent _neighbour_status_changed_event = null;
    [global::ProtoBuf.ProtoMember(196, IsRequired = false, Name=@"neighbour_status_changed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pNeighbourStatusChangedEvent neighbour_status_changed_event {
      get { return _neighbour_status_changed_event; }
      set { _neighbour_status_changed_event = value; }
    }
    private pBlockEntityUpdatedEvent _block_entity_updated_event = null;
    [global::ProtoBuf.ProtoMember(197, IsRequired = false, Name=@"block_entity_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBlockEntityUpdatedEvent block_entity_updated_event {
      get { return _block_entity_updated_event; }
      set { _block_entity_updated_event = value; }
    }
    private pPickItemFailedEvent _pick_item_failed_event = null;
    [global::ProtoBuf.ProtoMember(198, IsRequired = false, Name=@"pick_item_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPickItemFailedEvent pick_item_failed_event {
      get { return _pick_item_failed_event; }
      set { _pick_item_failed_event = value; }
    }
    private pPortalStatusEvent _portal_status_event = null;
    [global::ProtoBuf.ProtoMember(199, IsRequired = false, Name=@"portal_status_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPortalStatusEvent portal_status_event {
      get { return _portal_status_event; }
      set { _portal_status_event = value; }
    }
    /// <summary>
    /// Field 200 carries the reply to PLAYER_TEST_ACTION at field 37.
    /// </summary>
    private pPlayerTestEvent _player_test_event = null;
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"player_test_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerTestEvent player_test_event {
      get { return _player_test_event; }
      set { _player_test_event = value; }
    }
    private pCraftingSucceededEvent _crafting_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"crafting_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCraftingSucceededEvent crafting_succeeded_event {
      get { return _crafting_succeeded_event; }
      set { _crafting_succeeded_event = value; }
    }
    private pPlayerUpdatedEvent _player_updated_event = null;
    [global::ProtoBuf.ProtoMember(202, IsRequired = false, Name=@"player_updated_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pPlayerUpdatedEvent player_updated_event {
      get { return _player_updated_event; }
      set { _player_updated_event = value; }
    }
    private pExchangeSucceededEvent _exchange_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name=@"exchange_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pExchangeSucceededEvent exchange_succeeded_event {
      get { return _exchange_succeeded_event; }
      set { _exchange_succeeded_event = value; }
    }
    private pExchangeFailedEvent _exchange_failed_event = null;
    [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name=@"exchange_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pExchangeFailedEvent exchange_failed_event {
      get { return _exchange_failed_event; }
      set { _exchange_failed_event = value; }
    }
    private pCraftingFailedEvent _crafting_failed_event = null;
    [global::ProtoBuf.ProtoMember(205, IsRequired = false, Name=@"crafting_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pCraftingFailedEvent crafting_failed_event {
      get { return _crafting_failed_event; }
      set { _crafting_failed_event = value; }
    }
    private pSetChunkTitleSucceededEvent _set_chunk_title_succeeded_event = null;
    [global::ProtoBuf.ProtoMember(206, IsRequired = false, Name=@"set_chunk_title_succeeded_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetChunkTitleSucceededEvent set_chunk_title_succeeded_event {
      get { return _set_chunk_title_succeeded_event; }
      set { _set_chunk_title_succeeded_event = value; }
    }
    private pSetChunkTitleFailedEvent _set_chunk_title_failed_event = null;
    [global::ProtoBuf.ProtoMember(207, IsRequired = false, Name=@"set_chunk_title_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pSetChunkTitleFailedEvent set_chunk_title_failed_event {
      get { return _set_chunk_title_failed_event; }
      set { _set_chunk_title_failed_event = value; }
    }
    /// <summary>
    /// Field 208 carries BONUS_GRANTED_EVENT, which has no action of the same name.
    /// </summary>
    private pBonusGrantedEvent _bonus_granted_event = null;
    [global::ProtoBuf.ProtoMember(208, IsRequired = false, Name=@"bonus_granted_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pBonusGrantedEvent bonus_granted_event {
      get { return _bonus_granted_event; }
      set { _bonus_granted_event = value; }
    }
    private pLeaveMapFailedEvent _leave_map_failed_event = null;
    [global::ProtoBuf.ProtoMember(209, IsRequired = false, Name=@"leave_map_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pLeaveMapFailedEvent leave_map_failed_event {
      get { return _leave_map_failed_event; }
      set { _leave_map_failed_event = value; }
    }
    /// <summary>
    /// Field 210 is the highest field number in the class. Its key is 0x92 0x0D, and it answers the
    /// move_inventory_item_action at field 26.
    /// </summary>
    private pMoveInventoryItemFailedEvent _move_inventory_item_failed_event = null;
    [global::ProtoBuf.ProtoMember(210, IsRequired = false, Name=@"move_inventory_item_failed_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public pMoveInventoryItemFailedEvent move_inventory_item_failed_event {
      get { return _move_inventory_item_failed_event; }
      set { _move_inventory_item_failed_event = value; }
    }
    
    /// <summary>
    /// protobuf-net calls this explicit IExtensible member to store and replay fields it cannot
    /// map. Reading passes createIfMissing true so unknown data has somewhere to go. Writing can
    /// pass false and get null back when no unknown data was seen.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      // The ref argument lets the helper create the extension object on first need and store it in
      // extensionObject itself. Later calls then return the same instance, so each unknown field
      // is stored in that one object.
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
