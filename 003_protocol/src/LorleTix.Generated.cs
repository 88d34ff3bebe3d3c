/*
 * Converts three protocol message types to and from protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one static Write and one static Read per type on a TypeModel
 * subclass. Each Write rejects subclasses, emits field 1, then appends any extension data stored
 * on the object. Each Read loops over field headers until the reader reports none left, creates
 * the object lazily if the caller passed null, and keeps unknown fields as extension data so a
 * later Write sends them back out. The failed-nickname message checks its enum field against a
 * fixed set of accepted numbers when writing and when reading, and throws on any other number.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
public sealed partial class LorleTix : TypeModel
{
private static void Write(protocol.pChangeNicknameFailedEvent obj, ProtoBuf.ProtoWriter writer)
{
// The type must match exactly, because this writer only knows this type's fields; a derived
// instance throws through ThrowUnexpectedSubtype instead of being written without its extra data.
// Calling GetType on a null obj throws a NullReferenceException, so callers must pass a non-null
// instance.
if(((object)obj).GetType()!=typeof(protocol.pChangeNicknameFailedEvent))
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeNicknameFailedEvent), ((object)obj).GetType());
{protocol.ActionError tmp=obj.error_code;
// The header for field 1 is written as a varint before the value is checked, so it is emitted on
// every call, even when the value is 0. If the switch then rejects the value, the exception comes
// after the header is already in the writer.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);switch(tmp){
// Each case writes the same number it matched, so the switch only acts as a filter on allowed
// values. Accepted numbers are 1 to 5, 7 to 23, 25 to 49 and 51 to 85. For example, error_code 7
// produces the field 1 header followed by varint 7, while 6 has no case and falls through to the
// default branch.
case (protocol.ActionError)1:ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
case (protocol.ActionError)2:ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
case (protocol.ActionError)3:ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
case (protocol.ActionError)4:ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
case (protocol.ActionError)5:ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
case (protocol.ActionError)7:ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
case (protocol.ActionError)8:ProtoBuf.ProtoWriter.WriteInt32((int)8, writer); break;
case (protocol.ActionError)9:ProtoBuf.ProtoWriter.WriteInt32((int)9, writer); break;
case (protocol.ActionError)10:ProtoBuf.ProtoWriter.WriteInt32((int)10, writer); break;
case (protocol.ActionError)11:ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
case (protocol.ActionError)12:ProtoBuf.ProtoWriter.WriteInt32((int)12, writer); break;
case (protocol.ActionError)13:ProtoBuf.ProtoWriter.WriteInt32((int)13, writer); break;
case (protocol.ActionError)14:ProtoBuf.ProtoWriter.WriteInt32((int)14, writer); break;
case (protocol.ActionError)15:ProtoBuf.ProtoWriter.WriteInt32((int)15, writer); break;
case (protocol.ActionError)16:ProtoBuf.ProtoWriter.WriteInt32((int)16, writer); break;
case (protocol.ActionError)17:ProtoBuf.ProtoWriter.WriteInt32((int)17, writer); break;
case (protocol.ActionError)18:ProtoBuf.ProtoWriter.WriteInt32((int)18, writer); break;
case (protocol.ActionError)19:ProtoBuf.ProtoWriter.WriteInt32((int)19, writer); break;
case (protocol.ActionError)20:ProtoBuf.ProtoWriter.WriteInt32((int)20, writer); break;
case (protocol.ActionError)21:ProtoBuf.ProtoWriter.WriteInt32((int)21, writer); break;
case (protocol.ActionError)22:ProtoBuf.ProtoWriter.WriteInt32((int)22, writer); break;
case (protocol.ActionError)23:ProtoBuf.ProtoWriter.WriteInt32((int)23, writer); break;
case (protocol.ActionError)25:ProtoBuf.ProtoWriter.WriteInt32((int)25, writer); break;
case (protocol.ActionError)26:ProtoBuf.ProtoWriter.WriteInt32((int)26, writer); break;
case (protocol.ActionError)27:ProtoBuf.ProtoWriter.WriteInt32((int)27, writer); break;
case (protocol.ActionError)28:ProtoBuf.ProtoWriter.WriteInt32((int)28, writer); break;
case (protocol.ActionError)29:ProtoBuf.ProtoWriter.WriteInt32((int)29, writer); break;
case (protocol.ActionError)30:ProtoBuf.ProtoWriter.WriteInt32((int)30, writer); break;
case (protocol.ActionError)31:ProtoBuf.ProtoWriter.WriteInt32((int)31, writer); break;
case (protocol.ActionError)32:ProtoBuf.ProtoWriter.WriteInt32((int)32, writer); break;
case (protocol.ActionError)33:ProtoBuf.ProtoWriter.WriteInt32((int)33, writer); break;
case (protocol.ActionError)34:ProtoBuf.ProtoWriter.WriteInt32((int)34, writer); break;
case (protocol.ActionError)35:ProtoBuf.ProtoWriter.WriteInt32((int)35, writer); break;
case (protocol.ActionError)36:ProtoBuf.ProtoWriter.WriteInt32((int)36, writer); break;
case (protocol.ActionError)37:ProtoBuf.ProtoWriter.WriteInt32((int)37, writer); break;
case (protocol.ActionError)38:ProtoBuf.ProtoWriter.WriteInt32((int)38, writer); break;
case (protocol.ActionError)39:ProtoBuf.ProtoWriter.WriteInt32((int)39, writer); break;
case (protocol.ActionError)40:ProtoBuf.ProtoWriter.WriteInt32((int)40, writer); break;
case (protocol.ActionError)41:ProtoBuf.ProtoWriter.WriteInt32((int)41, writer); break;
case (protocol.ActionError)42:ProtoBuf.ProtoWriter.WriteInt32((int)42, writer); break;
case (protocol.ActionError)43:ProtoBuf.ProtoWriter.WriteInt32((int)43, writer); break;
case (protocol.ActionError)44:ProtoBuf.ProtoWriter.WriteInt32((int)44, writer); break;
case (protocol.ActionError)45:ProtoBuf.ProtoWriter.WriteInt32((int)45, writer); break;
case (protocol.ActionError)46:ProtoBuf.ProtoWriter.WriteInt32((int)46, writer); break;
case (protocol.ActionError)47:ProtoBuf.ProtoWriter.WriteInt32((int)47, writer); break;
case (protocol.ActionError)48:ProtoBuf.ProtoWriter.WriteInt32((int)48, writer); break;
case (protocol.ActionError)49:ProtoBuf.ProtoWriter.WriteInt32((int)49, writer); break;
case (protocol.ActionError)51:ProtoBuf.ProtoWriter.WriteInt32((int)51, writer); break;
case (protocol.ActionError)52:ProtoBuf.ProtoWriter.WriteInt32((int)52, writer); break;
case (protocol.ActionError)53:ProtoBuf.ProtoWriter.WriteInt32((int)53, writer); break;
case (protocol.ActionError)54:ProtoBuf.ProtoWriter.WriteInt32((int)54, writer); break;
case (protocol.ActionError)55:ProtoBuf.ProtoWriter.WriteInt32((int)55, writer); break;
case (protocol.ActionError)56:ProtoBuf.ProtoWriter.WriteInt32((int)56, writer); break;
case (protocol.ActionError)57:ProtoBuf.ProtoWriter.WriteInt32((int)57, writer); break;
case (protocol.ActionError)58:ProtoBuf.ProtoWriter.WriteInt32((int)58, writer); break;
case (protocol.ActionError)59:ProtoBuf.ProtoWriter.WriteInt32((int)59, writer); break;
case (protocol.ActionError)60:ProtoBuf.ProtoWriter.WriteInt32((int)60, writer); break;
case (protocol.ActionError)61:ProtoBuf.ProtoWriter.WriteInt32((int)61, writer); break;
case (protocol.ActionError)62:ProtoBuf.ProtoWriter.WriteInt32((int)62, writer); break;
case (protocol.ActionError)63:ProtoBuf.ProtoWriter.WriteInt32((int)63, writer); break;
case (protocol.ActionError)64:ProtoBuf.ProtoWriter.WriteInt32((int)64, writer); break;
case (protocol.ActionError)65:ProtoBuf.ProtoWriter.WriteInt32((int)65, writer); break;
case (protocol.ActionError)66:ProtoBuf.ProtoWriter.WriteInt32((int)66, writer); break;
case (protocol.ActionError)67:ProtoBuf.ProtoWriter.WriteInt32((int)67, writer); break;
case (protocol.ActionError)68:ProtoBuf.ProtoWriter.WriteInt32((int)68, writer); break;
case (protocol.ActionError)69:ProtoBuf.ProtoWriter.WriteInt32((int)69, writer); break;
case (protocol.ActionError)70:ProtoBuf.ProtoWriter.WriteInt32((int)70, writer); break;
case (protocol.ActionError)71:ProtoBuf.ProtoWriter.WriteInt32((int)71, writer); break;
case (protocol.ActionError)72:ProtoBuf.ProtoWriter.WriteInt32((int)72, writer); break;
case (protocol.ActionError)73:ProtoBuf.ProtoWriter.WriteInt32((int)73, writer); break;
case (protocol.ActionError)74:ProtoBuf.ProtoWriter.WriteInt32((int)74, writer); break;
case (protocol.ActionError)75:ProtoBuf.ProtoWriter.WriteInt32((int)75, writer); break;
case (protocol.ActionError)76:ProtoBuf.ProtoWriter.WriteInt32((int)76, writer); break;
case (protocol.ActionError)77:ProtoBuf.ProtoWriter.WriteInt32((int)77, writer); break;
case (protocol.ActionError)78:ProtoBuf.ProtoWriter.WriteInt32((int)78, writer); break;
case (protocol.ActionError)79:ProtoBuf.ProtoWriter.WriteInt32((int)79, writer); break;
case (protocol.ActionError)80:ProtoBuf.ProtoWriter.WriteInt32((int)80, writer); break;
case (protocol.ActionError)81:ProtoBuf.ProtoWriter.WriteInt32((int)81, writer); break;
case (protocol.ActionError)82:ProtoBuf.ProtoWriter.WriteInt32((int)82, writer); break;
case (protocol.ActionError)83:ProtoBuf.ProtoWriter.WriteInt32((int)83, writer); break;
case (protocol.ActionError)84:ProtoBuf.ProtoWriter.WriteInt32((int)84, writer); break;
case (protocol.ActionError)85:ProtoBuf.ProtoWriter.WriteInt32((int)85, writer); break;
// Any number outside the accepted set ends up here, including 0, which is
// default(protocol.ActionError). An instance whose error_code was never set to an accepted number
// therefore cannot be written.
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)tmp); break;
}
}
// Unknown fields that an earlier Read kept on this object are written after field 1, so data this
// model does not understand survives a read and write round trip.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// When obj is non-null, fields read from the stream are merged into that existing instance. When
/// obj is null, a new instance is created the first time a field header arrives, or at the end if
/// none arrive.
/// </summary>
private static protocol.pChangeNicknameFailedEvent Read(protocol.pChangeNicknameFailedEvent obj,ProtoBuf.ProtoReader reader)
{
// This is 0, a value the accepted-number switch never assigns. It reaches obj.error_code only
// through the assignment inside the case 1 branch.
protocol.ActionError value_error_code = (default(protocol.ActionError));
int tmpFieldNo;
// ReadFieldHeader returns 0 when the current message has no more fields, which ends the loop.
// Fields may arrive in any order and may repeat.
while ((tmpFieldNo = reader.ReadFieldHeader()) > 0)
{
switch (tmpFieldNo)
{
case 1:
// The instance must exist before the field is stored, and NoteObject registers the new instance
// with the reader. The raw int32 is cast to the enum and then checked against the same accepted
// numbers the writer uses.
if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeNicknameFailedEvent(), reader); {protocol.ActionError tmp=(protocol.ActionError)reader.ReadInt32();switch(tmp){
case (protocol.ActionError)1: value_error_code = (protocol.ActionError)1; break;
case (protocol.ActionError)2: value_error_code = (protocol.ActionError)2; break;
case (protocol.ActionError)3: value_error_code = (protocol.ActionError)3; break;
case (protocol.ActionError)4: value_error_code = (protocol.ActionError)4; break;
case (protocol.ActionError)5: value_error_code = (protocol.ActionError)5; break;
case (protocol.ActionError)7: value_error_code = (protocol.ActionError)7; break;
case (protocol.ActionError)8: value_error_code = (protocol.ActionError)8; break;
case (protocol.ActionError)9: value_error_code = (protocol.ActionError)9; break;
case (protocol.ActionError)10: value_error_code = (protocol.ActionError)10; break;
case (protocol.ActionError)11: value_error_code = (protocol.ActionError)11; break;
case (protocol.ActionError)12: value_error_code = (protocol.ActionError)12; break;
case (protocol.ActionError)13: value_error_code = (protocol.ActionError)13; break;
case (protocol.ActionError)14: value_error_code = (protocol.ActionError)14; break;
case (protocol.ActionError)15: value_error_code = (protocol.ActionError)15; break;
case (protocol.ActionError)16: value_error_code = (protocol.ActionError)16; break;
case (protocol.ActionError)17: value_error_code = (protocol.ActionError)17; break;
case (protocol.ActionError)18: value_error_code = (protocol.ActionError)18; break;
case (protocol.ActionError)19: value_error_code = (protocol.ActionError)19; break;
case (protocol.ActionError)20: value_error_code = (protocol.ActionError)20; break;
case (protocol.ActionError)21: value_error_code = (protocol.ActionError)21; break;
case (protocol.ActionError)22: value_error_code = (protocol.ActionError)22; break;
case (protocol.ActionError)23: value_error_code = (protocol.ActionError)23; break;
case (protocol.ActionError)25: value_error_code = (protocol.ActionError)25; break;
case (protocol.ActionError)26: value_error_code = (protocol.ActionError)26; break;
case (protocol.ActionError)27: value_error_code = (protocol.ActionError)27; break;
case (protocol.ActionError)28: value_error_code = (protocol.ActionError)28; break;
case (protocol.ActionError)29: value_error_code = (protocol.ActionError)29; break;
case (protocol.ActionError)30: value_error_code = (protocol.ActionError)30; break;
case (protocol.ActionError)31: value_error_code = (protocol.ActionError)31; break;
case (protocol.ActionError)32: value_error_code = (protocol.ActionError)32; break;
case (protocol.ActionError)33: value_error_code = (protocol.ActionError)33; break;
case (protocol.ActionError)34: value_error_code = (protocol.ActionError)34; break;
case (protocol.ActionError)35: value_error_code = (protocol.ActionError)35; break;
case (protocol.ActionError)36: value_error_code = (protocol.ActionError)36; break;
case (protocol.ActionError)37: value_error_code = (protocol.ActionError)37; break;
case (protocol.ActionError)38: value_error_code = (protocol.ActionError)38; break;
case (protocol.ActionError)39: value_error_code = (protocol.ActionError)39; break;
case (protocol.ActionError)40: value_error_code = (protocol.ActionError)40; break;
case (protocol.ActionError)41: value_error_code = (protocol.ActionError)41; break;
case (protocol.ActionError)42: value_error_code = (protocol.ActionError)42; break;
case (protocol.ActionError)43: value_error_code = (protocol.ActionError)43; break;
case (protocol.ActionError)44: value_error_code = (protocol.ActionError)44; break;
case (protocol.ActionError)45: value_error_code = (protocol.ActionError)45; break;
case (protocol.ActionError)46: value_error_code = (protocol.ActionError)46; break;
case (protocol.ActionError)47: value_error_code = (protocol.ActionError)47; break;
case (protocol.ActionError)48: value_error_code = (protocol.ActionError)48; break;
case (protocol.ActionError)49: value_error_code = (protocol.ActionError)49; break;
case (protocol.ActionError)51: value_error_code = (protocol.ActionError)51; break;
case (protocol.ActionError)52: value_error_code = (protocol.ActionError)52; break;
case (protocol.ActionError)53: value_error_code = (protocol.ActionError)53; break;
case (protocol.ActionError)54: value_error_code = (protocol.ActionError)54; break;
case (protocol.ActionError)55: value_error_code = (protocol.ActionError)55; break;
case (protocol.ActionError)56: value_error_code = (protocol.ActionError)56; break;
case (protocol.ActionError)57: value_error_code = (protocol.ActionError)57; break;
case (protocol.ActionError)58: value_error_code = (protocol.ActionError)58; break;
case (protocol.ActionError)59: value_error_code = (protocol.ActionError)59; break;
case (protocol.ActionError)60: value_error_code = (protocol.ActionError)60; break;
case (protocol.ActionError)61: value_error_code = (protocol.ActionError)61; break;
case (protocol.ActionError)62: value_error_code = (protocol.ActionError)62; break;
case (protocol.ActionError)63: value_error_code = (protocol.ActionError)63; break;
case (protocol.ActionError)64: value_error_code = (protocol.ActionError)64; break;
case (protocol.ActionError)65: value_error_code = (protocol.ActionError)65; break;
case (protocol.ActionError)66: value_error_code = (protocol.ActionError)66; break;
case (protocol.ActionError)67: value_error_code = (protocol.ActionError)67; break;
case (protocol.ActionError)68: value_error_code = (protocol.ActionError)68; break;
case (protocol.ActionError)69: value_error_code = (protocol.ActionError)69; break;
case (protocol.ActionError)70: value_error_code = (protocol.ActionError)70; break;
case (protocol.ActionError)71: value_error_code = (protocol.ActionError)71; break;
case (protocol.ActionError)72: value_error_code = (protocol.ActionError)72; break;
case (protocol.ActionError)73: value_error_code = (protocol.ActionError)73; break;
case (protocol.ActionError)74: value_error_code = (protocol.ActionError)74; break;
case (protocol.ActionError)75: value_error_code = (protocol.ActionError)75; break;
case (protocol.ActionError)76: value_error_code = (protocol.ActionError)76; break;
case (protocol.ActionError)77: value_error_code = (protocol.ActionError)77; break;
case (protocol.ActionError)78: value_error_code = (protocol.ActionError)78; break;
case (protocol.ActionError)79: value_error_code = (protocol.ActionError)79; break;
case (protocol.ActionError)80: value_error_code = (protocol.ActionError)80; break;
case (protocol.ActionError)81: value_error_code = (protocol.ActionError)81; break;
case (protocol.ActionError)82: value_error_code = (protocol.ActionError)82; break;
case (protocol.ActionError)83: value_error_code = (protocol.ActionError)83; break;
case (protocol.ActionError)84: value_error_code = (protocol.ActionError)84; break;
case (protocol.ActionError)85: value_error_code = (protocol.ActionError)85; break;
// A number outside the accepted set, such as 24 or 50, throws here with the enum type and the raw
// value, so the message is not returned.
default: reader.ThrowEnumException(typeof(protocol.ActionError), (int)tmp); break;
}}
// This assignment runs once for each field 1 seen, so if the field is repeated, the last accepted
// value wins. If field 1 never appears, error_code keeps whatever the constructor or the
// caller-supplied instance already held.
obj.error_code = value_error_code;
break;
default:
// Extension data is stored on the instance, so the object has to exist before an unrecognised
// field number can be captured.
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeNicknameFailedEvent(), reader);
// Field numbers other than 1 are kept in the object's extension storage, and the matching Write
// appends them again.
reader.AppendExtensionData((ProtoBuf.IExtensible)obj);break;
}
}
// A message with no fields still returns a fresh instance rather than null.
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeNicknameFailedEvent(), reader);
return obj;
}
/// <summary>
/// The nickname is the only known field. It is written only when it is non-null, so a null nickname
/// leaves field 1 out of the output entirely.
/// </summary>
private static void Write(protocol.pChangeNicknameSucceededEvent obj, ProtoBuf.ProtoWriter writer)
{
// The same exact-type rule as the other writers applies here: a derived type throws, and a null
// obj fails on GetType.
if(((object)obj).GetType()!=typeof(protocol.pChangeNicknameSucceededEvent))
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeNicknameSucceededEvent), ((object)obj).GetType());
{
// The value is read once into a local, so the null check and the write use the same reference.
string tmp=obj.nickname;
if(tmp!=null)
{
// WireType.String is protobuf's length-delimited wire type, so the string goes out as its length
// followed by its UTF-8 bytes.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
ProtoBuf.ProtoWriter.WriteString(tmp, writer);
}
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// If field 1 is absent, nickname is never assigned and keeps the value set by the constructor or
/// by the caller-supplied instance.
/// </summary>
private static protocol.pChangeNicknameSucceededEvent Read(protocol.pChangeNicknameSucceededEvent obj,ProtoBuf.ProtoReader reader)
{
int tmpFieldNo;
while ((tmpFieldNo = reader.ReadFieldHeader()) > 0)
{
switch (tmpFieldNo)
{
case 1:
// The string is assigned directly to the instance, without a staging local outside the loop, so a
// repeated field 1 simply overwrites the earlier nickname.
if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeNicknameSucceededEvent(), reader); {string tmp =reader.ReadString();
// A null from the reader leaves the existing nickname unchanged instead of clearing it.
if(tmp!=null)
obj.nickname = tmp;
}
break;
default:
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeNicknameSucceededEvent(), reader);
// Unknown field numbers are stored on the instance, the same way as in the other readers, so the
// matching Write can send them back out.
reader.AppendExtensionData((ProtoBuf.IExtensible)obj);break;
}
}
// An empty message body still produces a new instance with an unset nickname.
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeNicknameSucceededEvent(), reader);
return obj;
}
/// <summary>
/// The skin value has no presence check, so field 1 is written on every call, even when skin is 0.
/// </summary>
private static void Write(protocol.pChangeSkinAction obj, ProtoBuf.ProtoWriter writer)
{
// The same exact-type guard as the other writers applies: a subclass throws, and a null obj fails
// on GetType.
if(((object)obj).GetType()!=typeof(protocol.pChangeSkinAction))
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pChangeSkinAction), ((object)obj).GetType());
{
int tmp=obj.skin;
// Int32 values use plain varint encoding rather than zigzag, so a negative skin such as -1 takes
// ten bytes on the wire, while small positive values take one or two.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
/// <summary>
/// The reader accepts any int32 for skin with no range check, unlike the enum field in the
/// failed-nickname message.
/// </summary>
private static protocol.pChangeSkinAction Read(protocol.pChangeSkinAction obj,ProtoBuf.ProtoReader reader)
{
// The local starts at 0 but reaches obj.skin only when field 1 is present, so a missing field
// leaves the instance's existing skin untouched.
int value_skin = default(int);
int tmpFieldNo;
while ((tmpFieldNo = reader.ReadFieldHeader()) > 0)
{
switch (tmpFieldNo)
{
case 1:
// The instance is created and registered before the value is stored, because the assignment below
// needs a non-null target.
if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeSkinAction(), reader); {value_skin = reader.ReadInt32();
}
// This runs for each occurrence of field 1, so the last value in the stream is the one kept.
obj.skin = value_skin;
break;
default:
// An unknown field also forces the instance into existence, so its data has somewhere to be
// stored.
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeSkinAction(), reader);
// Fields other than 1 are kept as extension data and written again by the matching Write.
reader.AppendExtensionData((ProtoBuf.IExtensible)obj);break;
}
}
// A message with no fields still returns an instance, leaving skin at the value the constructor
// gives it.
if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new protocol.pChangeSkinAction(), reader);
return obj;
}
}
