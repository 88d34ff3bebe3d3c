using ProtoBuf;
using ProtoBuf.Compiler;
using ProtoBuf.Meta;
using protocol;
using System;

public sealed partial class LorleTix : TypeModel
{
  /// <summary>
  /// Serializes a pJoinMapFailedEvent: field 1 carries the error code as a varint, then any
  /// retained unknown fields are appended so a message read and written again keeps data this model
  /// does not know.
  /// </summary>
  private static void Write(pJoinMapFailedEvent obj, ProtoWriter writer)
  {
    // Only the exact type is accepted; a derived instance would lose its extra members silently,
    // so it is rejected before any bytes are written.
    if (obj.GetType() != typeof (pJoinMapFailedEvent))
      TypeModel.ThrowUnexpectedSubtype(typeof (pJoinMapFailedEvent), obj.GetType());
    ActionError actionError = obj.error_code;
    // The header is written before the value is checked, so on an unknown enum value the exception
    // fires after a header is already in the stream; the output is unusable and should be
    // discarded.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // The error code is always written, even when it holds the default value, so the field is
    // present on the wire for every failed-join event.
    switch (actionError)
    {
      // Each case maps an ActionError member to its fixed wire number; these numbers must match
      // what Read expects and what the peer sends, so changing one breaks existing messages. The
      // mapping is not contiguous: no wire value 6, 24 or 50 is ever written, and Read rejects
      // those same numbers.
      case ActionError.ACTIONERROR_TIMEOUT_MAP_NOT_FOUND:
        ProtoWriter.WriteInt32(1, writer);
        break;
      case ActionError.ACTIONERROR_TIMEOUT_MAP_PHASE_WAITING_FOR_HOST:
        ProtoWriter.WriteInt32(2, writer);
        break;
      case ActionError.ACTIONERROR_TIMEOUT_MAP_MAX_PLAYERS_REACHED:
        ProtoWriter.WriteInt32(3, writer);
        break;
      case ActionError.ACTIONERROR_QUIT_LOBBY:
        ProtoWriter.WriteInt32(4, writer);
        break;
      case ActionError.ACTIONERROR_QUARANTINED:
        ProtoWriter.WriteInt32(5, writer);
        break;
      case ActionError.ACTIONERROR_MAP_NOT_ENOUGH_PLAYERS:
        ProtoWriter.WriteInt32(7, writer);
        break;
      case ActionError.ACTIONERROR_MAP_MAX_PLAYERS_AFTER_COUNTDOWN:
        ProtoWriter.WriteInt32(8, writer);
        break;
      case ActionError.ACTIONERROR_MAP_FAILED_TO_CREATE_ISLAND:
        ProtoWriter.WriteInt32(9, writer);
        break;
      case ActionError.ACTIONERROR_MAP_SESSION_FULL:
        ProtoWriter.WriteInt32(10, writer);
        break;
      case ActionError.ACTIONERROR_BUY_ITEM_REJECTED_BROKEN_REQUIREMENTS:
        ProtoWriter.WriteInt32(11, writer);
        break;
      case ActionError.ACTIONERROR_BUY_ITEM_NOT_ENOUGH_CURRENCIES:
        ProtoWriter.WriteInt32(12, writer);
        break;
      case ActionError.ACTIONERROR_BUY_PET_REJECTED_BROKEN_REQUIREMENTS:
        ProtoWriter.WriteInt32(13, writer);
        break;
      case ActionError.ACTIONERROR_BUY_PET_NOT_ENOUGH_CURRENCIES:
        ProtoWriter.WriteInt32(14, writer);
        break;
      case ActionError.ACTIONERROR_INVITE_PLAYER_CREDITS_MAX_EXCEEDED:
        ProtoWriter.WriteInt32(15, writer);
        break;
      case ActionError.ACTIONERROR_INVITE_PLAYER_NOT_ELIGIBLE:
        ProtoWriter.WriteInt32(16, writer);
        break;
      case ActionError.ACTIONERROR_CHANGE_AVATAR_ACCESSORY_REJECTED_BROKEN_REQUIREMENTS:
        ProtoWriter.WriteInt32(17, writer);
        break;
      case ActionError.ACTIONERROR_CHANGE_ACCESSORY_ACCESSORY_NOT_OWNED:
        ProtoWriter.WriteInt32(18, writer);
        break;
      case ActionError.ACTIONERROR_PERMISSION_DENIED:
        ProtoWriter.WriteInt32(19, writer);
        break;
      case ActionError.ACTIONERROR_MUST_BE_HOST:
        ProtoWriter.WriteInt32(20, writer);
        break;
      case ActionError.ACTIONERROR_MAP_NOT_CREATOR:
        ProtoWriter.WriteInt32(21, writer);
        break;
      case ActionError.ACTIONERROR_MAP_NOT_EDITABLE:
        ProtoWriter.WriteInt32(22, writer);
        break;
      case ActionError.ACTIONERROR_MAP_NOT_EXISTS:
        ProtoWriter.WriteInt32(23, writer);
        break;
      case ActionError.ACTIONERROR_MAP_SEARCH:
        ProtoWriter.WriteInt32(25, writer);
        break;
      case ActionError.ACTIONERROR_ITEM_NOT_BOUGHT:
        ProtoWriter.WriteInt32(26, writer);
        break;
      case ActionError.ACTIONERROR_REMOVE_ITEM_ALREAD_IN_USE:
        ProtoWriter.WriteInt32(27, writer);
        break;
      case ActionError.ACTIONERROR_ITEM_ALREADY_BOUGHT:
        ProtoWriter.WriteInt32(28, writer);
        break;
      case ActionError.ACTIONERROR_INVITE_PLAYER_TARGET_AVATAR_NOT_FOUND:
        ProtoWriter.WriteInt32(29, writer);
        break;
      case ActionError.ACTIONERROR_INVITE_PLAYER_TARGET_INVITATIONS_MAXED:
        ProtoWriter.WriteInt32(30, writer);
        break;
      case ActionError.ACTIONERROR_PET_ALREADY_BOUGHT:
        ProtoWriter.WriteInt32(31, writer);
        break;
      case ActionError.ACTIONERROR_PET_NOT_BOUGHT:
        ProtoWriter.WriteInt32(32, writer);
        break;
      case ActionError.ACTIONERROR_INVITE_PLAYER_CANT_JOIN_INVITERS_SESSION:
        ProtoWriter.WriteInt32(33, writer);
        break;
      case ActionError.ACTIONERROR_INVITE_PLAYER_INVITED_USER_NOT_ONLINE:
        ProtoWriter.WriteInt32(34, writer);
        break;
      case ActionError.ACTIONERROR_QUEUE_MAP_USER_HASNT_COMPLETEED_TUTORIAL:
        ProtoWriter.WriteInt32(35, writer);
        break;
      case ActionError.ACTIONERROR_MAP_RATING_USER_ALREADY_RATED:
        ProtoWriter.WriteInt32(36, writer);
        break;
      case ActionError.ACTIONERROR_MAP_RATING_USER_NOT_OWNER:
        ProtoWriter.WriteInt32(37, writer);
        break;
      case ActionError.ACTIONERROR_MAP_RATING_OUT_OF_RANGE:
        ProtoWriter.WriteInt32(38, writer);
        break;
      case ActionError.ACTIONERROR_QUEST_ALREADY_COMPLETED:
        ProtoWriter.WriteInt32(39, writer);
        break;
      case ActionError.ACTIONERROR_QUEST_NOT_ELIGIBLE:
        ProtoWriter.WriteInt32(40, writer);
        break;
      case ActionError.ACTIONERROR_QUEST_NOT_STARTED:
        ProtoWriter.WriteInt32(41, writer);
        break;
      case ActionError.ACTIONERROR_INVALID_INVITATION:
        ProtoWriter.WriteInt32(42, writer);
        break;
      case ActionError.ACTIONERROR_FRIENDSHIP_ALREADY_EXISTS:
        ProtoWriter.WriteInt32(43, writer);
        break;
      case ActionError.ACTIONERROR_FRIENDSHIP_MAXED:
        ProtoWriter.WriteInt32(44, writer);
        break;
      case ActionError.ACTIONERROR_FRIENDSHIP_NOT_FOUND:
        ProtoWriter.WriteInt32(45, writer);
        break;
      case ActionError.ACTIONERROR_BUY_OUTFIT_NOT_ENOUGH_CURRENCIES:
        ProtoWriter.WriteInt32(46, writer);
        break;
      case ActionError.ACTIONERROR_OUTFIT_NOT_BOUGHT:
        ProtoWriter.WriteInt32(47, writer);
        break;
      case ActionError.ACTIONERROR_CANT_EQUIP_MULTIPLE_OUTFITS_WITH_SAME_LOCATION:
        ProtoWriter.WriteInt32(48, writer);
        break;
      case ActionError.ACTIONERROR_OUTFIT_ALREADY_BOUGHT:
        ProtoWriter.WriteInt32(49, writer);
        break;
      case ActionError.ACTIONERROR_OUTFIT_BOUGHT_REQUIREMENTS_NOT_MEET:
        ProtoWriter.WriteInt32(51, writer);
        break;
      case ActionError.ACTIONERROR_CHANGE_OUTFIT_OUTFIT_ALREADY_EQUIPPED:
        ProtoWriter.WriteInt32(52, writer);
        break;
      case ActionError.ACTIONERROR_INVITE_PLAYER_SENDER_MUST_BE_HOST:
        ProtoWriter.WriteInt32(53, writer);
        break;
      case ActionError.ACTIONERROR_PROVIDED_VERSION_OUT_OF_DATE:
        ProtoWriter.WriteInt32(54, writer);
        break;
      case ActionError.ACTIONERROR_BLOCK_USER_NOT_FOUND:
        ProtoWriter.WriteInt32(55, writer);
        break;
      case ActionError.ACTIONERROR_CHAT_USER_REPORTED_ALREADY:
        ProtoWriter.WriteInt32(56, writer);
        break;
      case ActionError.ACTIONERROR_CHAT_INSUFFICIENT_PERMISSIONS:
        ProtoWriter.WriteInt32(57, writer);
        break;
      case ActionError.ACTIONERROR_CHAT_DESTINATION_NOT_FOUND:
        ProtoWriter.WriteInt32(58, writer);
        break;
      case ActionError.ACTIONERROR_CHAT_SOURCE_IS_BLOCKED_BY_RECEIVERS:
        ProtoWriter.WriteInt32(59, writer);
        break;
      case ActionError.ACTIONERROR_CHAT_DESTINATION_IS_BLOCKED_BY_SENDER:
        ProtoWriter.WriteInt32(60, writer);
        break;
      case ActionError.ACTIONERROR_VIRTUAL_CURRENCY_MAX_EXCEEDED:
        ProtoWriter.WriteInt32(61, writer);
        break;
      case ActionError.ACTIONERROR_VIRTUAL_CURRENCY_INSUFFICIENT:
        ProtoWriter.WriteInt32(62, writer);
        break;
      case ActionError.ACTIONERROR_BADGE_ALREADY_EARNED:
        ProtoWriter.WriteInt32(63, writer);
        break;
      case ActionError.ACTIONERROR_BADGE_NOT_EARNED:
        ProtoWriter.WriteInt32(64, writer);
        break;
      case ActionError.ACTIONERROR_BADGE_NOT_ACTIVATED:
        ProtoWriter.WriteInt32(65, writer);
        break;
      case ActionError.ACTIONERROR_BADGE_ALREADY_ACTIVATED:
        ProtoWriter.WriteInt32(66, writer);
        break;
      case ActionError.ACTIONERROR_QUEUE_MAP_SENDER_BANNED_CONTENT:
        ProtoWriter.WriteInt32(67, writer);
        break;
      case ActionError.ACTIONERROR_OUTFIT_INSUFFICIENT_QUANTITY_IN_INVENTORY:
        ProtoWriter.WriteInt32(68, writer);
        break;
      case ActionError.ACTIONERROR_OUTFIT_SLOT_OCCUPIED:
        ProtoWriter.WriteInt32(69, writer);
        break;
      case ActionError.ACTIONERROR_QUEUE_MAP_REMOTE_INSTANCE_LIMIT:
        ProtoWriter.WriteInt32(70, writer);
        break;
      case ActionError.ACTIONERROR_CANT_ADD_AVY_TO_POST:
        ProtoWriter.WriteInt32(71, writer);
        break;
      case ActionError.ACTIONERROR_CANT_ADD_AVY_TO_LEADER_BOARD_SCORE:
        ProtoWriter.WriteInt32(72, writer);
        break;
      case ActionError.ACTIONERROR_TRADE_INITIATOR_ALREADY_TRADING:
        ProtoWriter.WriteInt32(73, writer);
        break;
      case ActionError.ACTIONERROR_TRADE_RECIPIENT_CAN_NOT_TRADE:
        ProtoWriter.WriteInt32(74, writer);
        break;
      case ActionError.ACTIONERROR_TRADE_YES_LOCKED:
        ProtoWriter.WriteInt32(75, writer);
        break;
      case ActionError.ACTIONERROR_BLOCK_USER_IS_FRIEND:
        ProtoWriter.WriteInt32(76, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_NOT_HAVE_ENOUGH_QUANTITY:
        ProtoWriter.WriteInt32(77, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_MISSING_ITEM:
        ProtoWriter.WriteInt32(78, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_ALREADY_ADDED:
        ProtoWriter.WriteInt32(79, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_ITEM_IS_BOUND:
        ProtoWriter.WriteInt32(80, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_NO_MORE_TRADE_SLOTS:
        ProtoWriter.WriteInt32(81, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_THIS_IS_NOT_YOURS:
        ProtoWriter.WriteInt32(82, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_YOU_ARE_NOT_TRADING:
        ProtoWriter.WriteInt32(83, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_THEY_DECLINED_TRADE:
        ProtoWriter.WriteInt32(84, writer);
        break;
      case ActionError.ACTIONERROR_ACTIONERROR_TRADE_SLOT_ALREADY_USED:
        ProtoWriter.WriteInt32(85, writer);
        break;
      // Any ActionError value with no listed wire number (including a default of 0 if it is not a
      // listed member) throws rather than writing a number the reader would reject.
      default:
        ProtoWriter.ThrowEnumException(writer, (object) actionError);
        break;
    }
    // Extension data goes last so known fields precede retained unknown ones; on reading, field
    // order does not matter.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Deserializes a pJoinMapFailedEvent. When obj is null a new instance is created lazily on the
  /// first field, or at the end for an empty message, so an empty payload still yields a non-null
  /// object whose error_code is the type's default.
  /// </summary>
  private static pJoinMapFailedEvent Read(pJoinMapFailedEvent obj, ProtoReader reader)
  {
    // Holds the decoded value only until it is assigned; each field-1 occurrence overwrites it, so
    // if field 1 repeats the last one wins.
    ActionError errorCode = default (ActionError);
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (fieldNumber == 1)
      {
        if (obj == null)
        {
          pJoinMapFailedEvent dto = new pJoinMapFailedEvent();
          // Registering the new object with the reader before filling it lets reference tracking
          // resolve back-references to this instance.
          ProtoReader.NoteObject((object) dto, reader);
          obj = dto;
        }
        // Reads the raw varint; a wire value outside the int32 range fails inside the reader
        // before reaching the switch.
        int num1 = reader.ReadInt32();
        switch (num1)
        {
          case 1:
            errorCode = ActionError.ACTIONERROR_TIMEOUT_MAP_NOT_FOUND;
            break;
          case 2:
            errorCode = ActionError.ACTIONERROR_TIMEOUT_MAP_PHASE_WAITING_FOR_HOST;
            break;
          case 3:
            errorCode = ActionError.ACTIONERROR_TIMEOUT_MAP_MAX_PLAYERS_REACHED;
            break;
          case 4:
            errorCode = ActionError.ACTIONERROR_QUIT_LOBBY;
            break;
          case 5:
            errorCode = ActionError.ACTIONERROR_QUARANTINED;
            break;
          case 7:
            errorCode = ActionError.ACTIONERROR_MAP_NOT_ENOUGH_PLAYERS;
            break;
          case 8:
            errorCode = ActionError.ACTIONERROR_MAP_MAX_PLAYERS_AFTER_COUNTDOWN;
            break;
          case 9:
            errorCode = ActionError.ACTIONERROR_MAP_FAILED_TO_CREATE_ISLAND;
            break;
          case 10:
            errorCode = ActionError.ACTIONERROR_MAP_SESSION_FULL;
            break;
          case 11:
            errorCode = ActionError.ACTIONERROR_BUY_ITEM_REJECTED_BROKEN_REQUIREMENTS;
            break;
          case 12:
            errorCode = ActionError.ACTIONERROR_BUY_ITEM_NOT_ENOUGH_CURRENCIES;
            break;
          case 13:
            errorCode = ActionError.ACTIONERROR_BUY_PET_REJECTED_BROKEN_REQUIREMENTS;
            break;
          case 14:
            errorCode = ActionError.ACTIONERROR_BUY_PET_NOT_ENOUGH_CURRENCIES;
            break;
          case 15:
            errorCode = ActionError.ACTIONERROR_INVITE_PLAYER_CREDITS_MAX_EXCEEDED;
            break;
          case 16:
            errorCode = ActionError.ACTIONERROR_INVITE_PLAYER_NOT_ELIGIBLE;
            break;
          case 17:
            errorCode = ActionError.ACTIONERROR_CHANGE_AVATAR_ACCESSORY_REJECTED_BROKEN_REQUIREMENTS;
            break;
          case 18:
            errorCode = ActionError.ACTIONERROR_CHANGE_ACCESSORY_ACCESSORY_NOT_OWNED;
            break;
          case 19:
            errorCode = ActionError.ACTIONERROR_PERMISSION_DENIED;
            break;
          case 20:
            errorCode = ActionError.ACTIONERROR_MUST_BE_HOST;
            break;
          case 21:
            errorCode = ActionError.ACTIONERROR_MAP_NOT_CREATOR;
            break;
          case 22:
            errorCode = ActionError.ACTIONERROR_MAP_NOT_EDITABLE;
            break;
          case 23:
            errorCode = ActionError.ACTIONERROR_MAP_NOT_EXISTS;
            break;
          case 25:
            errorCode = ActionError.ACTIONERROR_MAP_SEARCH;
            break;
          case 26:
            errorCode = ActionError.ACTIONERROR_ITEM_NOT_BOUGHT;
            break;
          case 27:
            errorCode = ActionError.ACTIONERROR_REMOVE_ITEM_ALREAD_IN_USE;
            break;
          case 28:
            errorCode = ActionError.ACTIONERROR_ITEM_ALREADY_BOUGHT;
            break;
          case 29:
            errorCode = ActionError.ACTIONERROR_INVITE_PLAYER_TARGET_AVATAR_NOT_FOUND;
            break;
          case 30:
            errorCode = ActionError.ACTIONERROR_INVITE_PLAYER_TARGET_INVITATIONS_MAXED;
            break;
          case 31:
            errorCode = ActionError.ACTIONERROR_PET_ALREADY_BOUGHT;
            break;
          case 32:
            errorCode = ActionError.ACTIONERROR_PET_NOT_BOUGHT;
            break;
          case 33:
            errorCode = ActionError.ACTIONERROR_INVITE_PLAYER_CANT_JOIN_INVITERS_SESSION;
            break;
          case 34:
            errorCode = ActionError.ACTIONERROR_INVITE_PLAYER_INVITED_USER_NOT_ONLINE;
            break;
          case 35:
            errorCode = ActionError.ACTIONERROR_QUEUE_MAP_USER_HASNT_COMPLETEED_TUTORIAL;
            break;
          case 36:
            errorCode = ActionError.ACTIONERROR_MAP_RATING_USER_ALREADY_RATED;
            break;
          case 37:
            errorCode = ActionError.ACTIONERROR_MAP_RATING_USER_NOT_OWNER;
            break;
          case 38:
            errorCode = ActionError.ACTIONERROR_MAP_RATING_OUT_OF_RANGE;
            break;
          case 39:
            errorCode = ActionError.ACTIONERROR_QUEST_ALREADY_COMPLETED;
            break;
          case 40:
            errorCode = ActionError.ACTIONERROR_QUEST_NOT_ELIGIBLE;
            break;
          case 41:
            errorCode = ActionError.ACTIONERROR_QUEST_NOT_STARTED;
            break;
          case 42:
            errorCode = ActionError.ACTIONERROR_INVALID_INVITATION;
            break;
          case 43:
            errorCode = ActionError.ACTIONERROR_FRIENDSHIP_ALREADY_EXISTS;
            break;
          case 44:
            errorCode = ActionError.ACTIONERROR_FRIENDSHIP_MAXED;
            break;
          case 45:
            errorCode = ActionError.ACTIONERROR_FRIENDSHIP_NOT_FOUND;
            break;
          case 46:
            errorCode = ActionError.ACTIONERROR_BUY_OUTFIT_NOT_ENOUGH_CURRENCIES;
            break;
          case 47:
            errorCode = ActionError.ACTIONERROR_OUTFIT_NOT_BOUGHT;
            break;
          case 48:
            errorCode = ActionError.ACTIONERROR_CANT_EQUIP_MULTIPLE_OUTFITS_WITH_SAME_LOCATION;
            break;
          case 49:
            errorCode = ActionError.ACTIONERROR_OUTFIT_ALREADY_BOUGHT;
            break;
          case 51:
            errorCode = ActionError.ACTIONERROR_OUTFIT_BOUGHT_REQUIREMENTS_NOT_MEET;
            break;
          case 52:
            errorCode = ActionError.ACTIONERROR_CHANGE_OUTFIT_OUTFIT_ALREADY_EQUIPPED;
            break;
          case 53:
            errorCode = ActionError.ACTIONERROR_INVITE_PLAYER_SENDER_MUST_BE_HOST;
            break;
          case 54:
            errorCode = ActionError.ACTIONERROR_PROVIDED_VERSION_OUT_OF_DATE;
            break;
          case 55:
            errorCode = ActionError.ACTIONERROR_BLOCK_USER_NOT_FOUND;
            break;
          case 56:
            errorCode = ActionError.ACTIONERROR_CHAT_USER_REPORTED_ALREADY;
            break;
          case 57:
            errorCode = ActionError.ACTIONERROR_CHAT_INSUFFICIENT_PERMISSIONS;
            break;
          case 58:
            errorCode = ActionError.ACTIONERROR_CHAT_DESTINATION_NOT_FOUND;
            break;
          case 59:
            errorCode = ActionError.ACTIONERROR_CHAT_SOURCE_IS_BLOCKED_BY_RECEIVERS;
            break;
          case 60:
            errorCode = ActionError.ACTIONERROR_CHAT_DESTINATION_IS_BLOCKED_BY_SENDER;
            break;
          case 61:
            errorCode = ActionError.ACTIONERROR_VIRTUAL_CURRENCY_MAX_EXCEEDED;
            break;
          case 62:
            errorCode = ActionError.ACTIONERROR_VIRTUAL_CURRENCY_INSUFFICIENT;
            break;
          case 63:
            errorCode = ActionError.ACTIONERROR_BADGE_ALREADY_EARNED;
            break;
          case 64:
            errorCode = ActionError.ACTIONERROR_BADGE_NOT_EARNED;
            break;
          case 65:
            errorCode = ActionError.ACTIONERROR_BADGE_NOT_ACTIVATED;
            break;
          case 66:
            errorCode = ActionError.ACTIONERROR_BADGE_ALREADY_ACTIVATED;
            break;
          case 67:
            errorCode = ActionError.ACTIONERROR_QUEUE_MAP_SENDER_BANNED_CONTENT;
            break;
          case 68:
            errorCode = ActionError.ACTIONERROR_OUTFIT_INSUFFICIENT_QUANTITY_IN_INVENTORY;
            break;
          case 69:
            errorCode = ActionError.ACTIONERROR_OUTFIT_SLOT_OCCUPIED;
            break;
          case 70:
            errorCode = ActionError.ACTIONERROR_QUEUE_MAP_REMOTE_INSTANCE_LIMIT;
            break;
          case 71:
            errorCode = ActionError.ACTIONERROR_CANT_ADD_AVY_TO_POST;
            break;
          case 72:
            errorCode = ActionError.ACTIONERROR_CANT_ADD_AVY_TO_LEADER_BOARD_SCORE;
            break;
          case 73:
            errorCode = ActionError.ACTIONERROR_TRADE_INITIATOR_ALREADY_TRADING;
            break;
          case 74:
            errorCode = ActionError.ACTIONERROR_TRADE_RECIPIENT_CAN_NOT_TRADE;
            break;
          case 75:
            errorCode = ActionError.ACTIONERROR_TRADE_YES_LOCKED;
            break;
          case 76:
            errorCode = ActionError.ACTIONERROR_BLOCK_USER_IS_FRIEND;
            break;
          case 77:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_NOT_HAVE_ENOUGH_QUANTITY;
            break;
          case 78:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_MISSING_ITEM;
            break;
          case 79:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_ALREADY_ADDED;
            break;
          case 80:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_ITEM_IS_BOUND;
            break;
          case 81:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_NO_MORE_TRADE_SLOTS;
            break;
          case 82:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_THIS_IS_NOT_YOURS;
            break;
          case 83:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_YOU_ARE_NOT_TRADING;
            break;
          case 84:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_THEY_DECLINED_TRADE;
            break;
          case 85:
            errorCode = ActionError.ACTIONERROR_ACTIONERROR_TRADE_SLOT_ALREADY_USED;
            break;
          // An unlisted wire number, such as 6, 24, 50 or anything above 85, throws instead of
          // storing an undefined enum value, so unknown error codes are rejected rather than
          // preserved like unknown fields.
          default:
            reader.ThrowEnumException(typeof (ActionError), num1);
            break;
        }
        obj.error_code = errorCode;
        continue;
      }
      if (obj == null)
      {
        pJoinMapFailedEvent dto = new pJoinMapFailedEvent();
        ProtoReader.NoteObject((object) dto, reader);
        obj = dto;
      }
      // Any field other than 1 is kept as extension data, so Write can emit it again unchanged.
      reader.AppendExtensionData((IExtensible) obj);
    }
    if (obj == null)
    {
      pJoinMapFailedEvent dto = new pJoinMapFailedEvent();
      ProtoReader.NoteObject((object) dto, reader);
      obj = dto;
    }
    return obj;
  }

  /// <summary>
  /// Serializes a pJoinMapSucceededEvent: tick as field 2 and player_info as a length-prefixed
  /// field 3, then the retained unknown fields.
  /// </summary>
  private static void Write(pJoinMapSucceededEvent obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (pJoinMapSucceededEvent))
      TypeModel.ThrowUnexpectedSubtype(typeof (pJoinMapSucceededEvent), obj.GetType());
    long tick = obj.tick;
    // Tick is always written, including 0. As an int64 varint, a negative tick takes the full ten
    // bytes; for example -1 encodes as ten bytes, not one.
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(tick, writer);
    pPlayerInfo playerInfo = obj.player_info;
    // A null player_info omits field 3 entirely, and Read then leaves the property as it was, null
    // on a fresh object.
    if (playerInfo != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      // StartSubItem and EndSubItem bracket the nested write so the length prefix matches the
      // nested bytes; they must stay paired around the call.
      SubItemToken token = ProtoWriter.StartSubItem((object) playerInfo, writer);
      LorleTix.Write(playerInfo, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Deserializes a pJoinMapSucceededEvent, creating the instance lazily as in the failed-join
  /// reader so an empty message still returns a new object.
  /// </summary>
  private static pJoinMapSucceededEvent Read(pJoinMapSucceededEvent obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (fieldNumber == 2)
      {
        if (obj == null)
        {
          pJoinMapSucceededEvent dto = new pJoinMapSucceededEvent();
          ProtoReader.NoteObject((object) dto, reader);
          obj = dto;
        }
        long num = reader.ReadInt64();
        // A repeated field 2 overwrites the earlier tick, so the last one wins.
        obj.tick = num;
        continue;
      }
      if (fieldNumber == 3)
      {
        if (obj == null)
        {
          pJoinMapSucceededEvent dto = new pJoinMapSucceededEvent();
          ProtoReader.NoteObject((object) dto, reader);
          obj = dto;
        }
        // The existing player_info is passed in so that repeated field-3 occurrences merge into
        // one object instead of replacing it, following protobuf's merge rule for embedded
        // messages.
        pPlayerInfo player_info = obj.player_info;
        SubItemToken token = ProtoReader.StartSubItem(reader);
        pPlayerInfo readInfo = LorleTix.Read(player_info, reader);
        ProtoReader.EndSubItem(token, reader);
        // The assignment only happens on a non-null result, so an existing value is never cleared
        // by this step.
        if (readInfo != null)
          obj.player_info = readInfo;
        continue;
      }
      if (obj == null)
      {
        pJoinMapSucceededEvent dto = new pJoinMapSucceededEvent();
        ProtoReader.NoteObject((object) dto, reader);
        obj = dto;
      }
      // Unknown field numbers, including field 1 which this type does not use, are retained as
      // extension data.
      reader.AppendExtensionData((IExtensible) obj);
    }
    if (obj == null)
    {
      pJoinMapSucceededEvent dto = new pJoinMapSucceededEvent();
      ProtoReader.NoteObject((object) dto, reader);
      obj = dto;
    }
    return obj;
  }

  /// <summary>
  /// pLeaveMapAction has no known fields; only the exact type is accepted, and only retained
  /// unknown fields are written, so a freshly created action serializes to zero bytes.
  /// </summary>
  private static void Write(pLeaveMapAction obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (pLeaveMapAction))
      TypeModel.ThrowUnexpectedSubtype(typeof (pLeaveMapAction), obj.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Every field read is unknown to this type and goes into extension data; an empty payload yields
  /// a new, empty action, so null is never returned.
  /// </summary>
  private static pLeaveMapAction Read(pLeaveMapAction obj, ProtoReader reader)
  {
    while (true)
    {
      int fieldNumber = reader.ReadFieldHeader();
      if (fieldNumber > 0)
      {
        if (obj == null)
        {
          pLeaveMapAction dto = new pLeaveMapAction();
          ProtoReader.NoteObject((object) dto, reader);
          obj = dto;
        }
        reader.AppendExtensionData((IExtensible) obj);
      }
      else
        break;
    }
    if (obj == null)
    {
      pLeaveMapAction dto = new pLeaveMapAction();
      ProtoReader.NoteObject((object) dto, reader);
      obj = dto;
    }
    return obj;
  }
}
