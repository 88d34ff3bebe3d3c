/*
 * Serializes a protocol.pMessage into protobuf wire format through protobuf-net's ProtoWriter, as
 * one static Write member of the partial LorleTix type model. It first writes the message kind as
 * varint field 1, and accepts only the enum values listed in its switch. It then visits every
 * optional sub-message property in ascending field order and writes each non-null one as a
 * length-delimited nested message. Each nested body comes from another Write overload of the same
 * model, bracketed by a StartSubItem/EndSubItem pair that must stay balanced. Unknown fields kept
 * on the message are appended after everything else.
 */
using System;
using System.Security;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
public sealed partial class LorleTix : TypeModel {
	/// <summary>
	/// Writes a into b and returns nothing; all output goes into the writer's buffer. The argument
	/// a must be non-null, because a.GetType() is the first thing evaluated and would throw
	/// NullReferenceException. An exception thrown partway through can leave some fields of this
	/// message in the buffer while later ones are missing. The writer's contents therefore describe
	/// a whole message only once this method returns normally.
	/// </summary>
	private static void Write(global::protocol.pMessage a, global::ProtoBuf.ProtoWriter b) {
		// The check compares the exact runtime type rather than using an is-test, so it rejects
		// any subclass of pMessage. Only pMessage's own members are serialized below, so extra
		// state on a derived object would otherwise be dropped from the output without any error.
		// ThrowUnexpectedSubtype is the TypeModel helper that raises that error.
		if((a).GetType() != typeof(global::protocol.pMessage))ThrowUnexpectedSubtype(typeof(global::protocol.pMessage), (a).GetType());
		// The kind is read once into a local, so the switch and the default branch's exception
		// both see the same value. Nothing here checks it against which sub-message properties are
		// filled in. The type value and the payload fields are written independently, and a
		// message may carry a type whose matching payload is null.
		global::protocol.pMessage.Type _type_ = a.type;
		// Field 1 uses wire type Variant, so its tag is (1 << 3) | 0 = 8, the single byte 0x08.
		// The header is written before the switch validates the value. When the default branch
		// throws, this tag is therefore already in the buffer with no value following it.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		// Every case writes its own case constant as an Int32 varint, so the bytes equal the
		// enum's numeric value and the switch acts as an allow-list. Accepted values are 2 to 47,
		// 129 to 173, 175, 186 to 190 and 192 to 210. A type of 0 or 1 has no case and ends in the
		// default branch, as does any value outside those runs.
		switch(_type_) {
			// Example: a type of 2 produces the two bytes 0x08 0x02 for field 1. Values up to 127
			// fit in one varint byte, so every accepted value from 2 to 47 costs exactly one byte
			// after the tag.
			case (global::protocol.pMessage.Type)2: {
				// WriteInt32 on a Variant field emits a plain varint rather than a zigzag form. A
				// negative Int32 would need ten bytes, but every constant in this switch is
				// positive, so each one costs one or two bytes.
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)2, b);
				break;
			}
			case (global::protocol.pMessage.Type)3: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)3, b);
				break;
			}
			case (global::protocol.pMessage.Type)4: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)4, b);
				break;
			}
			case (global::protocol.pMessage.Type)5: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)5, b);
				break;
			}
			case (global::protocol.pMessage.Type)6: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)6, b);
				break;
			}
			case (global::protocol.pMessage.Type)7: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)7, b);
				break;
			}
			case (global::protocol.pMessage.Type)8: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)8, b);
				break;
			}
			case (global::protocol.pMessage.Type)9: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)9, b);
				break;
			}
			case (global::protocol.pMessage.Type)10: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)10, b);
				break;
			}
			case (global::protocol.pMessage.Type)11: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)11, b);
				break;
			}
			case (global::protocol.pMessage.Type)12: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)12, b);
				break;
			}
			case (global::protocol.pMessage.Type)13: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)13, b);
				break;
			}
			case (global::protocol.pMessage.Type)14: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)14, b);
				break;
			}
			case (global::protocol.pMessage.Type)15: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)15, b);
				break;
			}
			case (global::protocol.pMessage.Type)16: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)16, b);
				break;
			}
			case (global::protocol.pMessage.Type)17: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)17, b);
				break;
			}
			case (global::protocol.pMessage.Type)18: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)18, b);
				break;
			}
			case (global::protocol.pMessage.Type)19: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)19, b);
				break;
			}
			case (global::protocol.pMessage.Type)20: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)20, b);
				break;
			}
			case (global::protocol.pMessage.Type)21: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)21, b);
				break;
			}
			case (global::protocol.pMessage.Type)22: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)22, b);
				break;
			}
			case (global::protocol.pMessage.Type)23: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)23, b);
				break;
			}
			case (global::protocol.pMessage.Type)24: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)24, b);
				break;
			}
			case (global::protocol.pMessage.Type)25: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)25, b);
				break;
			}
			case (global::protocol.pMessage.Type)26: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)26, b);
				break;
			}
			case (global::protocol.pMessage.Type)27: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)27, b);
				break;
			}
			case (global::protocol.pMessage.Type)28: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)28, b);
				break;
			}
			case (global::protocol.pMessage.Type)29: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)29, b);
				break;
			}
			case (global::protocol.pMessage.Type)30: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)30, b);
				break;
			}
			case (global::protocol.pMessage.Type)31: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)31, b);
				break;
			}
			case (global::protocol.pMessage.Type)32: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)32, b);
				break;
			}
			case (global::protocol.pMessage.Type)33: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)33, b);
				break;
			}
			case (global::protocol.pMessage.Type)34: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)34, b);
				break;
			}
			case (global::protocol.pMessage.Type)35: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)35, b);
				break;
			}
			case (global::protocol.pMessage.Type)36: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)36, b);
				break;
			}
			case (global::protocol.pMessage.Type)37: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)37, b);
				break;
			}
			case (global::protocol.pMessage.Type)38: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)38, b);
				break;
			}
			case (global::protocol.pMessage.Type)39: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)39, b);
				break;
			}
			case (global::protocol.pMessage.Type)40: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)40, b);
				break;
			}
			case (global::protocol.pMessage.Type)41: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)41, b);
				break;
			}
			case (global::protocol.pMessage.Type)42: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)42, b);
				break;
			}
			case (global::protocol.pMessage.Type)43: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)43, b);
				break;
			}
			case (global::protocol.pMessage.Type)44: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)44, b);
				break;
			}
			case (global::protocol.pMessage.Type)45: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)45, b);
				break;
			}
			case (global::protocol.pMessage.Type)46: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)46, b);
				break;
			}
			// 47 is the highest value of the lower run and encodes as the single byte 0x2F. Values
			// 48 through 128 have no case, so a type in that range reaches the default branch and
			// throws after the field-1 tag is already written.
			case (global::protocol.pMessage.Type)47: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)47, b);
				break;
			}
			// 129 is the first accepted value that needs two varint bytes. Its low seven bits are
			// 0x01, and setting the continuation bit gives 0x81; 129 >> 7 = 1 then gives 0x01.
			// Field 1 therefore becomes 0x08 0x81 0x01, three bytes in all.
			case (global::protocol.pMessage.Type)129: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)129, b);
				break;
			}
			// 130 encodes as 0x82 0x01: the low seven bits are 2, plus the continuation bit 0x80,
			// followed by 130 >> 7 = 1. Every value in the upper runs up to 255 follows the same
			// two-byte shape, with 0x01 as the second byte.
			case (global::protocol.pMessage.Type)130: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)130, b);
				break;
			}
			case (global::protocol.pMessage.Type)131: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)131, b);
				break;
			}
			case (global::protocol.pMessage.Type)132: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)132, b);
				break;
			}
			case (global::protocol.pMessage.Type)133: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)133, b);
				break;
			}
			case (global::protocol.pMessage.Type)134: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)134, b);
				break;
			}
			case (global::protocol.pMessage.Type)135: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)135, b);
				break;
			}
			case (global::protocol.pMessage.Type)136: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)136, b);
				break;
			}
			case (global::protocol.pMessage.Type)137: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)137, b);
				break;
			}
			case (global::protocol.pMessage.Type)138: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)138, b);
				break;
			}
			case (global::protocol.pMessage.Type)139: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)139, b);
				break;
			}
			case (global::protocol.pMessage.Type)140: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)140, b);
				break;
			}
			case (global::protocol.pMessage.Type)141: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)141, b);
				break;
			}
			case (global::protocol.pMessage.Type)142: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)142, b);
				break;
			}
			case (global::protocol.pMessage.Type)143: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)143, b);
				break;
			}
			case (global::protocol.pMessage.Type)144: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)144, b);
				break;
			}
			case (global::protocol.pMessage.Type)145: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)145, b);
				break;
			}
			case (global::protocol.pMessage.Type)146: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)146, b);
				break;
			}
			case (global::protocol.pMessage.Type)147: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)147, b);
				break;
			}
			case (global::protocol.pMessage.Type)148: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)148, b);
				break;
			}
			case (global::protocol.pMessage.Type)149: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)149, b);
				break;
			}
			case (global::protocol.pMessage.Type)150: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)150, b);
				break;
			}
			case (global::protocol.pMessage.Type)151: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)151, b);
				break;
			}
			case (global::protocol.pMessage.Type)152: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)152, b);
				break;
			}
			case (global::protocol.pMessage.Type)153: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)153, b);
				break;
			}
			case (global::protocol.pMessage.Type)154: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)154, b);
				break;
			}
			case (global::protocol.pMessage.Type)155: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)155, b);
				break;
			}
			case (global::protocol.pMessage.Type)156: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)156, b);
				break;
			}
			case (global::protocol.pMessage.Type)157: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)157, b);
				break;
			}
			case (global::protocol.pMessage.Type)158: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)158, b);
				break;
			}
			case (global::protocol.pMessage.Type)159: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)159, b);
				break;
			}
			case (global::protocol.pMessage.Type)160: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)160, b);
				break;
			}
			case (global::protocol.pMessage.Type)161: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)161, b);
				break;
			}
			case (global::protocol.pMessage.Type)162: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)162, b);
				break;
			}
			case (global::protocol.pMessage.Type)163: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)163, b);
				break;
			}
			case (global::protocol.pMessage.Type)164: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)164, b);
				break;
			}
			case (global::protocol.pMessage.Type)165: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)165, b);
				break;
			}
			case (global::protocol.pMessage.Type)166: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)166, b);
				break;
			}
			case (global::protocol.pMessage.Type)167: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)167, b);
				break;
			}
			case (global::protocol.pMessage.Type)168: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)168, b);
				break;
			}
			case (global::protocol.pMessage.Type)169: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)169, b);
				break;
			}
			case (global::protocol.pMessage.Type)170: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)170, b);
				break;
			}
			case (global::protocol.pMessage.Type)171: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)171, b);
				break;
			}
			case (global::protocol.pMessage.Type)172: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)172, b);
				break;
			}
			// 173 ends the unbroken run that began at 129. It encodes as 0xAD 0x01: 173 − 128 = 45
			// = 0x2D, and adding the continuation bit gives 0xAD.
			case (global::protocol.pMessage.Type)173: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)173, b);
				break;
			}
			// 174 has no case here, so UNSUBSCRIBE_CHUNKS_FAILED_EVENT must stay mapped to 175. Any
			// unlisted enum value ends in the default branch.
			case (global::protocol.pMessage.Type)175: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)175, b);
				break;
			}
			// Values 176 through 185 have no case between 175 and this one, so each of them lands
			// in the default branch. 186 encodes as 0xBA 0x01, because 186 − 128 = 58 = 0x3A and
			// the continuation bit makes it 0xBA.
			case (global::protocol.pMessage.Type)186: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)186, b);
				break;
			}
			case (global::protocol.pMessage.Type)187: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)187, b);
				break;
			}
			case (global::protocol.pMessage.Type)188: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)188, b);
				break;
			}
			case (global::protocol.pMessage.Type)189: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)189, b);
				break;
			}
			case (global::protocol.pMessage.Type)190: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)190, b);
				break;
			}
			// 191 is skipped. MAP_ENTITY_REMOVED_EVENT is written as 192.
			case (global::protocol.pMessage.Type)192: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)192, b);
				break;
			}
			case (global::protocol.pMessage.Type)193: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)193, b);
				break;
			}
			case (global::protocol.pMessage.Type)194: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)194, b);
				break;
			}
			case (global::protocol.pMessage.Type)195: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)195, b);
				break;
			}
			case (global::protocol.pMessage.Type)196: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)196, b);
				break;
			}
			case (global::protocol.pMessage.Type)197: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)197, b);
				break;
			}
			case (global::protocol.pMessage.Type)198: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)198, b);
				break;
			}
			case (global::protocol.pMessage.Type)199: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)199, b);
				break;
			}
			// 200 encodes as 0xC8 0x01, since 200 − 128 = 72 = 0x48 and the continuation bit makes
			// it 0xC8. The run from 192 to 210 is unbroken, so every value in it is accepted.
			case (global::protocol.pMessage.Type)200: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)200, b);
				break;
			}
			case (global::protocol.pMessage.Type)201: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)201, b);
				break;
			}
			case (global::protocol.pMessage.Type)202: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)202, b);
				break;
			}
			case (global::protocol.pMessage.Type)203: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)203, b);
				break;
			}
			case (global::protocol.pMessage.Type)204: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)204, b);
				break;
			}
			case (global::protocol.pMessage.Type)205: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)205, b);
				break;
			}
			case (global::protocol.pMessage.Type)206: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)206, b);
				break;
			}
			case (global::protocol.pMessage.Type)207: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)207, b);
				break;
			}
			case (global::protocol.pMessage.Type)208: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)208, b);
				break;
			}
			case (global::protocol.pMessage.Type)209: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)209, b);
				break;
			}
			// 210 is the highest accepted value and encodes as 0xD2 0x01: 210 − 128 = 82 = 0x52,
			// and the continuation bit makes it 0xD2. Any larger value, including ones that would
			// need three varint bytes, throws in the default branch.
			case (global::protocol.pMessage.Type)210: {
				global::ProtoBuf.ProtoWriter.WriteInt32((Int32)210, b);
				break;
			}
			// ThrowEnumException is protobuf-net's error path for an enum value with no wire
			// mapping. It throws, so none of the sub-message blocks or the extension data after
			// the switch are written. The trailing break is there only because C# forbids falling
			// out of a switch section, and the compiler cannot tell that the call never returns.
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(b, _type_); break;
		}
		{
			// Every sub-message block follows one pattern. It reads the property once into a
			// local, skips the field entirely when that local is null, and otherwise writes a
			// length-delimited header, opens a sub-item, serializes the body and closes the
			// sub-item. A null property emits zero bytes, so absent fields cost nothing on the
			// wire.
			global::protocol.pPlayerMoveAction obj_player_move_action = a.player_move_action;
			// Only null is skipped. A non-null sub-message whose own fields are all empty is still
			// written as its tag followed by a zero length, so the reader sees the field as
			// present rather than absent.
			if(obj_player_move_action != null) {
				// Wire type String means length-delimited, wire type 2, so field 2's tag is (2 <<
				// 3) | 2 = 18, the single byte 0x12. Every field number from 1 to 15 fits in a
				// one-byte tag.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				// StartSubItem opens a length-delimited scope and returns a token that records
				// where the scope began, so the length prefix can be settled when the scope
				// closes. The token must go back to EndSubItem on the same writer. Nested scopes
				// must close in the reverse order of opening, which the block structure here
				// guarantees.
				global::ProtoBuf.SubItemToken _token_player_move_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_player_move_action, b);
				// This call resolves at compile time to the Write overload whose parameter type is
				// pPlayerMoveAction, not back into this method. That overload writes only the
				// nested message's own fields, and those fields land inside the scope opened on
				// the previous line.
				Write(obj_player_move_action, b);
				// EndSubItem closes the scope opened two lines above and fixes the body length in
				// front of it. If the nested Write throws, this line is skipped and the scope
				// stays open, leaving the writer in the middle of a nested message.
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_player_move_action, b);
			}
		}
		{
			// The blocks run in ascending field number, so the order of the output is fixed no
			// matter which properties are set or in what order they were assigned. Field 3's tag
			// is (3 << 3) | 2 = 26, the byte 0x1A.
			global::protocol.pPutBlockAction obj_put_block_action = a.put_block_action;
			if(obj_put_block_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_put_block_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_put_block_action, b);
				Write(obj_put_block_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_put_block_action, b);
			}
		}
		{
			// Field 4's tag is (4 << 3) | 2 = 34, the byte 0x22. The local is read once, so the
			// property getter runs a single time even though the value is used for both the null
			// test and the body.
			global::protocol.pSubscribeChunksAction obj_subscribe_chunks_action = a.subscribe_chunks_action;
			if(obj_subscribe_chunks_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_subscribe_chunks_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_subscribe_chunks_action, b);
				Write(obj_subscribe_chunks_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_subscribe_chunks_action, b);
			}
		}
		{
			// Worked example with type 5 and only login_action set: the output is 0x08 0x05 for
			// the kind, then the tag (5 << 3) | 2 = 42 = 0x2A, then a varint length, then the
			// nested login body.
			global::protocol.pLoginAction obj_login_action = a.login_action;
			if(obj_login_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_login_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_login_action, b);
				Write(obj_login_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_login_action, b);
			}
		}
		{
			// Field 6's tag is (6 << 3) | 2 = 50, the byte 0x32. Like every block, it writes its
			// header only after the null test passes, so no orphan tag is ever left for a missing
			// property.
			global::protocol.pSetupProtocolAction obj_setup_protocol_action = a.setup_protocol_action;
			if(obj_setup_protocol_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_setup_protocol_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_setup_protocol_action, b);
				Write(obj_setup_protocol_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_setup_protocol_action, b);
			}
		}
		{
			// Field 7's tag is (7 << 3) | 2 = 58, the byte 0x3A. This block depends only on its
			// own property and on nothing written earlier, so blocks can be reasoned about one at
			// a time.
			global::protocol.pJoinMapAction obj_join_map_action = a.join_map_action;
			if(obj_join_map_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_join_map_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_join_map_action, b);
				Write(obj_join_map_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_join_map_action, b);
			}
		}
		{
			// Field 8's tag is (8 << 3) | 2 = 66, the byte 0x42. A body of 200 bytes here would
			// get the two-byte length prefix 0xC8 0x01, because 200 exceeds 127.
			global::protocol.pUnsubscribeChunksAction obj_unsubscribe_chunks_action = a.unsubscribe_chunks_action;
			if(obj_unsubscribe_chunks_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_unsubscribe_chunks_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_unsubscribe_chunks_action, b);
				Write(obj_unsubscribe_chunks_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_unsubscribe_chunks_action, b);
			}
		}
		{
			// Field 9's tag is (9 << 3) | 2 = 74, the byte 0x4A. This sub-message is opened and
			// closed before field 10 starts, so scopes at this level never overlap.
			global::protocol.pLeaveMapAction obj_leave_map_action = a.leave_map_action;
			if(obj_leave_map_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_leave_map_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_leave_map_action, b);
				Write(obj_leave_map_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_leave_map_action, b);
			}
		}
		{
			// Field 10's tag is (10 << 3) | 2 = 82, the byte 0x52. A body of 127 bytes or fewer
			// needs a one-byte length, so a small nested message adds just two bytes of framing.
			global::protocol.pHandAction obj_hand_action = a.hand_action;
			if(obj_hand_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_hand_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_hand_action, b);
				Write(obj_hand_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_hand_action, b);
			}
		}
		{
			// Field 11's tag is (11 << 3) | 2 = 90, the byte 0x5A. A non-null ping_action with
			// nothing in it produces exactly the two bytes 0x5A 0x00.
			global::protocol.pPingAction obj_ping_action = a.ping_action;
			if(obj_ping_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_ping_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_ping_action, b);
				Write(obj_ping_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_ping_action, b);
			}
		}
		{
			// Field 12's tag is (12 << 3) | 2 = 98, the byte 0x62. Nothing prevents this from
			// being written alongside other action fields. Every non-null property is emitted,
			// whatever value the type field holds.
			global::protocol.pRegisterAction obj_register_action = a.register_action;
			if(obj_register_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_register_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_register_action, b);
				Write(obj_register_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_register_action, b);
			}
		}
		{
			global::protocol.pChatAction obj_chat_action = a.chat_action;
			if(obj_chat_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_chat_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_chat_action, b);
				Write(obj_chat_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_chat_action, b);
			}
		}
		{
			// Field 14's tag is (14 << 3) | 2 = 114, the byte 0x72, one of the last tags that
			// still fits in a single byte.
			global::protocol.pLogoutAction obj_logout_action = a.logout_action;
			if(obj_logout_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_logout_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_logout_action, b);
				Write(obj_logout_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_logout_action, b);
			}
		}
		{
			// Field 15's tag is (15 << 3) | 2 = 122, the byte 0x7A. That is the largest one-byte
			// length-delimited tag, since field 16 pushes the value past 127.
			global::protocol.pRestoreUserSessionAction obj_restore_user_session_action = a.restore_user_session_action;
			if(obj_restore_user_session_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_restore_user_session_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_restore_user_session_action, b);
				Write(obj_restore_user_session_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_restore_user_session_action, b);
			}
		}
		{
			// Field 16's tag is (16 << 3) | 2 = 130, which exceeds 127. It is written as the two
			// varint bytes 0x82 0x01, and from here to the end of the method every header costs
			// two bytes.
			global::protocol.pRentChunksAction obj_rent_chunks_action = a.rent_chunks_action;
			if(obj_rent_chunks_action != null) {
				// WriteFieldHeader encodes the number and the wire type together, so a reader must
				// be told the same field number, 16, to map these bytes back to
				// rent_chunks_action.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_rent_chunks_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_rent_chunks_action, b);
				Write(obj_rent_chunks_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_rent_chunks_action, b);
			}
		}
		{
			// Field 17's tag is 138. Its low seven bits are 10, which with the continuation bit
			// gives 0x8A, and 138 >> 7 = 1, so the header is 0x8A 0x01.
			global::protocol.pUpdateHotbarAction obj_update_hotbar_action = a.update_hotbar_action;
			if(obj_update_hotbar_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_update_hotbar_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_update_hotbar_action, b);
				Write(obj_update_hotbar_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_update_hotbar_action, b);
			}
		}
		{
			global::protocol.pChangeSkinAction obj_change_skin_action = a.change_skin_action;
			if(obj_change_skin_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_change_skin_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_change_skin_action, b);
				Write(obj_change_skin_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_change_skin_action, b);
			}
		}
		{
			global::protocol.pChangeNicknameAction obj_change_nickname_action = a.change_nickname_action;
			if(obj_change_nickname_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_change_nickname_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_change_nickname_action, b);
				Write(obj_change_nickname_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_change_nickname_action, b);
			}
		}
		{
			// Field 20's tag is 162 = 128 + 34. The 34 becomes 0xA2 once the continuation bit is
			// set, and then 0x01 follows, giving the header 0xA2 0x01.
			global::protocol.pUseBlockAction obj_use_block_action = a.use_block_action;
			if(obj_use_block_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_use_block_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_use_block_action, b);
				Write(obj_use_block_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_use_block_action, b);
			}
		}
		{
			global::protocol.pTeleportAction obj_teleport_action = a.teleport_action;
			if(obj_teleport_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_teleport_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_teleport_action, b);
				Write(obj_teleport_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_teleport_action, b);
			}
		}
		{
			// Field 22's tag is 178 = 128 + 50, giving 0xB2 0x01. Each action field up to 31 keeps
			// 0x01 as the second tag byte.
			global::protocol.pCleanupRentedChunksAction obj_cleanup_rented_chunks_action = a.cleanup_rented_chunks_action;
			if(obj_cleanup_rented_chunks_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_cleanup_rented_chunks_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_cleanup_rented_chunks_action, b);
				Write(obj_cleanup_rented_chunks_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_cleanup_rented_chunks_action, b);
			}
		}
		{
			// Field 23's tag is 186 = 128 + 58, giving 0xBA 0x01. As in every block, the nested
			// Write runs between StartSubItem and EndSubItem, and the token variable is never
			// reused elsewhere.
			global::protocol.pDisconnectAction obj_disconnect_action = a.disconnect_action;
			if(obj_disconnect_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_disconnect_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_disconnect_action, b);
				Write(obj_disconnect_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_disconnect_action, b);
			}
		}
		{
			global::protocol.pOpenBlockEntityAction obj_open_block_entity_action = a.open_block_entity_action;
			if(obj_open_block_entity_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_open_block_entity_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_open_block_entity_action, b);
				Write(obj_open_block_entity_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_open_block_entity_action, b);
			}
		}
		{
			global::protocol.pCloseBlockEntityAction obj_close_block_entity_action = a.close_block_entity_action;
			if(obj_close_block_entity_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_close_block_entity_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_close_block_entity_action, b);
				Write(obj_close_block_entity_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_close_block_entity_action, b);
			}
		}
		{
			global::protocol.pMoveInventoryItemAction obj_move_inventory_item_action = a.move_inventory_item_action;
			if(obj_move_inventory_item_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_move_inventory_item_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_move_inventory_item_action, b);
				Write(obj_move_inventory_item_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_move_inventory_item_action, b);
			}
		}
		{
			global::protocol.pPickItemAction obj_pick_item_action = a.pick_item_action;
			if(obj_pick_item_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_pick_item_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_pick_item_action, b);
				Write(obj_pick_item_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_pick_item_action, b);
			}
		}
		{
			global::protocol.pDropItemAction obj_drop_item_action = a.drop_item_action;
			if(obj_drop_item_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_drop_item_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_drop_item_action, b);
				Write(obj_drop_item_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_drop_item_action, b);
			}
		}
		{
			global::protocol.pCraftItemAction obj_craft_item_action = a.craft_item_action;
			if(obj_craft_item_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_craft_item_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_craft_item_action, b);
				Write(obj_craft_item_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_craft_item_action, b);
			}
		}
		{
			global::protocol.pChangeArmorAction obj_change_armor_action = a.change_armor_action;
			if(obj_change_armor_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_change_armor_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_change_armor_action, b);
				Write(obj_change_armor_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_change_armor_action, b);
			}
		}
		{
			// Field 31's tag is 250 = 128 + 122, giving 0xFA 0x01. That is the last tag whose
			// second byte is 0x01, because field 32 reaches 256.
			global::protocol.pAddToInventoryAction obj_add_to_inventory_action = a.add_to_inventory_action;
			if(obj_add_to_inventory_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_add_to_inventory_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_add_to_inventory_action, b);
				Write(obj_add_to_inventory_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_add_to_inventory_action, b);
			}
		}
		{
			// Field 32's tag is 258 = 2 × 128 + 2, giving 0x82 0x02, the first header whose second
			// byte is 0x02.
			global::protocol.pHitEntityAction obj_hit_entity_action = a.hit_entity_action;
			if(obj_hit_entity_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_hit_entity_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_hit_entity_action, b);
				Write(obj_hit_entity_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_hit_entity_action, b);
			}
		}
		{
			global::protocol.pRespawnAction obj_respawn_action = a.respawn_action;
			if(obj_respawn_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_respawn_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_respawn_action, b);
				Write(obj_respawn_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_respawn_action, b);
			}
		}
		{
			global::protocol.pFallDownAction obj_fall_down_action = a.fall_down_action;
			if(obj_fall_down_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_fall_down_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_fall_down_action, b);
				Write(obj_fall_down_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_fall_down_action, b);
			}
		}
		{
			global::protocol.pPlayerActivatedAction obj_playerActivatedAction = a.playerActivatedAction;
			if(obj_playerActivatedAction != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_playerActivatedAction = global::ProtoBuf.ProtoWriter.StartSubItem(obj_playerActivatedAction, b);
				Write(obj_playerActivatedAction, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_playerActivatedAction, b);
			}
		}
		{
			global::protocol.pGetPortalStatusAction obj_get_portal_status_action = a.get_portal_status_action;
			if(obj_get_portal_status_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_get_portal_status_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_get_portal_status_action, b);
				Write(obj_get_portal_status_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_get_portal_status_action, b);
			}
		}
		{
			global::protocol.pPlayerTestAction obj_player_test_action = a.player_test_action;
			if(obj_player_test_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_player_test_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_player_test_action, b);
				Write(obj_player_test_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_player_test_action, b);
			}
		}
		{
			// Field 38's tag is 306 = 2 × 128 + 50, giving 0xB2 0x02. This block is identical in
			// shape to its neighbours and differs only in field number and property.
			global::protocol.pGooglePlayPurchaseAction obj_google_play_purchase_action = a.google_play_purchase_action;
			if(obj_google_play_purchase_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_google_play_purchase_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_google_play_purchase_action, b);
				Write(obj_google_play_purchase_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_google_play_purchase_action, b);
			}
		}
		{
			global::protocol.pAppStorePurchaseAction obj_app_store_purchase_action = a.app_store_purchase_action;
			if(obj_app_store_purchase_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_app_store_purchase_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_app_store_purchase_action, b);
				Write(obj_app_store_purchase_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_app_store_purchase_action, b);
			}
		}
		{
			global::protocol.pAmazonPurchaseAction obj_amazon_purchase_action = a.amazon_purchase_action;
			if(obj_amazon_purchase_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_amazon_purchase_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_amazon_purchase_action, b);
				Write(obj_amazon_purchase_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_amazon_purchase_action, b);
			}
		}
		{
			global::protocol.pExchangeAction obj_exchange_action = a.exchange_action;
			if(obj_exchange_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_exchange_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_exchange_action, b);
				Write(obj_exchange_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_exchange_action, b);
			}
		}
		{
			global::protocol.pSuicideAction obj_suicide_action = a.suicide_action;
			if(obj_suicide_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_suicide_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_suicide_action, b);
				Write(obj_suicide_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_suicide_action, b);
			}
		}
		{
			global::protocol.pSetChunkTitleAction obj_set_chunk_title_action = a.set_chunk_title_action;
			if(obj_set_chunk_title_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_set_chunk_title_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_set_chunk_title_action, b);
				Write(obj_set_chunk_title_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_set_chunk_title_action, b);
			}
		}
		{
			global::protocol.pApplyItemToBlockAction obj_apply_item_to_block_action = a.apply_item_to_block_action;
			if(obj_apply_item_to_block_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_apply_item_to_block_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_apply_item_to_block_action, b);
				Write(obj_apply_item_to_block_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_apply_item_to_block_action, b);
			}
		}
		{
			global::protocol.pApplyItemToEntityAction obj_apply_item_to_entity_action = a.apply_item_to_entity_action;
			if(obj_apply_item_to_entity_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_apply_item_to_entity_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_apply_item_to_entity_action, b);
				Write(obj_apply_item_to_entity_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_apply_item_to_entity_action, b);
			}
		}
		{
			global::protocol.pUpdateBodyContactsAction obj_update_body_contacts_action = a.update_body_contacts_action;
			if(obj_update_body_contacts_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_update_body_contacts_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_update_body_contacts_action, b);
				Write(obj_update_body_contacts_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_update_body_contacts_action, b);
			}
		}
		{
			// Field 47 is the highest action-range field. Its tag is 378 = 2 × 128 + 122, giving
			// 0xFA 0x02.
			global::protocol.pConsumeHandItemAction obj_consume_hand_item_action = a.consume_hand_item_action;
			if(obj_consume_hand_item_action != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_consume_hand_item_action = global::ProtoBuf.ProtoWriter.StartSubItem(obj_consume_hand_item_action, b);
				Write(obj_consume_hand_item_action, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_consume_hand_item_action, b);
			}
		}
		{
			// The payload fields jump from 47 to 129, the same gap the type switch has, and field
			// numbers 48 to 128 are never written here. Field 129's tag is (129 << 3) | 2 = 1034 =
			// 8 × 128 + 10, which encodes as 0x8A 0x08.
			global::protocol.pPlayerMoveEvent obj_player_move_event = a.player_move_event;
			if(obj_player_move_event != null) {
				// Throughout the method, each accepted type value has a sub-message field with the
				// same number. Nothing links the two at run time, so changing a field number here
				// does not change what the switch accepts, and changing the switch does not change
				// this.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(129, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_player_move_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_player_move_event, b);
				Write(obj_player_move_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_player_move_event, b);
			}
		}
		{
			// When several properties are non-null, all of them are written, each with its own
			// header and length. Field 130's tag is 1042 = 8 × 128 + 18, giving 0x92 0x08.
			global::protocol.pPutBlockEvent obj_put_block_event = a.put_block_event;
			if(obj_put_block_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(130, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_put_block_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_put_block_event, b);
				Write(obj_put_block_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_put_block_event, b);
			}
		}
		{
			// Field 131's tag is 1050 = 8 × 128 + 26, giving 0x9A 0x08. The length prefix grows
			// with the body: 127 bytes or fewer takes one byte, and up to 16383 bytes takes two.
			global::protocol.pChunkDataEvent obj_chunk_data_event = a.chunk_data_event;
			if(obj_chunk_data_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(131, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_chunk_data_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_chunk_data_event, b);
				Write(obj_chunk_data_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_chunk_data_event, b);
			}
		}
		{
			// Field 132's tag is 1058 = 8 × 128 + 34, giving 0xA2 0x08. Success and failure
			// payloads such as this one and field 133 are separate properties and can both be
			// written for one message.
			global::protocol.pSetupProtocolSucceededEvent obj_setup_protocol_succeeded_event = a.setup_protocol_succeeded_event;
			if(obj_setup_protocol_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(132, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_setup_protocol_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_setup_protocol_succeeded_event, b);
				Write(obj_setup_protocol_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_setup_protocol_succeeded_event, b);
			}
		}
		{
			global::protocol.pSetupProtocolFailedEvent obj_setup_protocol_failed_event = a.setup_protocol_failed_event;
			if(obj_setup_protocol_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(133, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_setup_protocol_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_setup_protocol_failed_event, b);
				Write(obj_setup_protocol_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_setup_protocol_failed_event, b);
			}
		}
		{
			// Field 134's tag is 1074 = 8 × 128 + 50, giving 0xB2 0x08. It has its own
			// StartSubItem token, so its length is settled independently of any sibling field.
			global::protocol.pLoginSucceededEvent obj_login_succeeded_event = a.login_succeeded_event;
			if(obj_login_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(134, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_login_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_login_succeeded_event, b);
				Write(obj_login_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_login_succeeded_event, b);
			}
		}
		{
			global::protocol.pLoginFailedEvent obj_login_failed_event = a.login_failed_event;
			if(obj_login_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(135, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_login_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_login_failed_event, b);
				Write(obj_login_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_login_failed_event, b);
			}
		}
		{
			global::protocol.pJoinMapSucceededEvent obj_join_map_succeeded_event = a.join_map_succeeded_event;
			if(obj_join_map_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(136, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_join_map_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_join_map_succeeded_event, b);
				Write(obj_join_map_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_join_map_succeeded_event, b);
			}
		}
		{
			global::protocol.pJoinMapFailedEvent obj_join_map_failed_event = a.join_map_failed_event;
			if(obj_join_map_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(137, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_join_map_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_join_map_failed_event, b);
				Write(obj_join_map_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_join_map_failed_event, b);
			}
		}
		{
			// Field 138's tag is 1106 = 8 × 128 + 82, giving 0xD2 0x08.
			global::protocol.pActionFailedEvent obj_action_failed_event = a.action_failed_event;
			if(obj_action_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(138, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_action_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_action_failed_event, b);
				Write(obj_action_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_action_failed_event, b);
			}
		}
		{
			global::protocol.pHandEvent obj_hand_event = a.hand_event;
			if(obj_hand_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(139, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_hand_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_hand_event, b);
				Write(obj_hand_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_hand_event, b);
			}
		}
		{
			global::protocol.pNeighbourAddedEvent obj_neighbour_added_event = a.neighbour_added_event;
			if(obj_neighbour_added_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(140, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_neighbour_added_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_neighbour_added_event, b);
				Write(obj_neighbour_added_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_neighbour_added_event, b);
			}
		}
		{
			global::protocol.pNeighbourRemovedEvent obj_neighbour_removed_event = a.neighbour_removed_event;
			if(obj_neighbour_removed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(141, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_neighbour_removed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_neighbour_removed_event, b);
				Write(obj_neighbour_removed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_neighbour_removed_event, b);
			}
		}
		{
			// Field 142's tag is 1138 = 8 × 128 + 114, giving 0xF2 0x08. An empty non-null
			// ping_event therefore costs three bytes: 0xF2 0x08 0x00.
			global::protocol.pPingEvent obj_ping_event = a.ping_event;
			if(obj_ping_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(142, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_ping_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_ping_event, b);
				Write(obj_ping_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_ping_event, b);
			}
		}
		{
			global::protocol.pRegisterSucceededEvent obj_register_succeeded_event = a.register_succeeded_event;
			if(obj_register_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(143, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_register_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_register_succeeded_event, b);
				Write(obj_register_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_register_succeeded_event, b);
			}
		}
		{
			global::protocol.pRegisterFailedEvent obj_register_failed_event = a.register_failed_event;
			if(obj_register_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(144, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_register_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_register_failed_event, b);
				Write(obj_register_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_register_failed_event, b);
			}
		}
		{
			// Field 145's tag is 1162 = 9 × 128 + 10, giving 0x8A 0x09. Once the tag passes 1151,
			// the second byte moves from 0x08 to 0x09.
			global::protocol.pChatEvent obj_chat_event = a.chat_event;
			if(obj_chat_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(145, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_chat_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_chat_event, b);
				Write(obj_chat_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_chat_event, b);
			}
		}
		{
			global::protocol.pChatFailedEvent obj_chat_failed_event = a.chat_failed_event;
			if(obj_chat_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(146, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_chat_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_chat_failed_event, b);
				Write(obj_chat_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_chat_failed_event, b);
			}
		}
		{
			global::protocol.pSubscribeChunksFailedEvent obj_subscribe_chunks_failed_event = a.subscribe_chunks_failed_event;
			if(obj_subscribe_chunks_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(147, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_subscribe_chunks_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_subscribe_chunks_failed_event, b);
				Write(obj_subscribe_chunks_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_subscribe_chunks_failed_event, b);
			}
		}
		{
			global::protocol.pHandActionFailedEvent obj_hand_action_failed_event = a.hand_action_failed_event;
			if(obj_hand_action_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(148, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_hand_action_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_hand_action_failed_event, b);
				Write(obj_hand_action_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_hand_action_failed_event, b);
			}
		}
		{
			global::protocol.pPositionChangedEvent obj_position_changed_event = a.position_changed_event;
			if(obj_position_changed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(149, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_position_changed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_position_changed_event, b);
				Write(obj_position_changed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_position_changed_event, b);
			}
		}
		{
			global::protocol.pPutBlockFailedEvent obj_put_block_failed_event = a.put_block_failed_event;
			if(obj_put_block_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(150, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_put_block_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_put_block_failed_event, b);
				Write(obj_put_block_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_put_block_failed_event, b);
			}
		}
		{
			global::protocol.pPlayerMoveFailedEvent obj_player_move_failed_event = a.player_move_failed_event;
			if(obj_player_move_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(151, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_player_move_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_player_move_failed_event, b);
				Write(obj_player_move_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_player_move_failed_event, b);
			}
		}
		{
			// Field 152's tag is 1218 = 9 × 128 + 66, giving 0xC2 0x09.
			global::protocol.pLogoutSucceededEvent obj_logout_succeeded_event = a.logout_succeeded_event;
			if(obj_logout_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(152, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_logout_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_logout_succeeded_event, b);
				Write(obj_logout_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_logout_succeeded_event, b);
			}
		}
		{
			global::protocol.pRemoteLogoutEvent obj_remote_logout_event = a.remote_logout_event;
			if(obj_remote_logout_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(153, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_remote_logout_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_remote_logout_event, b);
				Write(obj_remote_logout_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_remote_logout_event, b);
			}
		}
		{
			global::protocol.pRestoreUserSessionSucceededEvent obj_restore_user_session_succeeded_event = a.restore_user_session_succeeded_event;
			if(obj_restore_user_session_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(154, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_restore_user_session_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_restore_user_session_succeeded_event, b);
				Write(obj_restore_user_session_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_restore_user_session_succeeded_event, b);
			}
		}
		{
			global::protocol.pRestoreUserSessionFailedEvent obj_restore_user_session_failed_event = a.restore_user_session_failed_event;
			if(obj_restore_user_session_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(155, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_restore_user_session_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_restore_user_session_failed_event, b);
				Write(obj_restore_user_session_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_restore_user_session_failed_event, b);
			}
		}
		{
			global::protocol.pUserAccountUpdatedEvent obj_user_account_updated_event = a.user_account_updated_event;
			if(obj_user_account_updated_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(156, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_user_account_updated_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_user_account_updated_event, b);
				Write(obj_user_account_updated_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_user_account_updated_event, b);
			}
		}
		{
			global::protocol.pMapLeftEvent obj_map_left_event = a.map_left_event;
			if(obj_map_left_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(157, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_map_left_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_map_left_event, b);
				Write(obj_map_left_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_map_left_event, b);
			}
		}
		{
			global::protocol.pRentChunksSucceededEvent obj_rent_chunks_succeeded_event = a.rent_chunks_succeeded_event;
			if(obj_rent_chunks_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(158, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_rent_chunks_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_rent_chunks_succeeded_event, b);
				Write(obj_rent_chunks_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_rent_chunks_succeeded_event, b);
			}
		}
		{
			global::protocol.pRentChunksFailedEvent obj_rent_chunks_failed_event = a.rent_chunks_failed_event;
			if(obj_rent_chunks_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(159, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_rent_chunks_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_rent_chunks_failed_event, b);
				Write(obj_rent_chunks_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_rent_chunks_failed_event, b);
			}
		}
		{
			// Field 160's tag is 1282 = 10 × 128 + 2, giving 0x82 0x0A.
			global::protocol.pNotificationMessageEvent obj_notification_message_event = a.notification_message_event;
			if(obj_notification_message_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(160, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_notification_message_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_notification_message_event, b);
				Write(obj_notification_message_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_notification_message_event, b);
			}
		}
		{
			global::protocol.pPurchaseSucceededEvent obj_purchase_succeeded_event = a.purchase_succeeded_event;
			if(obj_purchase_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(161, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_purchase_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_purchase_succeeded_event, b);
				Write(obj_purchase_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_purchase_succeeded_event, b);
			}
		}
		{
			global::protocol.pPurchaseFailedEvent obj_purchase_failed_event = a.purchase_failed_event;
			if(obj_purchase_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(162, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_purchase_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_purchase_failed_event, b);
				Write(obj_purchase_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_purchase_failed_event, b);
			}
		}
		{
			global::protocol.pChangeSkinSucceededEvent obj_change_skin_succeeded_event = a.change_skin_succeeded_event;
			if(obj_change_skin_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(163, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_change_skin_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_change_skin_succeeded_event, b);
				Write(obj_change_skin_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_change_skin_succeeded_event, b);
			}
		}
		{
			global::protocol.pChangeSkinFailedEvent obj_change_skin_failed_event = a.change_skin_failed_event;
			if(obj_change_skin_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(164, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_change_skin_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_change_skin_failed_event, b);
				Write(obj_change_skin_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_change_skin_failed_event, b);
			}
		}
		{
			global::protocol.pChangeNicknameSucceededEvent obj_change_nickname_succeeded_event = a.change_nickname_succeeded_event;
			if(obj_change_nickname_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(165, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_change_nickname_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_change_nickname_succeeded_event, b);
				Write(obj_change_nickname_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_change_nickname_succeeded_event, b);
			}
		}
		{
			global::protocol.pChangeNicknameFailedEvent obj_change_nickname_failed_event = a.change_nickname_failed_event;
			if(obj_change_nickname_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(166, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_change_nickname_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_change_nickname_failed_event, b);
				Write(obj_change_nickname_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_change_nickname_failed_event, b);
			}
		}
		{
			global::protocol.pUseBlockFailedEvent obj_use_block_failed_event = a.use_block_failed_event;
			if(obj_use_block_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(167, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_use_block_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_use_block_failed_event, b);
				Write(obj_use_block_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_use_block_failed_event, b);
			}
		}
		{
			global::protocol.pTeleportSucceededEvent obj_teleport_succeeded_event = a.teleport_succeeded_event;
			if(obj_teleport_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(168, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_teleport_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_teleport_succeeded_event, b);
				Write(obj_teleport_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_teleport_succeeded_event, b);
			}
		}
		{
			global::protocol.pTeleportFailedEvent obj_teleport_failed_event = a.teleport_failed_event;
			if(obj_teleport_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(169, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_teleport_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_teleport_failed_event, b);
				Write(obj_teleport_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_teleport_failed_event, b);
			}
		}
		{
			global::protocol.pUpdateTickEvent obj_update_tick_event = a.update_tick_event;
			if(obj_update_tick_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(170, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_update_tick_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_update_tick_event, b);
				Write(obj_update_tick_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_update_tick_event, b);
			}
		}
		{
			global::protocol.pProductsUpdatedEvent obj_products_updated_event = a.products_updated_event;
			if(obj_products_updated_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(171, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_products_updated_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_products_updated_event, b);
				Write(obj_products_updated_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_products_updated_event, b);
			}
		}
		{
			global::protocol.pCleanupRentedChunksSucceededEvent obj_cleanup_rented_chunks_succeeded_event = a.cleanup_rented_chunks_succeeded_event;
			if(obj_cleanup_rented_chunks_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(172, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_cleanup_rented_chunks_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_cleanup_rented_chunks_succeeded_event, b);
				Write(obj_cleanup_rented_chunks_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_cleanup_rented_chunks_succeeded_event, b);
			}
		}
		{
			// Field 173's tag is 1386 = 10 × 128 + 106, giving 0xEA 0x0A. It is the last field of
			// the unbroken run that began at 129.
			global::protocol.pCleanupRentedChunksFailedEvent obj_cleanup_rented_chunks_failed_event = a.cleanup_rented_chunks_failed_event;
			if(obj_cleanup_rented_chunks_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(173, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_cleanup_rented_chunks_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_cleanup_rented_chunks_failed_event, b);
				Write(obj_cleanup_rented_chunks_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_cleanup_rented_chunks_failed_event, b);
			}
		}
		{
			// The field number skips 174 here just as the switch does, so the payload number stays
			// equal to its type value. Field 175's tag is 1402 = 10 × 128 + 122, giving 0xFA 0x0A.
			global::protocol.pUnsubscribeChunksFailedEvent obj_unsubscribe_chunks_failed_event = a.unsubscribe_chunks_failed_event;
			if(obj_unsubscribe_chunks_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(175, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_unsubscribe_chunks_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_unsubscribe_chunks_failed_event, b);
				Write(obj_unsubscribe_chunks_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_unsubscribe_chunks_failed_event, b);
			}
		}
		{
			// Fields 176 through 185 are never written, which matches the gap in the switch. Field
			// 186's tag is 1490 = 11 × 128 + 82, giving 0xD2 0x0B.
			global::protocol.pMapRejoinedEvent obj_map_rejoined_event = a.map_rejoined_event;
			if(obj_map_rejoined_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(186, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_map_rejoined_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_map_rejoined_event, b);
				Write(obj_map_rejoined_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_map_rejoined_event, b);
			}
		}
		{
			global::protocol.pBlockEntityOpenedEvent obj_block_entity_opened_event = a.block_entity_opened_event;
			if(obj_block_entity_opened_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(187, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_block_entity_opened_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_block_entity_opened_event, b);
				Write(obj_block_entity_opened_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_block_entity_opened_event, b);
			}
		}
		{
			global::protocol.pInventoryUpdatedEvent obj_inventory_updated_event = a.inventory_updated_event;
			if(obj_inventory_updated_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(188, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_inventory_updated_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_inventory_updated_event, b);
				Write(obj_inventory_updated_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_inventory_updated_event, b);
			}
		}
		{
			global::protocol.pOpenBlockEntityFailedEvent obj_open_block_entity_failed_event = a.open_block_entity_failed_event;
			if(obj_open_block_entity_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(189, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_open_block_entity_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_open_block_entity_failed_event, b);
				Write(obj_open_block_entity_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_open_block_entity_failed_event, b);
			}
		}
		{
			global::protocol.pBlockEntityClosedEvent obj_block_entity_closed_event = a.block_entity_closed_event;
			if(obj_block_entity_closed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(190, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_block_entity_closed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_block_entity_closed_event, b);
				Write(obj_block_entity_closed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_block_entity_closed_event, b);
			}
		}
		{
			// Field 191 is skipped here as well, so the output never contains it. Field 192's tag
			// is 1538 = 12 × 128 + 2, giving 0x82 0x0C.
			global::protocol.pMapEntityRemovedEvent obj_map_entity_removed_event = a.map_entity_removed_event;
			if(obj_map_entity_removed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(192, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_map_entity_removed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_map_entity_removed_event, b);
				Write(obj_map_entity_removed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_map_entity_removed_event, b);
			}
		}
		{
			// Field 193's tag is 1546 = 12 × 128 + 10, giving 0x8A 0x0C. From this field to 210
			// the numbers run without gaps, just like the matching switch cases.
			global::protocol.pMapEntityUpdatedEvent obj_map_entity_updated_event = a.map_entity_updated_event;
			if(obj_map_entity_updated_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(193, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_map_entity_updated_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_map_entity_updated_event, b);
				Write(obj_map_entity_updated_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_map_entity_updated_event, b);
			}
		}
		{
			global::protocol.pPlayerInfoUpdatedEvent obj_player_info_updated_event = a.player_info_updated_event;
			if(obj_player_info_updated_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(194, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_player_info_updated_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_player_info_updated_event, b);
				Write(obj_player_info_updated_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_player_info_updated_event, b);
			}
		}
		{
			global::protocol.pEntityDamagedEvent obj_entity_damaged_event = a.entity_damaged_event;
			if(obj_entity_damaged_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(195, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_entity_damaged_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_entity_damaged_event, b);
				Write(obj_entity_damaged_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_entity_damaged_event, b);
			}
		}
		{
			global::protocol.pNeighbourStatusChangedEvent obj_neighbour_status_changed_event = a.neighbour_status_changed_event;
			if(obj_neighbour_status_changed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(196, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_neighbour_status_changed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_neighbour_status_changed_event, b);
				Write(obj_neighbour_status_changed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_neighbour_status_changed_event, b);
			}
		}
		{
			global::protocol.pBlockEntityUpdatedEvent obj_block_entity_updated_event = a.block_entity_updated_event;
			if(obj_block_entity_updated_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(197, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_block_entity_updated_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_block_entity_updated_event, b);
				Write(obj_block_entity_updated_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_block_entity_updated_event, b);
			}
		}
		{
			global::protocol.pPickItemFailedEvent obj_pick_item_failed_event = a.pick_item_failed_event;
			if(obj_pick_item_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(198, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_pick_item_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_pick_item_failed_event, b);
				Write(obj_pick_item_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_pick_item_failed_event, b);
			}
		}
		{
			global::protocol.pPortalStatusEvent obj_portal_status_event = a.portal_status_event;
			if(obj_portal_status_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(199, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_portal_status_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_portal_status_event, b);
				Write(obj_portal_status_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_portal_status_event, b);
			}
		}
		{
			global::protocol.pPlayerTestEvent obj_player_test_event = a.player_test_event;
			if(obj_player_test_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(200, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_player_test_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_player_test_event, b);
				Write(obj_player_test_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_player_test_event, b);
			}
		}
		{
			// Field 201's tag is 1610 = 12 × 128 + 74, giving 0xCA 0x0C.
			global::protocol.pCraftingSucceededEvent obj_crafting_succeeded_event = a.crafting_succeeded_event;
			if(obj_crafting_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(201, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_crafting_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_crafting_succeeded_event, b);
				Write(obj_crafting_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_crafting_succeeded_event, b);
			}
		}
		{
			global::protocol.pPlayerUpdatedEvent obj_player_updated_event = a.player_updated_event;
			if(obj_player_updated_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(202, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_player_updated_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_player_updated_event, b);
				Write(obj_player_updated_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_player_updated_event, b);
			}
		}
		{
			global::protocol.pExchangeSucceededEvent obj_exchange_succeeded_event = a.exchange_succeeded_event;
			if(obj_exchange_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(203, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_exchange_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_exchange_succeeded_event, b);
				Write(obj_exchange_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_exchange_succeeded_event, b);
			}
		}
		{
			global::protocol.pExchangeFailedEvent obj_exchange_failed_event = a.exchange_failed_event;
			if(obj_exchange_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(204, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_exchange_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_exchange_failed_event, b);
				Write(obj_exchange_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_exchange_failed_event, b);
			}
		}
		{
			global::protocol.pCraftingFailedEvent obj_crafting_failed_event = a.crafting_failed_event;
			if(obj_crafting_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(205, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_crafting_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_crafting_failed_event, b);
				Write(obj_crafting_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_crafting_failed_event, b);
			}
		}
		{
			global::protocol.pSetChunkTitleSucceededEvent obj_set_chunk_title_succeeded_event = a.set_chunk_title_succeeded_event;
			if(obj_set_chunk_title_succeeded_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(206, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_set_chunk_title_succeeded_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_set_chunk_title_succeeded_event, b);
				Write(obj_set_chunk_title_succeeded_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_set_chunk_title_succeeded_event, b);
			}
		}
		{
			global::protocol.pSetChunkTitleFailedEvent obj_set_chunk_title_failed_event = a.set_chunk_title_failed_event;
			if(obj_set_chunk_title_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(207, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_set_chunk_title_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_set_chunk_title_failed_event, b);
				Write(obj_set_chunk_title_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_set_chunk_title_failed_event, b);
			}
		}
		{
			global::protocol.pBonusGrantedEvent obj_bonus_granted_event = a.bonus_granted_event;
			if(obj_bonus_granted_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(208, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_bonus_granted_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_bonus_granted_event, b);
				Write(obj_bonus_granted_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_bonus_granted_event, b);
			}
		}
		{
			global::protocol.pLeaveMapFailedEvent obj_leave_map_failed_event = a.leave_map_failed_event;
			if(obj_leave_map_failed_event != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(209, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_leave_map_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_leave_map_failed_event, b);
				Write(obj_leave_map_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_leave_map_failed_event, b);
			}
		}
		{
			// Field 210 is the largest field written. Its tag is 1682 = 13 × 128 + 18, giving 0x92
			// 0x0D. It still fits in two bytes, because two-byte tags cover every field number up
			// to 2047.
			global::protocol.pMoveInventoryItemFailedEvent obj_move_inventory_item_failed_event = a.move_inventory_item_failed_event;
			if(obj_move_inventory_item_failed_event != null) {
				// This header is the last one written for a known member. Only the extension data
				// that follows can add further bytes to the message.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(210, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken _token_move_inventory_item_failed_event = global::ProtoBuf.ProtoWriter.StartSubItem(obj_move_inventory_item_failed_event, b);
				Write(obj_move_inventory_item_failed_event, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(_token_move_inventory_item_failed_event, b);
			}
		}
		// AppendExtensionData writes back any unrecognised fields stored on a, which requires
		// pMessage to implement protobuf-net's IExtensible. Those bytes go after every known
		// field, so a message read and then rewritten keeps fields this model does not list. When
		// no extension data is stored, nothing is added.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
}
