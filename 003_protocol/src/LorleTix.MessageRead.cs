/*
 * Decodes one protobuf-encoded pMessage from a ProtoReader by reading field headers until the
 * reader reports none left in the current scope. Field 1 is a varint that must be one of a fixed
 * set of Type values. Fields 2–47, 129–173, 175, 186–190 and 192–210 are each length-delimited
 * sub-messages. Each sub-message is passed to the LorleTix Read overload for its type between
 * StartSubItem and EndSubItem. Every other field number is kept on the message as extension data.
 * When the caller passes null, the message is created on the first field, or after the loop if
 * there are no fields, and is registered with NoteObject.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using global::System.Xml.Serialization;
using global::System.ComponentModel;
public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel {
/// <summary>
/// Returns the filled message. When instance is non-null, fields are written into that object and
/// no new one is made, so a caller can merge several encoded messages by passing the previous
/// result back in. The reader must be positioned at the first field header of this message, either
/// at the top of the data or just after StartSubItem for an enclosing message.
/// </summary>
private static global::protocol.pMessage Read(global::protocol.pMessage instance, ProtoReader source)
		{
			// Carries the decoded Type from the enum switch to the assignment below. It starts at
			// the enum's zero value, but every accepted case sets it before it is stored. If field
			// 1 appears more than once, each accepted occurrence overwrites instance.type, so the
			// last one wins.
			global::protocol.pMessage.Type value = default(global::protocol.pMessage.Type);
			// Declared outside the loop because the loop condition assigns it.
			int fieldNumber;
			// ReadFieldHeader returns 0 once the current scope has no more fields, whether that
			// scope is the whole input or an enclosing sub-item, and the loop ends there. For
			// example, the bytes 08 02 12 00 give field 1 (value 2), then field 2 with an empty
			// body, then 0.
			while ((fieldNumber = source.ReadFieldHeader()) > 0) {
				// Dispatches on the field number alone. The wire type that ReadFieldHeader
				// recorded is consumed by the reader calls inside each case.
				switch (fieldNumber)
				{
					// Field 1 holds the message Type as a varint. For a type of 129 the bytes are
					// 08 81 01: tag 08 (field 1, wire type 0), then 129 as the two-byte varint 81
					// 01.
					case 1:
						// The message is created on the first field it needs, so input made only
						// of unhandled fields still gets an object to hold them. NoteObject
						// records the new object with the reader, which protobuf-net uses for
						// reference tracking. It is skipped when the caller supplied the instance,
						// and every case below repeats this same guard.
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						// Read as a signed 32-bit number, so a negative wire value is possible;
						// like every unlisted number, it reaches the default branch.
						int enumValue = source.ReadInt32();
						// Accepts 2 through 47 and 129 through 210, except 174, 176–185 and 191.
						// Each case casts the same number back, so the switch never changes a
						// value; its only effect is to send anything outside that set to
						// ThrowEnumException.
						switch (enumValue)
						{
							// 0 and 1 have no case, so a wire value of 0 or 1 is rejected even
							// though the local starts at the enum's zero value.
							case 2:
								value = (global::protocol.pMessage.Type)2;
								break;
							case 3:
								value = (global::protocol.pMessage.Type)3;
								break;
							case 4:
								value = (global::protocol.pMessage.Type)4;
								break;
							case 5:
								value = (global::protocol.pMessage.Type)5;
								break;
							case 6:
								value = (global::protocol.pMessage.Type)6;
								break;
							case 7:
								value = (global::protocol.pMessage.Type)7;
								break;
							case 8:
								value = (global::protocol.pMessage.Type)8;
								break;
							case 9:
								value = (global::protocol.pMessage.Type)9;
								break;
							case 10:
								value = (global::protocol.pMessage.Type)10;
								break;
							case 11:
								value = (global::protocol.pMessage.Type)11;
								break;
							case 12:
								value = (global::protocol.pMessage.Type)12;
								break;
							case 13:
								value = (global::protocol.pMessage.Type)13;
								break;
							case 14:
								value = (global::protocol.pMessage.Type)14;
								break;
							case 15:
								value = (global::protocol.pMessage.Type)15;
								break;
							case 16:
								value = (global::protocol.pMessage.Type)16;
								break;
							case 17:
								value = (global::protocol.pMessage.Type)17;
								break;
							case 18:
								value = (global::protocol.pMessage.Type)18;
								break;
							case 19:
								value = (global::protocol.pMessage.Type)19;
								break;
							case 20:
								value = (global::protocol.pMessage.Type)20;
								break;
							case 21:
								value = (global::protocol.pMessage.Type)21;
								break;
							case 22:
								value = (global::protocol.pMessage.Type)22;
								break;
							case 23:
								value = (global::protocol.pMessage.Type)23;
								break;
							case 24:
								value = (global::protocol.pMessage.Type)24;
								break;
							case 25:
								value = (global::protocol.pMessage.Type)25;
								break;
							case 26:
								value = (global::protocol.pMessage.Type)26;
								break;
							case 27:
								value = (global::protocol.pMessage.Type)27;
								break;
							case 28:
								value = (global::protocol.pMessage.Type)28;
								break;
							case 29:
								value = (global::protocol.pMessage.Type)29;
								break;
							case 30:
								value = (global::protocol.pMessage.Type)30;
								break;
							case 31:
								value = (global::protocol.pMessage.Type)31;
								break;
							case 32:
								value = (global::protocol.pMessage.Type)32;
								break;
							case 33:
								value = (global::protocol.pMessage.Type)33;
								break;
							case 34:
								value = (global::protocol.pMessage.Type)34;
								break;
							case 35:
								value = (global::protocol.pMessage.Type)35;
								break;
							case 36:
								value = (global::protocol.pMessage.Type)36;
								break;
							case 37:
								value = (global::protocol.pMessage.Type)37;
								break;
							case 38:
								value = (global::protocol.pMessage.Type)38;
								break;
							case 39:
								value = (global::protocol.pMessage.Type)39;
								break;
							case 40:
								value = (global::protocol.pMessage.Type)40;
								break;
							case 41:
								value = (global::protocol.pMessage.Type)41;
								break;
							case 42:
								value = (global::protocol.pMessage.Type)42;
								break;
							case 43:
								value = (global::protocol.pMessage.Type)43;
								break;
							case 44:
								value = (global::protocol.pMessage.Type)44;
								break;
							case 45:
								value = (global::protocol.pMessage.Type)45;
								break;
							case 46:
								value = (global::protocol.pMessage.Type)46;
								break;
							// 47 closes the low block; 48 through 128 have no case and are
							// rejected.
							case 47:
								value = (global::protocol.pMessage.Type)47;
								break;
							// 129 opens the high block. Its varint takes two bytes (81 01), while
							// 2–47 each fit in one byte.
							case 129:
								value = (global::protocol.pMessage.Type)129;
								break;
							case 130:
								value = (global::protocol.pMessage.Type)130;
								break;
							case 131:
								value = (global::protocol.pMessage.Type)131;
								break;
							case 132:
								value = (global::protocol.pMessage.Type)132;
								break;
							case 133:
								value = (global::protocol.pMessage.Type)133;
								break;
							case 134:
								value = (global::protocol.pMessage.Type)134;
								break;
							case 135:
								value = (global::protocol.pMessage.Type)135;
								break;
							case 136:
								value = (global::protocol.pMessage.Type)136;
								break;
							case 137:
								value = (global::protocol.pMessage.Type)137;
								break;
							case 138:
								value = (global::protocol.pMessage.Type)138;
								break;
							case 139:
								value = (global::protocol.pMessage.Type)139;
								break;
							case 140:
								value = (global::protocol.pMessage.Type)140;
								break;
							case 141:
								value = (global::protocol.pMessage.Type)141;
								break;
							case 142:
								value = (global::protocol.pMessage.Type)142;
								break;
							case 143:
								value = (global::protocol.pMessage.Type)143;
								break;
							case 144:
								value = (global::protocol.pMessage.Type)144;
								break;
							case 145:
								value = (global::protocol.pMessage.Type)145;
								break;
							case 146:
								value = (global::protocol.pMessage.Type)146;
								break;
							case 147:
								value = (global::protocol.pMessage.Type)147;
								break;
							case 148:
								value = (global::protocol.pMessage.Type)148;
								break;
							case 149:
								value = (global::protocol.pMessage.Type)149;
								break;
							case 150:
								value = (global::protocol.pMessage.Type)150;
								break;
							case 151:
								value = (global::protocol.pMessage.Type)151;
								break;
							case 152:
								value = (global::protocol.pMessage.Type)152;
								break;
							case 153:
								value = (global::protocol.pMessage.Type)153;
								break;
							case 154:
								value = (global::protocol.pMessage.Type)154;
								break;
							case 155:
								value = (global::protocol.pMessage.Type)155;
								break;
							case 156:
								value = (global::protocol.pMessage.Type)156;
								break;
							case 157:
								value = (global::protocol.pMessage.Type)157;
								break;
							case 158:
								value = (global::protocol.pMessage.Type)158;
								break;
							case 159:
								value = (global::protocol.pMessage.Type)159;
								break;
							case 160:
								value = (global::protocol.pMessage.Type)160;
								break;
							case 161:
								value = (global::protocol.pMessage.Type)161;
								break;
							case 162:
								value = (global::protocol.pMessage.Type)162;
								break;
							case 163:
								value = (global::protocol.pMessage.Type)163;
								break;
							case 164:
								value = (global::protocol.pMessage.Type)164;
								break;
							case 165:
								value = (global::protocol.pMessage.Type)165;
								break;
							case 166:
								value = (global::protocol.pMessage.Type)166;
								break;
							case 167:
								value = (global::protocol.pMessage.Type)167;
								break;
							case 168:
								value = (global::protocol.pMessage.Type)168;
								break;
							case 169:
								value = (global::protocol.pMessage.Type)169;
								break;
							case 170:
								value = (global::protocol.pMessage.Type)170;
								break;
							case 171:
								value = (global::protocol.pMessage.Type)171;
								break;
							case 172:
								value = (global::protocol.pMessage.Type)172;
								break;
							// 173 is followed directly by 175, so a wire value of 174 reaches the
							// default branch.
							case 173:
								value = (global::protocol.pMessage.Type)173;
								break;
							case 175:
								value = (global::protocol.pMessage.Type)175;
								break;
							// After 175 the next accepted value is 186, so 176 through 185 are
							// rejected.
							case 186:
								value = (global::protocol.pMessage.Type)186;
								break;
							case 187:
								value = (global::protocol.pMessage.Type)187;
								break;
							case 188:
								value = (global::protocol.pMessage.Type)188;
								break;
							case 189:
								value = (global::protocol.pMessage.Type)189;
								break;
							case 190:
								value = (global::protocol.pMessage.Type)190;
								break;
							// 191 has no case between 190 and 192 and is rejected.
							case 192:
								value = (global::protocol.pMessage.Type)192;
								break;
							case 193:
								value = (global::protocol.pMessage.Type)193;
								break;
							case 194:
								value = (global::protocol.pMessage.Type)194;
								break;
							case 195:
								value = (global::protocol.pMessage.Type)195;
								break;
							case 196:
								value = (global::protocol.pMessage.Type)196;
								break;
							case 197:
								value = (global::protocol.pMessage.Type)197;
								break;
							case 198:
								value = (global::protocol.pMessage.Type)198;
								break;
							case 199:
								value = (global::protocol.pMessage.Type)199;
								break;
							case 200:
								value = (global::protocol.pMessage.Type)200;
								break;
							case 201:
								value = (global::protocol.pMessage.Type)201;
								break;
							case 202:
								value = (global::protocol.pMessage.Type)202;
								break;
							case 203:
								value = (global::protocol.pMessage.Type)203;
								break;
							case 204:
								value = (global::protocol.pMessage.Type)204;
								break;
							case 205:
								value = (global::protocol.pMessage.Type)205;
								break;
							case 206:
								value = (global::protocol.pMessage.Type)206;
								break;
							case 207:
								value = (global::protocol.pMessage.Type)207;
								break;
							case 208:
								value = (global::protocol.pMessage.Type)208;
								break;
							case 209:
								value = (global::protocol.pMessage.Type)209;
								break;
							// 210 is the highest accepted value; anything larger is rejected.
							case 210:
								value = (global::protocol.pMessage.Type)210;
								break;
							// Passes the raw number and the enum type to ThrowEnumException, so
							// the error names both. In protobuf-net this call throws, so for such
							// input the assignment below never runs and instance.type keeps its
							// earlier value.
							default:
								source.ThrowEnumException(typeof(global::protocol.pMessage.Type), enumValue);
								break;
						}
						// Only the type is stored here. This method never checks that it agrees
						// with which sub-message field, if any, the input carries.
						instance.type = value;
						break;
					// Field 2 arrives as tag byte 12 (2×8+2, wire type 2). This case and every
					// sub-message case below take the same steps: make sure the message exists,
					// fetch the field's current value, open the sub-item, let the typed Read fill
					// it, close the sub-item, and store a non-null result.
					case 2:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						// The current value is passed on so that a second field 2 is read into the
						// existing object instead of starting over, which is protobuf's merge rule
						// for embedded messages. This holds when the overload fills the object it
						// is given, as this method does.
						global::protocol.pPlayerMoveAction subItem = instance.player_move_action;
						// StartSubItem reads the length prefix and limits the reader to that many
						// bytes, so the nested ReadFieldHeader returns 0 at the sub-message's end
						// rather than reading the outer fields. For example, a prefix of 05
						// confines the nested read to the next five bytes.
						SubItemToken playermoveaction_token = ProtoReader.StartSubItem(source);
						// Overload resolution on the static type of subItem picks the
						// pPlayerMoveAction reader. Changing the field's declared type changes
						// which overload runs.
						global::protocol.pPlayerMoveAction newProto = global::LorleTix.Read(subItem, source);
						// Must receive the token from the matching StartSubItem before the next
						// outer field is read. It checks that the nested read stopped at the
						// sub-message boundary and restores the outer limit. Without it the reader
						// would stay confined to the sub-message.
						ProtoReader.EndSubItem(playermoveaction_token, source);
						// Only a non-null result replaces the field. If the typed Read returns
						// null, the previous value, which may itself be null, stays.
						if (newProto != null) instance.player_move_action = newProto;
						break;
					// Field 3, tag byte 1A. It shares the number 3 with an accepted Type value,
					// but the two are read separately and nothing links them.
					case 3:
						// Each case declares numbered locals (subItem2, newProto2 and so on)
						// because all case sections share the switch block's scope. Reusing the
						// name subItem here would not compile.
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPutBlockAction subItem2 =  instance.put_block_action;
						SubItemToken putblockaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pPutBlockAction newProto2 = global::LorleTix.Read(subItem2, source);
						ProtoReader.EndSubItem(putblockaction_token, source);
						if (newProto2 != null) instance.put_block_action = newProto2;
						break;
					// Field 4, tag byte 22. Even a zero-length body (22 00) goes through
					// StartSubItem and EndSubItem, and the typed Read then sees no fields.
					case 4:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSubscribeChunksAction subItem3 =  instance.subscribe_chunks_action;
						SubItemToken subscribechunksaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pSubscribeChunksAction newProto3 = global::LorleTix.Read(subItem3, source);
						ProtoReader.EndSubItem(subscribechunksaction_token, source);
						if (newProto3 != null) instance.subscribe_chunks_action = newProto3;
						break;
					// Field 5, tag byte 2A, read into login_action with the same open-read-close
					// sequence.
					case 5:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pLoginAction subItem4 =  instance.login_action;
						SubItemToken loginaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pLoginAction newProto4 = global::LorleTix.Read(subItem4, source);
						ProtoReader.EndSubItem(loginaction_token, source);
						if (newProto4 != null) instance.login_action = newProto4;
						break;
					// Field 6, tag byte 32. Its body is decoded by the pSetupProtocolAction
					// overload, chosen by the static type of subItem5.
					case 6:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSetupProtocolAction subItem5 =  instance.setup_protocol_action;
						SubItemToken setupprotocolaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pSetupProtocolAction newProto5 = global::LorleTix.Read(subItem5, source);
						ProtoReader.EndSubItem(setupprotocolaction_token, source);
						if (newProto5 != null) instance.setup_protocol_action = newProto5;
						break;
					// Field 7, tag byte 3A. A repeated field 7 is passed the object stored by the
					// first occurrence.
					case 7:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pJoinMapAction subItem6 =  instance.join_map_action;
						SubItemToken joinmapaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pJoinMapAction newProto6 = global::LorleTix.Read(subItem6, source);
						ProtoReader.EndSubItem(joinmapaction_token, source);
						if (newProto6 != null) instance.join_map_action = newProto6;
						break;
					// Field 8, tag byte 42. The token from StartSubItem must go to the EndSubItem
					// that follows; swapping tokens between cases would corrupt the reader's
					// limits.
					case 8:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUnsubscribeChunksAction subItem7 =  instance.unsubscribe_chunks_action;
						SubItemToken unsubscribechunksaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pUnsubscribeChunksAction newProto7 = global::LorleTix.Read(subItem7, source);
						ProtoReader.EndSubItem(unsubscribechunksaction_token, source);
						if (newProto7 != null) instance.unsubscribe_chunks_action = newProto7;
						break;
					// Field 9, tag byte 4A, stored in leave_map_action when the typed Read returns
					// an object.
					case 9:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pLeaveMapAction subItem8 =  instance.leave_map_action;
						SubItemToken leavemapaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pLeaveMapAction newProto8 = global::LorleTix.Read(subItem8, source);
						ProtoReader.EndSubItem(leavemapaction_token, source);
						if (newProto8 != null) instance.leave_map_action = newProto8;
						break;
					// Field 10, tag byte 52, decoded by the pHandAction overload.
					case 10:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pHandAction subItem9 =  instance.hand_action;
						SubItemToken handaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pHandAction newProto9 = global::LorleTix.Read(subItem9, source);
						ProtoReader.EndSubItem(handaction_token, source);
						if (newProto9 != null) instance.hand_action = newProto9;
						break;
					// Field 11, tag byte 5A. The guard below creates the message first if field 11
					// is the first field in the input.
					case 11:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPingAction subItem10 =  instance.ping_action;
						SubItemToken pingaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pPingAction newProto10 = global::LorleTix.Read(subItem10, source);
						ProtoReader.EndSubItem(pingaction_token, source);
						if (newProto10 != null) instance.ping_action = newProto10;
						break;
					// Field 12, tag byte 62, read into register_action.
					case 12:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRegisterAction subItem11 =  instance.register_action;
						SubItemToken registeraction_token = ProtoReader.StartSubItem(source);
						global::protocol.pRegisterAction newProto11 = global::LorleTix.Read(subItem11, source);
						ProtoReader.EndSubItem(registeraction_token, source);
						if (newProto11 != null) instance.register_action = newProto11;
						break;
					// Field 13, tag byte 6A. The length prefix after the tag bounds the nested
					// read, so a malformed inner field cannot run into the next outer field.
					case 13:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChatAction subItem12 =  instance.chat_action;
						SubItemToken chataction_token = ProtoReader.StartSubItem(source);
						global::protocol.pChatAction newProto12 = global::LorleTix.Read(subItem12, source);
						ProtoReader.EndSubItem(chataction_token, source);
						if (newProto12 != null) instance.chat_action = newProto12;
						break;
					// Field 14, tag byte 72, read into logout_action.
					case 14:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pLogoutAction subItem13 =  instance.logout_action;
						SubItemToken logoutaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pLogoutAction newProto13 = global::LorleTix.Read(subItem13, source);
						ProtoReader.EndSubItem(logoutaction_token, source);
						if (newProto13 != null) instance.logout_action = newProto13;
						break;
					// Field 15, tag byte 7A. This is the largest sub-message field whose tag fits
					// in one byte, since 15×8+2 = 122 is under 128.
					case 15:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRestoreUserSessionAction subItem14 =  instance.restore_user_session_action;
						SubItemToken restoreusersessionaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pRestoreUserSessionAction newProto14 = global::LorleTix.Read(subItem14, source);
						ProtoReader.EndSubItem(restoreusersessionaction_token, source);
						if (newProto14 != null) instance.restore_user_session_action = newProto14;
						break;
					// Field 16 is the first whose tag needs two varint bytes: 16×8+2 = 130 is
					// encoded 82 01.
					case 16:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRentChunksAction subItem15 =  instance.rent_chunks_action;
						SubItemToken rentchunksaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pRentChunksAction newProto15 = global::LorleTix.Read(subItem15, source);
						ProtoReader.EndSubItem(rentchunksaction_token, source);
						if (newProto15 != null) instance.rent_chunks_action = newProto15;
						break;
					// Field 17, tag bytes 8A 01, read into update_hotbar_action.
					case 17:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUpdateHotbarAction subItem16 =  instance.update_hotbar_action;
						SubItemToken updatehotbaraction_token = ProtoReader.StartSubItem(source);
						global::protocol.pUpdateHotbarAction newProto16 = global::LorleTix.Read(subItem16, source);
						ProtoReader.EndSubItem(updatehotbaraction_token, source);
						if (newProto16 != null) instance.update_hotbar_action = newProto16;
						break;
					// Field 18, tag bytes 92 01. A null return from the typed Read leaves
					// change_skin_action as it was.
					case 18:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChangeSkinAction subItem17 =  instance.change_skin_action;
						SubItemToken changeskinaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pChangeSkinAction newProto17 = global::LorleTix.Read(subItem17, source);
						ProtoReader.EndSubItem(changeskinaction_token, source);
						if (newProto17 != null) instance.change_skin_action = newProto17;
						break;
					// Field 19, tag bytes 9A 01, decoded by the pChangeNicknameAction overload.
					case 19:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChangeNicknameAction subItem18 =  instance.change_nickname_action;
						SubItemToken changenicknameaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pChangeNicknameAction newProto18 = global::LorleTix.Read(subItem18, source);
						ProtoReader.EndSubItem(changenicknameaction_token, source);
						if (newProto18 != null) instance.change_nickname_action = newProto18;
						break;
					// Field 20, tag bytes A2 01, read into use_block_action.
					case 20:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUseBlockAction subItem19 =  instance.use_block_action;
						SubItemToken useblockaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pUseBlockAction newProto19 = global::LorleTix.Read(subItem19, source);
						ProtoReader.EndSubItem(useblockaction_token, source);
						if (newProto19 != null) instance.use_block_action = newProto19;
						break;
					// Field 21, tag bytes AA 01. A repeated field 21 is read into the
					// teleport_action object already present.
					case 21:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pTeleportAction subItem20 =  instance.teleport_action;
						SubItemToken teleportaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pTeleportAction newProto20 = global::LorleTix.Read(subItem20, source);
						ProtoReader.EndSubItem(teleportaction_token, source);
						if (newProto20 != null) instance.teleport_action = newProto20;
						break;
					// Field 22, tag bytes B2 01, read into cleanup_rented_chunks_action.
					case 22:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pCleanupRentedChunksAction subItem21 =  instance.cleanup_rented_chunks_action;
						SubItemToken cleanuprentedchunksaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pCleanupRentedChunksAction newProto21 = global::LorleTix.Read(subItem21, source);
						ProtoReader.EndSubItem(cleanuprentedchunksaction_token, source);
						if (newProto21 != null) instance.cleanup_rented_chunks_action = newProto21;
						break;
					// Field 23, tag bytes BA 01, decoded by the pDisconnectAction overload.
					case 23:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pDisconnectAction subItem22 =  instance.disconnect_action;
						SubItemToken disconnectaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pDisconnectAction newProto22 = global::LorleTix.Read(subItem22, source);
						ProtoReader.EndSubItem(disconnectaction_token, source);
						if (newProto22 != null) instance.disconnect_action = newProto22;
						break;
					// Field 24, tag bytes C2 01, read into open_block_entity_action.
					case 24:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pOpenBlockEntityAction subItem23 =  instance.open_block_entity_action;
						SubItemToken openblockentityaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pOpenBlockEntityAction newProto23 = global::LorleTix.Read(subItem23, source);
						ProtoReader.EndSubItem(openblockentityaction_token, source);
						if (newProto23 != null) instance.open_block_entity_action = newProto23;
						break;
					// Field 25, tag bytes CA 01, read into close_block_entity_action.
					case 25:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pCloseBlockEntityAction subItem24 =  instance.close_block_entity_action;
						SubItemToken closeblockentityaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pCloseBlockEntityAction newProto24 = global::LorleTix.Read(subItem24, source);
						ProtoReader.EndSubItem(closeblockentityaction_token, source);
						if (newProto24 != null) instance.close_block_entity_action = newProto24;
						break;
					// Field 26, tag bytes D2 01. Both the tag and the length prefix are consumed
					// before the typed Read starts.
					case 26:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pMoveInventoryItemAction subItem25 =  instance.move_inventory_item_action;
						SubItemToken moveinventoryitemaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pMoveInventoryItemAction newProto25 = global::LorleTix.Read(subItem25, source);
						ProtoReader.EndSubItem(moveinventoryitemaction_token, source);
						if (newProto25 != null) instance.move_inventory_item_action = newProto25;
						break;
					// Field 27, tag bytes DA 01, read into pick_item_action.
					case 27:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPickItemAction subItem26 =  instance.pick_item_action;
						SubItemToken pickitemaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pPickItemAction newProto26 = global::LorleTix.Read(subItem26, source);
						ProtoReader.EndSubItem(pickitemaction_token, source);
						if (newProto26 != null) instance.pick_item_action = newProto26;
						break;
					// Field 28, tag bytes E2 01, decoded by the pDropItemAction overload.
					case 28:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pDropItemAction subItem27 =  instance.drop_item_action;
						SubItemToken dropitemaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pDropItemAction newProto27 = global::LorleTix.Read(subItem27, source);
						ProtoReader.EndSubItem(dropitemaction_token, source);
						if (newProto27 != null) instance.drop_item_action = newProto27;
						break;
					// Field 29, tag bytes EA 01, read into craft_item_action.
					case 29:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pCraftItemAction subItem28 =  instance.craft_item_action;
						SubItemToken craftitemaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pCraftItemAction newProto28 = global::LorleTix.Read(subItem28, source);
						ProtoReader.EndSubItem(craftitemaction_token, source);
						if (newProto28 != null) instance.craft_item_action = newProto28;
						break;
					// Field 30, tag bytes F2 01, read into change_armor_action.
					case 30:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChangeArmorAction subItem29 =  instance.change_armor_action;
						SubItemToken changearmoraction_token = ProtoReader.StartSubItem(source);
						global::protocol.pChangeArmorAction newProto29 = global::LorleTix.Read(subItem29, source);
						ProtoReader.EndSubItem(changearmoraction_token, source);
						if (newProto29 != null) instance.change_armor_action = newProto29;
						break;
					// Field 31, tag bytes FA 01, the last field whose second tag byte is 01
					// (31×8+2 = 250).
					case 31:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pAddToInventoryAction subItem30 =  instance.add_to_inventory_action;
						SubItemToken addtoinventoryaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pAddToInventoryAction newProto30 = global::LorleTix.Read(subItem30, source);
						ProtoReader.EndSubItem(addtoinventoryaction_token, source);
						if (newProto30 != null) instance.add_to_inventory_action = newProto30;
						break;
					// Field 32, tag bytes 82 02: 32×8+2 = 258, low seven bits 2 with the
					// continuation bit set, then 258>>7 = 2.
					case 32:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pHitEntityAction subItem31 =  instance.hit_entity_action;
						SubItemToken hitentityaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pHitEntityAction newProto31 = global::LorleTix.Read(subItem31, source);
						ProtoReader.EndSubItem(hitentityaction_token, source);
						if (newProto31 != null) instance.hit_entity_action = newProto31;
						break;
					// Field 33, tag bytes 8A 02, read into respawn_action.
					case 33:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRespawnAction subItem32 =  instance.respawn_action;
						SubItemToken respawnaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pRespawnAction newProto32 = global::LorleTix.Read(subItem32, source);
						ProtoReader.EndSubItem(respawnaction_token, source);
						if (newProto32 != null) instance.respawn_action = newProto32;
						break;
					// Field 34, tag bytes 92 02, decoded by the pFallDownAction overload.
					case 34:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pFallDownAction subItem33 =  instance.fall_down_action;
						SubItemToken falldownaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pFallDownAction newProto33 = global::LorleTix.Read(subItem33, source);
						ProtoReader.EndSubItem(falldownaction_token, source);
						if (newProto33 != null) instance.fall_down_action = newProto33;
						break;
					// Field 35, tag bytes 9A 02. The target member is spelled
					// playerActivatedAction rather than in the underscore style of the others, so
					// use that exact name when editing this case.
					case 35:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPlayerActivatedAction subItem34 =  instance.playerActivatedAction;
						SubItemToken playeractivatedaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pPlayerActivatedAction newProto34 = global::LorleTix.Read(subItem34, source);
						ProtoReader.EndSubItem(playeractivatedaction_token, source);
						if (newProto34 != null) instance.playerActivatedAction = newProto34;
						break;
					// Field 36, tag bytes A2 02, read into get_portal_status_action.
					case 36:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pGetPortalStatusAction subItem35 =  instance.get_portal_status_action;
						SubItemToken getportalstatusaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pGetPortalStatusAction newProto35 = global::LorleTix.Read(subItem35, source);
						ProtoReader.EndSubItem(getportalstatusaction_token, source);
						if (newProto35 != null) instance.get_portal_status_action = newProto35;
						break;
					// Field 37, tag bytes AA 02, read into player_test_action.
					case 37:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPlayerTestAction subItem36 =  instance.player_test_action;
						SubItemToken playertestaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pPlayerTestAction newProto36 = global::LorleTix.Read(subItem36, source);
						ProtoReader.EndSubItem(playertestaction_token, source);
						if (newProto36 != null) instance.player_test_action = newProto36;
						break;
					// Field 38, tag bytes B2 02, decoded by its own purchase-action overload and
					// stored only when non-null.
					case 38:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pGooglePlayPurchaseAction subItem37 =  instance.google_play_purchase_action;
						SubItemToken googleplaypurchaseaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pGooglePlayPurchaseAction newProto37 = global::LorleTix.Read(subItem37, source);
						ProtoReader.EndSubItem(googleplaypurchaseaction_token, source);
						if (newProto37 != null) instance.google_play_purchase_action = newProto37;
						break;
					// Field 39, tag bytes BA 02, handled the same way as field 38 but with a
					// different sub-message type.
					case 39:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pAppStorePurchaseAction subItem38 =  instance.app_store_purchase_action;
						SubItemToken appstorepurchaseaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pAppStorePurchaseAction newProto38 = global::LorleTix.Read(subItem38, source);
						ProtoReader.EndSubItem(appstorepurchaseaction_token, source);
						if (newProto38 != null) instance.app_store_purchase_action = newProto38;
						break;
					// Field 40, tag bytes C2 02, the third purchase-action field in a row.
					case 40:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pAmazonPurchaseAction subItem39 =  instance.amazon_purchase_action;
						SubItemToken amazonpurchaseaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pAmazonPurchaseAction newProto39 = global::LorleTix.Read(subItem39, source);
						ProtoReader.EndSubItem(amazonpurchaseaction_token, source);
						if (newProto39 != null) instance.amazon_purchase_action = newProto39;
						break;
					// Field 41, tag bytes CA 02, read into exchange_action.
					case 41:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pExchangeAction subItem40 =  instance.exchange_action;
						SubItemToken exchangeaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pExchangeAction newProto40 = global::LorleTix.Read(subItem40, source);
						ProtoReader.EndSubItem(exchangeaction_token, source);
						if (newProto40 != null) instance.exchange_action = newProto40;
						break;
					// Field 42, tag bytes D2 02, decoded by the pSuicideAction overload.
					case 42:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSuicideAction subItem41 =  instance.suicide_action;
						SubItemToken suicideaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pSuicideAction newProto41 = global::LorleTix.Read(subItem41, source);
						ProtoReader.EndSubItem(suicideaction_token, source);
						if (newProto41 != null) instance.suicide_action = newProto41;
						break;
					// Field 43, tag bytes DA 02, read into set_chunk_title_action.
					case 43:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSetChunkTitleAction subItem42 =  instance.set_chunk_title_action;
						SubItemToken setchunktitleaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pSetChunkTitleAction newProto42 = global::LorleTix.Read(subItem42, source);
						ProtoReader.EndSubItem(setchunktitleaction_token, source);
						if (newProto42 != null) instance.set_chunk_title_action = newProto42;
						break;
					// Field 44, tag bytes E2 02, read into apply_item_to_block_action.
					case 44:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pApplyItemToBlockAction subItem43 =  instance.apply_item_to_block_action;
						SubItemToken applyitemtoblockaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pApplyItemToBlockAction newProto43 = global::LorleTix.Read(subItem43, source);
						ProtoReader.EndSubItem(applyitemtoblockaction_token, source);
						if (newProto43 != null) instance.apply_item_to_block_action = newProto43;
						break;
					// Field 45, tag bytes EA 02, read into apply_item_to_entity_action.
					case 45:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pApplyItemToEntityAction subItem44 =  instance.apply_item_to_entity_action;
						SubItemToken applyitemtoentityaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pApplyItemToEntityAction newProto44 = global::LorleTix.Read(subItem44, source);
						ProtoReader.EndSubItem(applyitemtoentityaction_token, source);
						if (newProto44 != null) instance.apply_item_to_entity_action = newProto44;
						break;
					// Field 46, tag bytes F2 02, decoded by the pUpdateBodyContactsAction
					// overload.
					case 46:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUpdateBodyContactsAction subItem45 =  instance.update_body_contacts_action;
						SubItemToken updatebodycontactsaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pUpdateBodyContactsAction newProto45 = global::LorleTix.Read(subItem45, source);
						ProtoReader.EndSubItem(updatebodycontactsaction_token, source);
						if (newProto45 != null) instance.update_body_contacts_action = newProto45;
						break;
					// Field 47, tag bytes FA 02, the last of the low block. Fields 48 through 128
					// fall to the default branch and are kept as extension data.
					case 47:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pConsumeHandItemAction subItem46 =  instance.consume_hand_item_action;
						SubItemToken consumehanditemaction_token = ProtoReader.StartSubItem(source);
						global::protocol.pConsumeHandItemAction newProto46 = global::LorleTix.Read(subItem46, source);
						ProtoReader.EndSubItem(consumehanditemaction_token, source);
						if (newProto46 != null) instance.consume_hand_item_action = newProto46;
						break;
					// Field 129 opens the high block, with tag bytes 8A 08 (129×8+2 = 1034, low
					// seven bits 10 plus the continuation bit, then 1034>>7 = 8).
					case 129:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPlayerMoveEvent subItem47 =  instance.player_move_event;
						SubItemToken playermoveevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPlayerMoveEvent newProto47 = global::LorleTix.Read(subItem47, source);
						ProtoReader.EndSubItem(playermoveevent_token, source);
						if (newProto47 != null) instance.player_move_event = newProto47;
						break;
					// Field 130, tag bytes 92 08, read into put_block_event.
					case 130:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPutBlockEvent subItem48 =  instance.put_block_event;
						SubItemToken putblockevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPutBlockEvent newProto48 = global::LorleTix.Read(subItem48, source);
						ProtoReader.EndSubItem(putblockevent_token, source);
						if (newProto48 != null) instance.put_block_event = newProto48;
						break;
					// Field 131, tag bytes 9A 08, decoded by the pChunkDataEvent overload. A large
					// body only widens the limit set by StartSubItem.
					case 131:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChunkDataEvent subItem49 =  instance.chunk_data_event;
						SubItemToken chunkdataevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pChunkDataEvent newProto49 = global::LorleTix.Read(subItem49, source);
						ProtoReader.EndSubItem(chunkdataevent_token, source);
						if (newProto49 != null) instance.chunk_data_event = newProto49;
						break;
					// Field 132, tag bytes A2 08, read into setup_protocol_succeeded_event.
					case 132:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSetupProtocolSucceededEvent subItem50 =  instance.setup_protocol_succeeded_event;
						SubItemToken setupprotocolsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pSetupProtocolSucceededEvent newProto50 = global::LorleTix.Read(subItem50, source);
						ProtoReader.EndSubItem(setupprotocolsucceededevent_token, source);
						if (newProto50 != null) instance.setup_protocol_succeeded_event = newProto50;
						break;
					// Field 133, tag bytes AA 08, read into setup_protocol_failed_event.
					case 133:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSetupProtocolFailedEvent subItem51 =  instance.setup_protocol_failed_event;
						SubItemToken setupprotocolfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pSetupProtocolFailedEvent newProto51 = global::LorleTix.Read(subItem51, source);
						ProtoReader.EndSubItem(setupprotocolfailedevent_token, source);
						if (newProto51 != null) instance.setup_protocol_failed_event = newProto51;
						break;
					// Field 134, tag bytes B2 08, read into login_succeeded_event.
					case 134:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pLoginSucceededEvent subItem52 =  instance.login_succeeded_event;
						SubItemToken loginsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pLoginSucceededEvent newProto52 = global::LorleTix.Read(subItem52, source);
						ProtoReader.EndSubItem(loginsucceededevent_token, source);
						if (newProto52 != null) instance.login_succeeded_event = newProto52;
						break;
					// Field 135, tag bytes BA 08, decoded by the pLoginFailedEvent overload.
					case 135:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pLoginFailedEvent subItem53 =  instance.login_failed_event;
						SubItemToken loginfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pLoginFailedEvent newProto53 = global::LorleTix.Read(subItem53, source);
						ProtoReader.EndSubItem(loginfailedevent_token, source);
						if (newProto53 != null) instance.login_failed_event = newProto53;
						break;
					// Field 136, tag bytes C2 08, read into join_map_succeeded_event.
					case 136:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pJoinMapSucceededEvent subItem54 =  instance.join_map_succeeded_event;
						SubItemToken joinmapsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pJoinMapSucceededEvent newProto54 = global::LorleTix.Read(subItem54, source);
						ProtoReader.EndSubItem(joinmapsucceededevent_token, source);
						if (newProto54 != null) instance.join_map_succeeded_event = newProto54;
						break;
					// Field 137, tag bytes CA 08, read into join_map_failed_event.
					case 137:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pJoinMapFailedEvent subItem55 =  instance.join_map_failed_event;
						SubItemToken joinmapfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pJoinMapFailedEvent newProto55 = global::LorleTix.Read(subItem55, source);
						ProtoReader.EndSubItem(joinmapfailedevent_token, source);
						if (newProto55 != null) instance.join_map_failed_event = newProto55;
						break;
					// Field 138, tag bytes D2 08, read into action_failed_event.
					case 138:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pActionFailedEvent subItem56 =  instance.action_failed_event;
						SubItemToken actionfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pActionFailedEvent newProto56 = global::LorleTix.Read(subItem56, source);
						ProtoReader.EndSubItem(actionfailedevent_token, source);
						if (newProto56 != null) instance.action_failed_event = newProto56;
						break;
					// Field 139, tag bytes DA 08, decoded by the pHandEvent overload.
					case 139:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pHandEvent subItem57 =  instance.hand_event;
						SubItemToken handevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pHandEvent newProto57 = global::LorleTix.Read(subItem57, source);
						ProtoReader.EndSubItem(handevent_token, source);
						if (newProto57 != null) instance.hand_event = newProto57;
						break;
					// Field 140, tag bytes E2 08, read into neighbour_added_event.
					case 140:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pNeighbourAddedEvent subItem58 =  instance.neighbour_added_event;
						SubItemToken neighbouraddedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pNeighbourAddedEvent newProto58 = global::LorleTix.Read(subItem58, source);
						ProtoReader.EndSubItem(neighbouraddedevent_token, source);
						if (newProto58 != null) instance.neighbour_added_event = newProto58;
						break;
					// Field 141, tag bytes EA 08, read into neighbour_removed_event.
					case 141:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pNeighbourRemovedEvent subItem59 =  instance.neighbour_removed_event;
						SubItemToken neighbourremovedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pNeighbourRemovedEvent newProto59 = global::LorleTix.Read(subItem59, source);
						ProtoReader.EndSubItem(neighbourremovedevent_token, source);
						if (newProto59 != null) instance.neighbour_removed_event = newProto59;
						break;
					// Field 142, tag bytes F2 08, read into ping_event.
					case 142:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPingEvent subItem60 =  instance.ping_event;
						SubItemToken pingevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPingEvent newProto60 = global::LorleTix.Read(subItem60, source);
						ProtoReader.EndSubItem(pingevent_token, source);
						if (newProto60 != null) instance.ping_event = newProto60;
						break;
					// Field 143, tag bytes FA 08, read into register_succeeded_event.
					case 143:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRegisterSucceededEvent subItem61 =  instance.register_succeeded_event;
						SubItemToken registersucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pRegisterSucceededEvent newProto61 = global::LorleTix.Read(subItem61, source);
						ProtoReader.EndSubItem(registersucceededevent_token, source);
						if (newProto61 != null) instance.register_succeeded_event = newProto61;
						break;
					// Field 144, tag bytes 82 09: the second byte becomes 9 once the field number
					// reaches 144 (144×8+2 = 1154, and 1154>>7 = 9).
					case 144:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRegisterFailedEvent subItem62 =  instance.register_failed_event;
						SubItemToken registerfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pRegisterFailedEvent newProto62 = global::LorleTix.Read(subItem62, source);
						ProtoReader.EndSubItem(registerfailedevent_token, source);
						if (newProto62 != null) instance.register_failed_event = newProto62;
						break;
					// Field 145, tag bytes 8A 09, read into chat_event.
					case 145:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChatEvent subItem63 =  instance.chat_event;
						SubItemToken chatevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pChatEvent newProto63 = global::LorleTix.Read(subItem63, source);
						ProtoReader.EndSubItem(chatevent_token, source);
						if (newProto63 != null) instance.chat_event = newProto63;
						break;
					// Field 146, tag bytes 92 09, read into chat_failed_event.
					case 146:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChatFailedEvent subItem64 =  instance.chat_failed_event;
						SubItemToken chatfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pChatFailedEvent newProto64 = global::LorleTix.Read(subItem64, source);
						ProtoReader.EndSubItem(chatfailedevent_token, source);
						if (newProto64 != null) instance.chat_failed_event = newProto64;
						break;
					// Field 147, tag bytes 9A 09, decoded by the pSubscribeChunksFailedEvent
					// overload.
					case 147:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSubscribeChunksFailedEvent subItem65 =  instance.subscribe_chunks_failed_event;
						SubItemToken subscribechunksfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pSubscribeChunksFailedEvent newProto65 = global::LorleTix.Read(subItem65, source);
						ProtoReader.EndSubItem(subscribechunksfailedevent_token, source);
						if (newProto65 != null) instance.subscribe_chunks_failed_event = newProto65;
						break;
					// Field 148, tag bytes A2 09, read into hand_action_failed_event.
					case 148:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pHandActionFailedEvent subItem66 =  instance.hand_action_failed_event;
						SubItemToken handactionfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pHandActionFailedEvent newProto66 = global::LorleTix.Read(subItem66, source);
						ProtoReader.EndSubItem(handactionfailedevent_token, source);
						if (newProto66 != null) instance.hand_action_failed_event = newProto66;
						break;
					// Field 149, tag bytes AA 09, read into position_changed_event.
					case 149:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPositionChangedEvent subItem67 =  instance.position_changed_event;
						SubItemToken positionchangedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPositionChangedEvent newProto67 = global::LorleTix.Read(subItem67, source);
						ProtoReader.EndSubItem(positionchangedevent_token, source);
						if (newProto67 != null) instance.position_changed_event = newProto67;
						break;
					// Field 150, tag bytes B2 09, read into put_block_failed_event.
					case 150:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPutBlockFailedEvent subItem68 =  instance.put_block_failed_event;
						SubItemToken putblockfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPutBlockFailedEvent newProto68 = global::LorleTix.Read(subItem68, source);
						ProtoReader.EndSubItem(putblockfailedevent_token, source);
						if (newProto68 != null) instance.put_block_failed_event = newProto68;
						break;
					// Field 151, tag bytes BA 09, decoded by the pPlayerMoveFailedEvent overload.
					case 151:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPlayerMoveFailedEvent subItem69 =  instance.player_move_failed_event;
						SubItemToken playermovefailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPlayerMoveFailedEvent newProto69 = global::LorleTix.Read(subItem69, source);
						ProtoReader.EndSubItem(playermovefailedevent_token, source);
						if (newProto69 != null) instance.player_move_failed_event = newProto69;
						break;
					// Field 152, tag bytes C2 09, read into logout_succeeded_event.
					case 152:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pLogoutSucceededEvent subItem70 =  instance.logout_succeeded_event;
						SubItemToken logoutsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pLogoutSucceededEvent newProto70 = global::LorleTix.Read(subItem70, source);
						ProtoReader.EndSubItem(logoutsucceededevent_token, source);
						if (newProto70 != null) instance.logout_succeeded_event = newProto70;
						break;
					// Field 153, tag bytes CA 09, read into remote_logout_event.
					case 153:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRemoteLogoutEvent subItem71 =  instance.remote_logout_event;
						SubItemToken remotelogoutevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pRemoteLogoutEvent newProto71 = global::LorleTix.Read(subItem71, source);
						ProtoReader.EndSubItem(remotelogoutevent_token, source);
						if (newProto71 != null) instance.remote_logout_event = newProto71;
						break;
					// Field 154, tag bytes D2 09, read into restore_user_session_succeeded_event.
					case 154:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRestoreUserSessionSucceededEvent subItem72 =  instance.restore_user_session_succeeded_event;
						SubItemToken restoreusersessionsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pRestoreUserSessionSucceededEvent newProto72 = global::LorleTix.Read(subItem72, source);
						ProtoReader.EndSubItem(restoreusersessionsucceededevent_token, source);
						if (newProto72 != null) instance.restore_user_session_succeeded_event = newProto72;
						break;
					// Field 155, tag bytes DA 09, read into restore_user_session_failed_event.
					case 155:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRestoreUserSessionFailedEvent subItem73 =  instance.restore_user_session_failed_event;
						SubItemToken restoreusersessionfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pRestoreUserSessionFailedEvent newProto73 = global::LorleTix.Read(subItem73, source);
						ProtoReader.EndSubItem(restoreusersessionfailedevent_token, source);
						if (newProto73 != null) instance.restore_user_session_failed_event = newProto73;
						break;
					// Field 156, tag bytes E2 09, decoded by the pUserAccountUpdatedEvent
					// overload.
					case 156:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUserAccountUpdatedEvent subItem74 =  instance.user_account_updated_event;
						SubItemToken useraccountupdatedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pUserAccountUpdatedEvent newProto74 = global::LorleTix.Read(subItem74, source);
						ProtoReader.EndSubItem(useraccountupdatedevent_token, source);
						if (newProto74 != null) instance.user_account_updated_event = newProto74;
						break;
					// Field 157, tag bytes EA 09, read into map_left_event.
					case 157:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pMapLeftEvent subItem75 =  instance.map_left_event;
						SubItemToken mapleftevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pMapLeftEvent newProto75 = global::LorleTix.Read(subItem75, source);
						ProtoReader.EndSubItem(mapleftevent_token, source);
						if (newProto75 != null) instance.map_left_event = newProto75;
						break;
					// Field 158, tag bytes F2 09, read into rent_chunks_succeeded_event.
					case 158:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRentChunksSucceededEvent subItem76 =  instance.rent_chunks_succeeded_event;
						SubItemToken rentchunkssucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pRentChunksSucceededEvent newProto76 = global::LorleTix.Read(subItem76, source);
						ProtoReader.EndSubItem(rentchunkssucceededevent_token, source);
						if (newProto76 != null) instance.rent_chunks_succeeded_event = newProto76;
						break;
					// Field 159, tag bytes FA 09, read into rent_chunks_failed_event.
					case 159:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pRentChunksFailedEvent subItem77 =  instance.rent_chunks_failed_event;
						SubItemToken rentchunksfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pRentChunksFailedEvent newProto77 = global::LorleTix.Read(subItem77, source);
						ProtoReader.EndSubItem(rentchunksfailedevent_token, source);
						if (newProto77 != null) instance.rent_chunks_failed_event = newProto77;
						break;
					// Field 160, tag bytes 82 0A, read into notification_message_event.
					case 160:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pNotificationMessageEvent subItem78 =  instance.notification_message_event;
						SubItemToken notificationmessageevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pNotificationMessageEvent newProto78 = global::LorleTix.Read(subItem78, source);
						ProtoReader.EndSubItem(notificationmessageevent_token, source);
						if (newProto78 != null) instance.notification_message_event = newProto78;
						break;
					// Field 161, tag bytes 8A 0A, decoded by the pPurchaseSucceededEvent overload.
					case 161:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPurchaseSucceededEvent subItem79 =  instance.purchase_succeeded_event;
						SubItemToken purchasesucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPurchaseSucceededEvent newProto79 = global::LorleTix.Read(subItem79, source);
						ProtoReader.EndSubItem(purchasesucceededevent_token, source);
						if (newProto79 != null) instance.purchase_succeeded_event = newProto79;
						break;
					// Field 162, tag bytes 92 0A, read into purchase_failed_event.
					case 162:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPurchaseFailedEvent subItem80 =  instance.purchase_failed_event;
						SubItemToken purchasefailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPurchaseFailedEvent newProto80 = global::LorleTix.Read(subItem80, source);
						ProtoReader.EndSubItem(purchasefailedevent_token, source);
						if (newProto80 != null) instance.purchase_failed_event = newProto80;
						break;
					// Field 163, tag bytes 9A 0A, read into change_skin_succeeded_event.
					case 163:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChangeSkinSucceededEvent subItem81 =  instance.change_skin_succeeded_event;
						SubItemToken changeskinsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pChangeSkinSucceededEvent newProto81 = global::LorleTix.Read(subItem81, source);
						ProtoReader.EndSubItem(changeskinsucceededevent_token, source);
						if (newProto81 != null) instance.change_skin_succeeded_event = newProto81;
						break;
					// Field 164, tag bytes A2 0A, read into change_skin_failed_event.
					case 164:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChangeSkinFailedEvent subItem82 =  instance.change_skin_failed_event;
						SubItemToken changeskinfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pChangeSkinFailedEvent newProto82 = global::LorleTix.Read(subItem82, source);
						ProtoReader.EndSubItem(changeskinfailedevent_token, source);
						if (newProto82 != null) instance.change_skin_failed_event = newProto82;
						break;
					// Field 165, tag bytes AA 0A, read into change_nickname_succeeded_event.
					case 165:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChangeNicknameSucceededEvent subItem83 =  instance.change_nickname_succeeded_event;
						SubItemToken changenicknamesucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pChangeNicknameSucceededEvent newProto83 = global::LorleTix.Read(subItem83, source);
						ProtoReader.EndSubItem(changenicknamesucceededevent_token, source);
						if (newProto83 != null) instance.change_nickname_succeeded_event = newProto83;
						break;
					// Field 166, tag bytes B2 0A, decoded by the pChangeNicknameFailedEvent
					// overload.
					case 166:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pChangeNicknameFailedEvent subItem84 =  instance.change_nickname_failed_event;
						SubItemToken changenicknamefailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pChangeNicknameFailedEvent newProto84 = global::LorleTix.Read(subItem84, source);
						ProtoReader.EndSubItem(changenicknamefailedevent_token, source);
						if (newProto84 != null) instance.change_nickname_failed_event = newProto84;
						break;
					// Field 167, tag bytes BA 0A, read into use_block_failed_event.
					case 167:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUseBlockFailedEvent subItem85 =  instance.use_block_failed_event;
						SubItemToken useblockfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pUseBlockFailedEvent newProto85 = global::LorleTix.Read(subItem85, source);
						ProtoReader.EndSubItem(useblockfailedevent_token, source);
						if (newProto85 != null) instance.use_block_failed_event = newProto85;
						break;
					// Field 168, tag bytes C2 0A, read into teleport_succeeded_event.
					case 168:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pTeleportSucceededEvent subItem86 =  instance.teleport_succeeded_event;
						SubItemToken teleportsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pTeleportSucceededEvent newProto86 = global::LorleTix.Read(subItem86, source);
						ProtoReader.EndSubItem(teleportsucceededevent_token, source);
						if (newProto86 != null) instance.teleport_succeeded_event = newProto86;
						break;
					// Field 169, tag bytes CA 0A, read into teleport_failed_event.
					case 169:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pTeleportFailedEvent subItem87 =  instance.teleport_failed_event;
						SubItemToken teleportfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pTeleportFailedEvent newProto87 = global::LorleTix.Read(subItem87, source);
						ProtoReader.EndSubItem(teleportfailedevent_token, source);
						if (newProto87 != null) instance.teleport_failed_event = newProto87;
						break;
					// Field 170, tag bytes D2 0A, decoded by the pUpdateTickEvent overload.
					case 170:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUpdateTickEvent subItem88 =  instance.update_tick_event;
						SubItemToken updatetickevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pUpdateTickEvent newProto88 = global::LorleTix.Read(subItem88, source);
						ProtoReader.EndSubItem(updatetickevent_token, source);
						if (newProto88 != null) instance.update_tick_event = newProto88;
						break;
					// Field 171, tag bytes DA 0A, read into products_updated_event.
					case 171:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pProductsUpdatedEvent subItem89 =  instance.products_updated_event;
						SubItemToken productsupdatedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pProductsUpdatedEvent newProto89 = global::LorleTix.Read(subItem89, source);
						ProtoReader.EndSubItem(productsupdatedevent_token, source);
						if (newProto89 != null) instance.products_updated_event = newProto89;
						break;
					// Field 172, tag bytes E2 0A, read into cleanup_rented_chunks_succeeded_event.
					case 172:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pCleanupRentedChunksSucceededEvent subItem90 =  instance.cleanup_rented_chunks_succeeded_event;
						SubItemToken cleanuprentedchunkssucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pCleanupRentedChunksSucceededEvent newProto90 = global::LorleTix.Read(subItem90, source);
						ProtoReader.EndSubItem(cleanuprentedchunkssucceededevent_token, source);
						if (newProto90 != null) instance.cleanup_rented_chunks_succeeded_event = newProto90;
						break;
					// Field 173, tag bytes EA 0A, read into cleanup_rented_chunks_failed_event. A
					// field 174 (tag F2 0A) has no case and is kept as extension data.
					case 173:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pCleanupRentedChunksFailedEvent subItem91 =  instance.cleanup_rented_chunks_failed_event;
						SubItemToken cleanuprentedchunksfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pCleanupRentedChunksFailedEvent newProto91 = global::LorleTix.Read(subItem91, source);
						ProtoReader.EndSubItem(cleanuprentedchunksfailedevent_token, source);
						if (newProto91 != null) instance.cleanup_rented_chunks_failed_event = newProto91;
						break;
					// Field 175, tag bytes FA 0A. Fields 176 through 185 after it have no case and
					// go to the default branch.
					case 175:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pUnsubscribeChunksFailedEvent subItem92 =  instance.unsubscribe_chunks_failed_event;
						SubItemToken unsubscribechunksfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pUnsubscribeChunksFailedEvent newProto92 = global::LorleTix.Read(subItem92, source);
						ProtoReader.EndSubItem(unsubscribechunksfailedevent_token, source);
						if (newProto92 != null) instance.unsubscribe_chunks_failed_event = newProto92;
						break;
					// Field 186, tag bytes D2 0B (186×8+2 = 1490, low seven bits 82, then 1490>>7
					// = 11), read into map_rejoined_event.
					case 186:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pMapRejoinedEvent subItem93 =  instance.map_rejoined_event;
						SubItemToken maprejoinedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pMapRejoinedEvent newProto93 = global::LorleTix.Read(subItem93, source);
						ProtoReader.EndSubItem(maprejoinedevent_token, source);
						if (newProto93 != null) instance.map_rejoined_event = newProto93;
						break;
					// Field 187, tag bytes DA 0B, read into block_entity_opened_event.
					case 187:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pBlockEntityOpenedEvent subItem94 =  instance.block_entity_opened_event;
						SubItemToken blockentityopenedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pBlockEntityOpenedEvent newProto94 = global::LorleTix.Read(subItem94, source);
						ProtoReader.EndSubItem(blockentityopenedevent_token, source);
						if (newProto94 != null) instance.block_entity_opened_event = newProto94;
						break;
					// Field 188, tag bytes E2 0B, decoded by the pInventoryUpdatedEvent overload.
					case 188:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pInventoryUpdatedEvent subItem95 =  instance.inventory_updated_event;
						SubItemToken inventoryupdatedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pInventoryUpdatedEvent newProto95 = global::LorleTix.Read(subItem95, source);
						ProtoReader.EndSubItem(inventoryupdatedevent_token, source);
						if (newProto95 != null) instance.inventory_updated_event = newProto95;
						break;
					// Field 189, tag bytes EA 0B, read into open_block_entity_failed_event.
					case 189:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pOpenBlockEntityFailedEvent subItem96 =  instance.open_block_entity_failed_event;
						SubItemToken openblockentityfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pOpenBlockEntityFailedEvent newProto96 = global::LorleTix.Read(subItem96, source);
						ProtoReader.EndSubItem(openblockentityfailedevent_token, source);
						if (newProto96 != null) instance.open_block_entity_failed_event = newProto96;
						break;
					// Field 190, tag bytes F2 0B. Field 191 (tag FA 0B) has no case and is kept as
					// extension data.
					case 190:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pBlockEntityClosedEvent subItem97 =  instance.block_entity_closed_event;
						SubItemToken blockentityclosedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pBlockEntityClosedEvent newProto97 = global::LorleTix.Read(subItem97, source);
						ProtoReader.EndSubItem(blockentityclosedevent_token, source);
						if (newProto97 != null) instance.block_entity_closed_event = newProto97;
						break;
					// Field 192, tag bytes 82 0C, read into map_entity_removed_event.
					case 192:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pMapEntityRemovedEvent subItem98 =  instance.map_entity_removed_event;
						SubItemToken mapentityremovedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pMapEntityRemovedEvent newProto98 = global::LorleTix.Read(subItem98, source);
						ProtoReader.EndSubItem(mapentityremovedevent_token, source);
						if (newProto98 != null) instance.map_entity_removed_event = newProto98;
						break;
					// Field 193, tag bytes 8A 0C, read into map_entity_updated_event.
					case 193:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pMapEntityUpdatedEvent subItem99 =  instance.map_entity_updated_event;
						SubItemToken mapentityupdatedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pMapEntityUpdatedEvent newProto99 = global::LorleTix.Read(subItem99, source);
						ProtoReader.EndSubItem(mapentityupdatedevent_token, source);
						if (newProto99 != null) instance.map_entity_updated_event = newProto99;
						break;
					// Field 194, tag bytes 92 0C, decoded by the pPlayerInfoUpdatedEvent overload.
					case 194:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPlayerInfoUpdatedEvent subItem100 =  instance.player_info_updated_event;
						SubItemToken playerinfoupdatedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPlayerInfoUpdatedEvent newProto100 = global::LorleTix.Read(subItem100, source);
						ProtoReader.EndSubItem(playerinfoupdatedevent_token, source);
						if (newProto100 != null) instance.player_info_updated_event = newProto100;
						break;
					// Field 195, tag bytes 9A 0C, read into entity_damaged_event.
					case 195:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pEntityDamagedEvent subItem101 =  instance.entity_damaged_event;
						SubItemToken entitydamagedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pEntityDamagedEvent newProto101 = global::LorleTix.Read(subItem101, source);
						ProtoReader.EndSubItem(entitydamagedevent_token, source);
						if (newProto101 != null) instance.entity_damaged_event = newProto101;
						break;
					// Field 196, tag bytes A2 0C, read into neighbour_status_changed_event.
					case 196:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pNeighbourStatusChangedEvent subItem102 =  instance.neighbour_status_changed_event;
						SubItemToken neighbourstatuschangedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pNeighbourStatusChangedEvent newProto102 = global::LorleTix.Read(subItem102, source);
						ProtoReader.EndSubItem(neighbourstatuschangedevent_token, source);
						if (newProto102 != null) instance.neighbour_status_changed_event = newProto102;
						break;
					// Field 197, tag bytes AA 0C, read into block_entity_updated_event.
					case 197:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pBlockEntityUpdatedEvent subItem103 =  instance.block_entity_updated_event;
						SubItemToken blockentityupdatedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pBlockEntityUpdatedEvent newProto103 = global::LorleTix.Read(subItem103, source);
						ProtoReader.EndSubItem(blockentityupdatedevent_token, source);
						if (newProto103 != null) instance.block_entity_updated_event = newProto103;
						break;
					// Field 198, tag bytes B2 0C, decoded by the pPickItemFailedEvent overload.
					case 198:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPickItemFailedEvent subItem104 =  instance.pick_item_failed_event;
						SubItemToken pickitemfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPickItemFailedEvent newProto104 = global::LorleTix.Read(subItem104, source);
						ProtoReader.EndSubItem(pickitemfailedevent_token, source);
						if (newProto104 != null) instance.pick_item_failed_event = newProto104;
						break;
					// Field 199, tag bytes BA 0C, read into portal_status_event.
					case 199:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPortalStatusEvent subItem105 =  instance.portal_status_event;
						SubItemToken portalstatusevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPortalStatusEvent newProto105 = global::LorleTix.Read(subItem105, source);
						ProtoReader.EndSubItem(portalstatusevent_token, source);
						if (newProto105 != null) instance.portal_status_event = newProto105;
						break;
					// Field 200, tag bytes C2 0C, read into player_test_event.
					case 200:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPlayerTestEvent subItem106 =  instance.player_test_event;
						SubItemToken playertestevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPlayerTestEvent newProto106 = global::LorleTix.Read(subItem106, source);
						ProtoReader.EndSubItem(playertestevent_token, source);
						if (newProto106 != null) instance.player_test_event = newProto106;
						break;
					// Field 201, tag bytes CA 0C, read into crafting_succeeded_event.
					case 201:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pCraftingSucceededEvent subItem107 =  instance.crafting_succeeded_event;
						SubItemToken craftingsucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pCraftingSucceededEvent newProto107 = global::LorleTix.Read(subItem107, source);
						ProtoReader.EndSubItem(craftingsucceededevent_token, source);
						if (newProto107 != null) instance.crafting_succeeded_event = newProto107;
						break;
					// Field 202, tag bytes D2 0C, decoded by the pPlayerUpdatedEvent overload.
					case 202:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pPlayerUpdatedEvent subItem108 =  instance.player_updated_event;
						SubItemToken playerupdatedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pPlayerUpdatedEvent newProto108 = global::LorleTix.Read(subItem108, source);
						ProtoReader.EndSubItem(playerupdatedevent_token, source);
						if (newProto108 != null) instance.player_updated_event = newProto108;
						break;
					// Field 203, tag bytes DA 0C, read into exchange_succeeded_event.
					case 203:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pExchangeSucceededEvent subItem109 =  instance.exchange_succeeded_event;
						SubItemToken exchangesucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pExchangeSucceededEvent newProto109 = global::LorleTix.Read(subItem109, source);
						ProtoReader.EndSubItem(exchangesucceededevent_token, source);
						if (newProto109 != null) instance.exchange_succeeded_event = newProto109;
						break;
					// Field 204, tag bytes E2 0C, read into exchange_failed_event.
					case 204:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pExchangeFailedEvent subItem110 =  instance.exchange_failed_event;
						SubItemToken exchangefailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pExchangeFailedEvent newProto110 = global::LorleTix.Read(subItem110, source);
						ProtoReader.EndSubItem(exchangefailedevent_token, source);
						if (newProto110 != null) instance.exchange_failed_event = newProto110;
						break;
					// Field 205, tag bytes EA 0C, read into crafting_failed_event.
					case 205:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pCraftingFailedEvent subItem111 =  instance.crafting_failed_event;
						SubItemToken craftingfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pCraftingFailedEvent newProto111 = global::LorleTix.Read(subItem111, source);
						ProtoReader.EndSubItem(craftingfailedevent_token, source);
						if (newProto111 != null) instance.crafting_failed_event = newProto111;
						break;
					// Field 206, tag bytes F2 0C, decoded by the pSetChunkTitleSucceededEvent
					// overload.
					case 206:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSetChunkTitleSucceededEvent subItem112 =  instance.set_chunk_title_succeeded_event;
						SubItemToken setchunktitlesucceededevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pSetChunkTitleSucceededEvent newProto112 = global::LorleTix.Read(subItem112, source);
						ProtoReader.EndSubItem(setchunktitlesucceededevent_token, source);
						if (newProto112 != null) instance.set_chunk_title_succeeded_event = newProto112;
						break;
					// Field 207, tag bytes FA 0C, read into set_chunk_title_failed_event.
					case 207:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pSetChunkTitleFailedEvent subItem113 =  instance.set_chunk_title_failed_event;
						SubItemToken setchunktitlefailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pSetChunkTitleFailedEvent newProto113 = global::LorleTix.Read(subItem113, source);
						ProtoReader.EndSubItem(setchunktitlefailedevent_token, source);
						if (newProto113 != null) instance.set_chunk_title_failed_event = newProto113;
						break;
					// Field 208, tag bytes 82 0D, read into bonus_granted_event.
					case 208:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pBonusGrantedEvent subItem114 =  instance.bonus_granted_event;
						SubItemToken bonusgrantedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pBonusGrantedEvent newProto114 = global::LorleTix.Read(subItem114, source);
						ProtoReader.EndSubItem(bonusgrantedevent_token, source);
						if (newProto114 != null) instance.bonus_granted_event = newProto114;
						break;
					// Field 209, tag bytes 8A 0D, read into leave_map_failed_event.
					case 209:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pLeaveMapFailedEvent subItem115 =  instance.leave_map_failed_event;
						SubItemToken leavemapfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pLeaveMapFailedEvent newProto115 = global::LorleTix.Read(subItem115, source);
						ProtoReader.EndSubItem(leavemapfailedevent_token, source);
						if (newProto115 != null) instance.leave_map_failed_event = newProto115;
						break;
					// Field 210, tag bytes 92 0D, the highest handled field number. Anything above
					// it goes to the default branch.
					case 210:
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						global::protocol.pMoveInventoryItemFailedEvent subItem116 =  instance.move_inventory_item_failed_event;
						SubItemToken moveinventoryitemfailedevent_token = ProtoReader.StartSubItem(source);
						global::protocol.pMoveInventoryItemFailedEvent newProto116 = global::LorleTix.Read(subItem116, source);
						ProtoReader.EndSubItem(moveinventoryitemfailedevent_token, source);
						if (newProto116 != null) instance.move_inventory_item_failed_event = newProto116;
						break;
					// Every field number without a case lands here: 48–128, 174, 176–185, 191 and
					// anything above 210. For example, field 174 sent as a sub-message (tag F2 0A)
					// is not decoded but kept whole.
					default:
						// The message must exist before this point, because the unknown field is
						// stored on the message itself.
						if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
						// AppendExtensionData copies the current field, header and payload, into
						// the message's extension storage; the call requires pMessage to be
						// IExtensible. As a result, unhandled fields are written back when the
						// message is serialized again instead of being lost.
						source.AppendExtensionData(instance);
						break;
				}
			}
			// Covers input with no fields at all, such as a zero-length sub-message, when the
			// caller passed null, so the method never returns null.
			if (instance == null) { instance = new global::protocol.pMessage(); ProtoReader.NoteObject(instance, source); }
			// When the caller passed a non-null instance, this is that same object with the
			// decoded fields applied.
			return instance;
		}
}
