using ProtoBuf;
using ProtoBuf.Meta;
using System;
using protocol;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Serializes pActionFailedEvent. Field 1 carries error_code as a fixed wire number, field 2
	/// carries action_type, and any unknown fields kept from an earlier read go last. A subclass
	/// instance is refused rather than written as this type, because the subclass's extra members
	/// would be lost.
	/// </summary>
	private static void Write(pActionFailedEvent a, ProtoWriter b)
	{
		if (a.GetType() != typeof(pActionFailedEvent))
		{
			ThrowUnexpectedSubtype(typeof(pActionFailedEvent), a.GetType());
		}
		ActionError error_code = a.error_code;
		// The field-1 header is written before the value switch and without a default check.
		// error_code therefore always goes on the wire, even when it equals the enum's default.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		// This table must stay the exact inverse of the one in Read. The wire numbers have gaps
		// (6, 24 and 50 are never produced), so a new enum member needs its own explicit number in
		// both switches. It cannot fall back on its enum value.
		switch (error_code)
		{
		case ActionError.GENERIC_ANTICHEAT:
			ProtoWriter.WriteInt32(1, b);
			break;
		case ActionError.UNKNOWN_ERROR:
			ProtoWriter.WriteInt32(2, b);
			break;
		case ActionError.ACTION_UNKNOWN:
			ProtoWriter.WriteInt32(3, b);
			break;
		case ActionError.ACTION_DESERIALISATION_EXCEPTION:
			ProtoWriter.WriteInt32(4, b);
			break;
		case ActionError.ACTION_GENERAL_SERIALISATION_EXCEPTION:
			ProtoWriter.WriteInt32(5, b);
			break;
		case ActionError.ACTION_INVALID_CHUNK:
			ProtoWriter.WriteInt32(7, b);
			break;
		case ActionError.ACTION_INVALID_INVENTORY_ENTRY:
			ProtoWriter.WriteInt32(8, b);
			break;
		case ActionError.ACTION_INVALID_TARGET:
			ProtoWriter.WriteInt32(9, b);
			break;
		case ActionError.ACTION_TOO_FAR_AWAY:
			ProtoWriter.WriteInt32(10, b);
			break;
		case ActionError.ACTION_OUT_OF_RANGE:
			ProtoWriter.WriteInt32(11, b);
			break;
		case ActionError.ACTION_ITEM_USED_TOO_FAST_FACTOR:
			ProtoWriter.WriteInt32(12, b);
			break;
		case ActionError.ACTION_NOT_ENOUGH_ITEM:
			ProtoWriter.WriteInt32(13, b);
			break;
		case ActionError.ACTION_NOT_ENOUGH_GOODS:
			ProtoWriter.WriteInt32(14, b);
			break;
		case ActionError.ACTION_UNPRICED_INGREDIENT:
			ProtoWriter.WriteInt32(15, b);
			break;
		case ActionError.ACTION_INVALID_REQUEST:
			ProtoWriter.WriteInt32(16, b);
			break;
		case ActionError.ACTION_INVALID_INGREDIENT:
			ProtoWriter.WriteInt32(17, b);
			break;
		case ActionError.ACTION_INVALID_ITEM:
			ProtoWriter.WriteInt32(18, b);
			break;
		case ActionError.ACTION_INVALID_LOCATION:
			ProtoWriter.WriteInt32(19, b);
			break;
		case ActionError.ACTION_INVALID_BLOCK:
			ProtoWriter.WriteInt32(20, b);
			break;
		case ActionError.ACTION_INVALID_RESULT:
			ProtoWriter.WriteInt32(21, b);
			break;
		case ActionError.ACTION_INVALID_POSITION:
			ProtoWriter.WriteInt32(22, b);
			break;
		case ActionError.ACTION_INVALID_ENTITY:
			ProtoWriter.WriteInt32(23, b);
			break;
		case ActionError.ACTION_INVALID_HOUSE:
			ProtoWriter.WriteInt32(25, b);
			break;
		case ActionError.ACTION_INVALID_MOVEMENT:
			ProtoWriter.WriteInt32(26, b);
			break;
		case ActionError.ACTION_INVALID_RECIPE:
			ProtoWriter.WriteInt32(27, b);
			break;
		case ActionError.ACTION_INVALID_BOTTLE:
			ProtoWriter.WriteInt32(28, b);
			break;
		case ActionError.ACTION_INVALID_ACTIONBAR_BINDING:
			ProtoWriter.WriteInt32(29, b);
			break;
		case ActionError.ACTION_INVALID_CONDEMNATION:
			ProtoWriter.WriteInt32(30, b);
			break;
		case ActionError.ACTION_INVALID_COMBAT_STATE:
			ProtoWriter.WriteInt32(31, b);
			break;
		case ActionError.ACTION_INVALID_FRIEND:
			ProtoWriter.WriteInt32(32, b);
			break;
		case ActionError.ACTION_INVALID_CHANNEL:
			ProtoWriter.WriteInt32(33, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_NOT_PHEONIX:
			ProtoWriter.WriteInt32(34, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_NO_HOUSE_PERMISSION:
			ProtoWriter.WriteInt32(35, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_NONEMPTY_CHEST:
			ProtoWriter.WriteInt32(36, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_PLAYER_LOCKED:
			ProtoWriter.WriteInt32(37, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_OP_ONLY:
			ProtoWriter.WriteInt32(38, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_WRONG_OWNER:
			ProtoWriter.WriteInt32(39, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_GENERIC:
			ProtoWriter.WriteInt32(40, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_INVALID_POSITION:
			ProtoWriter.WriteInt32(41, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_REQUIRED_TOOL:
			ProtoWriter.WriteInt32(42, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_BLACKLISTED:
			ProtoWriter.WriteInt32(43, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_PLAYSHAPED:
			ProtoWriter.WriteInt32(44, b);
			break;
		case ActionError.ACTION_PERMISSION_DENIED_CRAT_UNAVAILABLE:
			ProtoWriter.WriteInt32(45, b);
			break;
		case ActionError.ACTION_CRITICAL_ERROR:
			ProtoWriter.WriteInt32(46, b);
			break;
		case ActionError.ACTION_COMMAND_TIMEOUT:
			ProtoWriter.WriteInt32(47, b);
			break;
		case ActionError.ACTION_MANUAL_FAILURE:
			ProtoWriter.WriteInt32(48, b);
			break;
		case ActionError.ACTION_SERVER_MAINTENANCE:
			ProtoWriter.WriteInt32(49, b);
			break;
		case ActionError.ACTION_NO_CHEST_AT_EXIT:
			ProtoWriter.WriteInt32(51, b);
			break;
		case ActionError.ACTION_ALREADY_INPROGRESS:
			ProtoWriter.WriteInt32(52, b);
			break;
		case ActionError.ACTION_INVALID_SLAB:
			ProtoWriter.WriteInt32(53, b);
			break;
		case ActionError.ACTION_LOCKPICK_FAILURE:
			ProtoWriter.WriteInt32(54, b);
			break;
		case ActionError.ACTION_SLIME_NEARBY:
			ProtoWriter.WriteInt32(55, b);
			break;
		case ActionError.ACTION_INVALID_CONFIDANTE:
			ProtoWriter.WriteInt32(56, b);
			break;
		case ActionError.ACTION_INVALID_REGION:
			ProtoWriter.WriteInt32(57, b);
			break;
		case ActionError.ACTION_RELOADING_GLOBALS:
			ProtoWriter.WriteInt32(58, b);
			break;
		case ActionError.ACTION_OUT_OF_CROP_MOON_NERVES:
			ProtoWriter.WriteInt32(59, b);
			break;
		case ActionError.ACTION_INVALID_COSTUME_DYE:
			ProtoWriter.WriteInt32(60, b);
			break;
		case ActionError.ACTION_INVALID_PLANT:
			ProtoWriter.WriteInt32(61, b);
			break;
		case ActionError.ACTION_NOT_FOR_SALE:
			ProtoWriter.WriteInt32(62, b);
			break;
		case ActionError.ACTION_MIGRATING_CHUNK:
			ProtoWriter.WriteInt32(63, b);
			break;
		case ActionError.ACTION_UNKNOWN_OUTGOING_ADDRESS:
			ProtoWriter.WriteInt32(64, b);
			break;
		case ActionError.ACTION_INVALID_CHUNK_PREFECTH_TIME:
			ProtoWriter.WriteInt32(65, b);
			break;
		case ActionError.ACTION_STATION_BUSY:
			ProtoWriter.WriteInt32(66, b);
			break;
		case ActionError.ACTION_STATION_SERVED_ALL:
			ProtoWriter.WriteInt32(67, b);
			break;
		case ActionError.ACTION_MOVEMENT_UNAWARE_OF_HEISTENING:
			ProtoWriter.WriteInt32(68, b);
			break;
		case ActionError.ACTION_INSUFFICIENT_KEYSTONE_KEYS:
			ProtoWriter.WriteInt32(69, b);
			break;
		case ActionError.ACTION_NEW_CHEST_PERMITS_REQUIRED:
			ProtoWriter.WriteInt32(70, b);
			break;
		case ActionError.ACTION_NO_OPENING_VALUE:
			ProtoWriter.WriteInt32(71, b);
			break;
		case ActionError.ACTION_INVALID_LAWN_DECORATION:
			ProtoWriter.WriteInt32(72, b);
			break;
		case ActionError.ACTION_INVALID_UPGRADE_EVENT:
			ProtoWriter.WriteInt32(73, b);
			break;
		case ActionError.ACTION_TOO_LARGE:
			ProtoWriter.WriteInt32(74, b);
			break;
		case ActionError.ACTION_RECIPE_CURRENTLY_ILL:
			ProtoWriter.WriteInt32(75, b);
			break;
		case ActionError.ACTION_INVALID_FRIUS_PLACEMENT:
			ProtoWriter.WriteInt32(76, b);
			break;
		case ActionError.ACTION_INVALID_SWG_PROGRESSION:
			ProtoWriter.WriteInt32(77, b);
			break;
		case ActionError.ACTION_INVALID_FRIUS_SWG_INTERACTION:
			ProtoWriter.WriteInt32(78, b);
			break;
		case ActionError.ACTION_INVALID_SWG_ACHIEVEMENT_REWARD:
			ProtoWriter.WriteInt32(79, b);
			break;
		case ActionError.ACTION_INVALID_ITEM_OWNER:
			ProtoWriter.WriteInt32(80, b);
			break;
		case ActionError.ACTION_INVALID_AUCTION:
			ProtoWriter.WriteInt32(81, b);
			break;
		case ActionError.ACTION_INVALID_OTHER_STRONGBOX:
			ProtoWriter.WriteInt32(82, b);
			break;
		case ActionError.ACTION_INVALID_NON_MEMBER:
			ProtoWriter.WriteInt32(83, b);
			break;
		case ActionError.ACTION_INVALID_BULK_SIGN_OUT:
			ProtoWriter.WriteInt32(84, b);
			break;
		case ActionError.ACTION_INVALID_MAX_TIME:
			ProtoWriter.WriteInt32(85, b);
			break;
		// Any ActionError value not listed here throws instead of writing. This covers values cast
		// from unlisted integers, so an unmapped code fails the whole message.
		default:
			ProtoWriter.ThrowEnumException(b, error_code);
			break;
		}
		int action_type = a.action_type;
		// action_type is left out when it is 0. A reader that never sees field 2 keeps whatever
		// action_type the target object already held. For a new object that is 0, so 0
		// round-trips.
		if (action_type != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(action_type, b);
		}
		// Unknown fields captured during an earlier Read are re-emitted here, so a message from a
		// newer peer passes through without losing data.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads into the caller's object when one is given. Otherwise the object is created lazily on
	/// the first field. Fields not present in the stream leave that object's current values
	/// untouched.
	/// </summary>
	private static pActionFailedEvent Read(pActionFailedEvent a, ProtoReader b)
	{
		// This local only holds the most recent decoded code until it is copied into a.error_code.
		// If field 1 appears more than once, the last value wins.
		ActionError error_code = default(ActionError);
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					// The object is created and registered with NoteObject before its contents are
					// read. The reader can then resolve references to it while decoding continues.
					// The same pattern repeats in every branch.
					if (a == null)
					{
						pActionFailedEvent pActionFailedEvent = new pActionFailedEvent();
						ProtoReader.NoteObject(pActionFailedEvent, b);
						a = pActionFailedEvent;
					}
					// Fields other than 1 and 2 are stored as extension data rather than skipped,
					// so Write can send them out again.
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
				// The raw integer is mapped back through the inverse of Write's table. Any number
				// outside that table, including the gap numbers 6, 24 and 50, throws and aborts
				// the read.
				int num2 = b.ReadInt32();
				switch (num2)
				{
				case 1:
					error_code = ActionError.GENERIC_ANTICHEAT;
					break;
				case 2:
					error_code = ActionError.UNKNOWN_ERROR;
					break;
				case 3:
					error_code = ActionError.ACTION_UNKNOWN;
					break;
				case 4:
					error_code = ActionError.ACTION_DESERIALISATION_EXCEPTION;
					break;
				case 5:
					error_code = ActionError.ACTION_GENERAL_SERIALISATION_EXCEPTION;
					break;
				case 7:
					error_code = ActionError.ACTION_INVALID_CHUNK;
					break;
				case 8:
					error_code = ActionError.ACTION_INVALID_INVENTORY_ENTRY;
					break;
				case 9:
					error_code = ActionError.ACTION_INVALID_TARGET;
					break;
				case 10:
					error_code = ActionError.ACTION_TOO_FAR_AWAY;
					break;
				case 11:
					error_code = ActionError.ACTION_OUT_OF_RANGE;
					break;
				case 12:
					error_code = ActionError.ACTION_ITEM_USED_TOO_FAST_FACTOR;
					break;
				case 13:
					error_code = ActionError.ACTION_NOT_ENOUGH_ITEM;
					break;
				case 14:
					error_code = ActionError.ACTION_NOT_ENOUGH_GOODS;
					break;
				case 15:
					error_code = ActionError.ACTION_UNPRICED_INGREDIENT;
					break;
				case 16:
					error_code = ActionError.ACTION_INVALID_REQUEST;
					break;
				case 17:
					error_code = ActionError.ACTION_INVALID_INGREDIENT;
					break;
				case 18:
					error_code = ActionError.ACTION_INVALID_ITEM;
					break;
				case 19:
					error_code = ActionError.ACTION_INVALID_LOCATION;
					break;
				case 20:
					error_code = ActionError.ACTION_INVALID_BLOCK;
					break;
				case 21:
					error_code = ActionError.ACTION_INVALID_RESULT;
					break;
				case 22:
					error_code = ActionError.ACTION_INVALID_POSITION;
					break;
				case 23:
					error_code = ActionError.ACTION_INVALID_ENTITY;
					break;
				case 25:
					error_code = ActionError.ACTION_INVALID_HOUSE;
					break;
				case 26:
					error_code = ActionError.ACTION_INVALID_MOVEMENT;
					break;
				case 27:
					error_code = ActionError.ACTION_INVALID_RECIPE;
					break;
				case 28:
					error_code = ActionError.ACTION_INVALID_BOTTLE;
					break;
				case 29:
					error_code = ActionError.ACTION_INVALID_ACTIONBAR_BINDING;
					break;
				case 30:
					error_code = ActionError.ACTION_INVALID_CONDEMNATION;
					break;
				case 31:
					error_code = ActionError.ACTION_INVALID_COMBAT_STATE;
					break;
				case 32:
					error_code = ActionError.ACTION_INVALID_FRIEND;
					break;
				case 33:
					error_code = ActionError.ACTION_INVALID_CHANNEL;
					break;
				case 34:
					error_code = ActionError.ACTION_PERMISSION_DENIED_NOT_PHEONIX;
					break;
				case 35:
					error_code = ActionError.ACTION_PERMISSION_DENIED_NO_HOUSE_PERMISSION;
					break;
				case 36:
					error_code = ActionError.ACTION_PERMISSION_DENIED_NONEMPTY_CHEST;
					break;
				case 37:
					error_code = ActionError.ACTION_PERMISSION_DENIED_PLAYER_LOCKED;
					break;
				case 38:
					error_code = ActionError.ACTION_PERMISSION_DENIED_OP_ONLY;
					break;
				case 39:
					error_code = ActionError.ACTION_PERMISSION_DENIED_WRONG_OWNER;
					break;
				case 40:
					error_code = ActionError.ACTION_PERMISSION_DENIED_GENERIC;
					break;
				case 41:
					error_code = ActionError.ACTION_PERMISSION_DENIED_INVALID_POSITION;
					break;
				case 42:
					error_code = ActionError.ACTION_PERMISSION_DENIED_REQUIRED_TOOL;
					break;
				case 43:
					error_code = ActionError.ACTION_PERMISSION_DENIED_BLACKLISTED;
					break;
				case 44:
					error_code = ActionError.ACTION_PERMISSION_DENIED_PLAYSHAPED;
					break;
				case 45:
					error_code = ActionError.ACTION_PERMISSION_DENIED_CRAT_UNAVAILABLE;
					break;
				case 46:
					error_code = ActionError.ACTION_CRITICAL_ERROR;
					break;
				case 47:
					error_code = ActionError.ACTION_COMMAND_TIMEOUT;
					break;
				case 48:
					error_code = ActionError.ACTION_MANUAL_FAILURE;
					break;
				case 49:
					error_code = ActionError.ACTION_SERVER_MAINTENANCE;
					break;
				case 51:
					error_code = ActionError.ACTION_NO_CHEST_AT_EXIT;
					break;
				case 52:
					error_code = ActionError.ACTION_ALREADY_INPROGRESS;
					break;
				case 53:
					error_code = ActionError.ACTION_INVALID_SLAB;
					break;
				case 54:
					error_code = ActionError.ACTION_LOCKPICK_FAILURE;
					break;
				case 55:
					error_code = ActionError.ACTION_SLIME_NEARBY;
					break;
				case 56:
					error_code = ActionError.ACTION_INVALID_CONFIDANTE;
					break;
				case 57:
					error_code = ActionError.ACTION_INVALID_REGION;
					break;
				case 58:
					error_code = ActionError.ACTION_RELOADING_GLOBALS;
					break;
				case 59:
					error_code = ActionError.ACTION_OUT_OF_CROP_MOON_NERVES;
					break;
				case 60:
					error_code = ActionError.ACTION_INVALID_COSTUME_DYE;
					break;
				case 61:
					error_code = ActionError.ACTION_INVALID_PLANT;
					break;
				case 62:
					error_code = ActionError.ACTION_NOT_FOR_SALE;
					break;
				case 63:
					error_code = ActionError.ACTION_MIGRATING_CHUNK;
					break;
				case 64:
					error_code = ActionError.ACTION_UNKNOWN_OUTGOING_ADDRESS;
					break;
				case 65:
					error_code = ActionError.ACTION_INVALID_CHUNK_PREFECTH_TIME;
					break;
				case 66:
					error_code = ActionError.ACTION_STATION_BUSY;
					break;
				case 67:
					error_code = ActionError.ACTION_STATION_SERVED_ALL;
					break;
				case 68:
					error_code = ActionError.ACTION_MOVEMENT_UNAWARE_OF_HEISTENING;
					break;
				case 69:
					error_code = ActionError.ACTION_INSUFFICIENT_KEYSTONE_KEYS;
					break;
				case 70:
					error_code = ActionError.ACTION_NEW_CHEST_PERMITS_REQUIRED;
					break;
				case 71:
					error_code = ActionError.ACTION_NO_OPENING_VALUE;
					break;
				case 72:
					error_code = ActionError.ACTION_INVALID_LAWN_DECORATION;
					break;
				case 73:
					error_code = ActionError.ACTION_INVALID_UPGRADE_EVENT;
					break;
				case 74:
					error_code = ActionError.ACTION_TOO_LARGE;
					break;
				case 75:
					error_code = ActionError.ACTION_RECIPE_CURRENTLY_ILL;
					break;
				case 76:
					error_code = ActionError.ACTION_INVALID_FRIUS_PLACEMENT;
					break;
				case 77:
					error_code = ActionError.ACTION_INVALID_SWG_PROGRESSION;
					break;
				case 78:
					error_code = ActionError.ACTION_INVALID_FRIUS_SWG_INTERACTION;
					break;
				case 79:
					error_code = ActionError.ACTION_INVALID_SWG_ACHIEVEMENT_REWARD;
					break;
				case 80:
					error_code = ActionError.ACTION_INVALID_ITEM_OWNER;
					break;
				case 81:
					error_code = ActionError.ACTION_INVALID_AUCTION;
					break;
				case 82:
					error_code = ActionError.ACTION_INVALID_OTHER_STRONGBOX;
					break;
				case 83:
					error_code = ActionError.ACTION_INVALID_NON_MEMBER;
					break;
				case 84:
					error_code = ActionError.ACTION_INVALID_BULK_SIGN_OUT;
					break;
				case 85:
					error_code = ActionError.ACTION_INVALID_MAX_TIME;
					break;
				default:
					b.ThrowEnumException(typeof(ActionError), num2);
					break;
				}
				ActionError error_code2 = error_code;
				a.error_code = error_code2;
			}
		}
		// An empty message (no fields at all) still yields a fresh, registered instance, so the
		// caller never gets null back.
		if (a == null)
		{
			pActionFailedEvent pActionFailedEvent4 = new pActionFailedEvent();
			ProtoReader.NoteObject(pActionFailedEvent4, b);
			a = pActionFailedEvent4;
		}
		return a;
	}

	/// <summary>
	/// Serializes pAddToInventoryAction. The item stack is written as a length-delimited nested
	/// message in field 1. A null item_stack is omitted entirely.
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
			// StartSubItem and EndSubItem bracket the nested write so that its length prefix is
			// filled in. The two calls must stay paired around exactly one nested Write.
			SubItemToken token = ProtoWriter.StartSubItem(item_stack, b);
			Write(item_stack, b);
			ProtoWriter.EndSubItem(token, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads pAddToInventoryAction, reusing the caller's instance when one is given.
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
				// The existing item_stack is passed to the nested Read. A repeated field 1
				// therefore merges into the same stack instead of replacing it.
				pItemStack pItemStack = a.item_stack;
				SubItemToken token = ProtoReader.StartSubItem(b);
				pItemStack pItemStack2 = Read(pItemStack, b);
				ProtoReader.EndSubItem(token, b);
				pItemStack pItemStack3 = pItemStack2;
				// A null result from the nested read never clears an item_stack that is already
				// set.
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
	/// Serializes pAmazonPurchaseAction. receipt goes in field 1 as a string only when it is
	/// non-null. An empty string is still written, so on read it stays distinct from absent.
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
	/// Reads pAmazonPurchaseAction. If field 1 appears more than once, the last receipt wins. Other
	/// fields are kept as extension data.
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
				// A null string never overwrites a receipt that is already set.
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
	/// Serializes pApplyItemToBlockAction. chunk_position is a nested message in field 1 and is
	/// skipped when null. block_index goes in field 2.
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
		// Unlike action_type in pActionFailedEvent, block_index is written even when it is 0. That
		// keeps the value explicit on the wire.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		// A negative block_index written as a 32-bit varint takes ten bytes. For example, -1 is
		// sign-extended to 64 bits before encoding.
		ProtoWriter.WriteInt32(block_index, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads pApplyItemToBlockAction with the same lazy-creation and merge rules as the other
	/// readers.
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
				// The current chunk_position is handed to the nested Read, so its data merges into
				// the existing position. A null result leaves the field unchanged.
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
	/// Serializes pApplyItemToEntityAction. It has the same layout as the block action, except that
	/// field 2 carries a 64-bit entity_id.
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
		// entity_id is always written, even when it is 0. It uses a 64-bit varint: small
		// non-negative ids take one byte, and negative ids take ten bytes.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt64(entity_id, b);
		// Unknown fields captured on read are appended last, after all known fields.
		ProtoWriter.AppendExtensionData(a, b);
	}
}
