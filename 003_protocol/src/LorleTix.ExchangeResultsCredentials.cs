/*
 * Serializes several protocol message types to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, with a static Write and a static Read overload for
 * each type on the partial LorleTix type model. Each Write rejects subclasses, emits the known
 * fields in field-number order and then appends any unknown fields the object kept. Each Read
 * loops over field headers until the reader reports zero, fills the matching member, and stores
 * unknown fields as extension data so a later Write carries them on. Nested messages are bracketed
 * by StartSubItem and EndSubItem around a call to the overload for the nested type, so each token
 * must reach its matching End. Read methods accept a null target, create the object lazily, and
 * return a non-null object in every path shown.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoBuf.Serializers;
using protocol;
public sealed partial class LorleTix: TypeModel {
/// <summary>
/// Merges a pExchangeFailedEvent from the reader into obj, or into a new instance when obj is null.
/// Fields absent from the input keep whatever obj already holds, and a field that appears twice
/// ends with the later value.
/// </summary>
private static protocol.pExchangeFailedEvent Read(protocol.pExchangeFailedEvent obj, ProtoBuf.ProtoReader source) {
// Holds the decoded error code. It is declared outside the loop, but every pass through field 1
// assigns it, or throws, before it is copied to obj.
protocol.ActionError val1 = default(protocol.ActionError);
// ReadFieldHeader yields 0 at the end of the current message or sub-item, and that value stops the
// loop.
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
// The object is created on the first field seen. NoteObject registers the new instance with the
// reader before any member is filled.
if (obj == null) {
protocol.pExchangeFailedEvent typed_obj = new protocol.pExchangeFailedEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// Only the numbers listed below are accepted. For example, 12 becomes ActionError 12, while 0, 6,
// 24, 50 or anything above 85 reaches the default case and the read ends in an exception.
int num15 = source.ReadInt32();
switch (num15) { case 1: {
val1 = (protocol.ActionError)1;
break; 
} case 2: {
val1 = (protocol.ActionError)2;
break; 
} case 3: {
val1 = (protocol.ActionError)3;
break; 
} case 4: {
val1 = (protocol.ActionError)4;
break; 
} case 5: {
val1 = (protocol.ActionError)5;
break; 
} case 7: {
val1 = (protocol.ActionError)7;
break; 
} case 8: {
val1 = (protocol.ActionError)8;
break; 
} case 9: {
val1 = (protocol.ActionError)9;
break; 
} case 10: {
val1 = (protocol.ActionError)10;
break; 
} case 11: {
val1 = (protocol.ActionError)11;
break; 
} case 12: {
val1 = (protocol.ActionError)12;
break; 
} case 13: {
val1 = (protocol.ActionError)13;
break; 
} case 14: {
val1 = (protocol.ActionError)14;
break; 
} case 15: {
val1 = (protocol.ActionError)15;
break; 
} case 16: {
val1 = (protocol.ActionError)16;
break; 
} case 17: {
val1 = (protocol.ActionError)17;
break; 
} case 18: {
val1 = (protocol.ActionError)18;
break; 
} case 19: {
val1 = (protocol.ActionError)19;
break; 
} case 20: {
val1 = (protocol.ActionError)20;
break; 
} case 21: {
val1 = (protocol.ActionError)21;
break; 
} case 22: {
val1 = (protocol.ActionError)22;
break; 
} case 23: {
val1 = (protocol.ActionError)23;
break; 
} case 25: {
val1 = (protocol.ActionError)25;
break; 
} case 26: {
val1 = (protocol.ActionError)26;
break; 
} case 27: {
val1 = (protocol.ActionError)27;
break; 
} case 28: {
val1 = (protocol.ActionError)28;
break; 
} case 29: {
val1 = (protocol.ActionError)29;
break; 
} case 30: {
val1 = (protocol.ActionError)30;
break; 
} case 31: {
val1 = (protocol.ActionError)31;
break; 
} case 32: {
val1 = (protocol.ActionError)32;
break; 
} case 33: {
val1 = (protocol.ActionError)33;
break; 
} case 34: {
val1 = (protocol.ActionError)34;
break; 
} case 35: {
val1 = (protocol.ActionError)35;
break; 
} case 36: {
val1 = (protocol.ActionError)36;
break; 
} case 37: {
val1 = (protocol.ActionError)37;
break; 
} case 38: {
val1 = (protocol.ActionError)38;
break; 
} case 39: {
val1 = (protocol.ActionError)39;
break; 
} case 40: {
val1 = (protocol.ActionError)40;
break; 
} case 41: {
val1 = (protocol.ActionError)41;
break; 
} case 42: {
val1 = (protocol.ActionError)42;
break; 
} case 43: {
val1 = (protocol.ActionError)43;
break; 
} case 44: {
val1 = (protocol.ActionError)44;
break; 
} case 45: {
val1 = (protocol.ActionError)45;
break; 
} case 46: {
val1 = (protocol.ActionError)46;
break; 
} case 47: {
val1 = (protocol.ActionError)47;
break; 
} case 48: {
val1 = (protocol.ActionError)48;
break; 
} case 49: {
val1 = (protocol.ActionError)49;
break; 
} case 51: {
val1 = (protocol.ActionError)51;
break; 
} case 52: {
val1 = (protocol.ActionError)52;
break; 
} case 53: {
val1 = (protocol.ActionError)53;
break; 
} case 54: {
val1 = (protocol.ActionError)54;
break; 
} case 55: {
val1 = (protocol.ActionError)55;
break; 
} case 56: {
val1 = (protocol.ActionError)56;
break; 
} case 57: {
val1 = (protocol.ActionError)57;
break; 
} case 58: {
val1 = (protocol.ActionError)58;
break; 
} case 59: {
val1 = (protocol.ActionError)59;
break; 
} case 60: {
val1 = (protocol.ActionError)60;
break; 
} case 61: {
val1 = (protocol.ActionError)61;
break; 
} case 62: {
val1 = (protocol.ActionError)62;
break; 
} case 63: {
val1 = (protocol.ActionError)63;
break; 
} case 64: {
val1 = (protocol.ActionError)64;
break; 
} case 65: {
val1 = (protocol.ActionError)65;
break; 
} case 66: {
val1 = (protocol.ActionError)66;
break; 
} case 67: {
val1 = (protocol.ActionError)67;
break; 
} case 68: {
val1 = (protocol.ActionError)68;
break; 
} case 69: {
val1 = (protocol.ActionError)69;
break; 
} case 70: {
val1 = (protocol.ActionError)70;
break; 
} case 71: {
val1 = (protocol.ActionError)71;
break; 
} case 72: {
val1 = (protocol.ActionError)72;
break; 
} case 73: {
val1 = (protocol.ActionError)73;
break; 
} case 74: {
val1 = (protocol.ActionError)74;
break; 
} case 75: {
val1 = (protocol.ActionError)75;
break; 
} case 76: {
val1 = (protocol.ActionError)76;
break; 
} case 77: {
val1 = (protocol.ActionError)77;
break; 
} case 78: {
val1 = (protocol.ActionError)78;
break; 
} case 79: {
val1 = (protocol.ActionError)79;
break; 
} case 80: {
val1 = (protocol.ActionError)80;
break; 
} case 81: {
val1 = (protocol.ActionError)81;
break; 
} case 82: {
val1 = (protocol.ActionError)82;
break; 
} case 83: {
val1 = (protocol.ActionError)83;
break; 
} case 84: {
val1 = (protocol.ActionError)84;
break; 
} case 85: {
val1 = (protocol.ActionError)85;
break; 
} default: {
// An unlisted number makes the reader throw rather than store an enum value the switch does not
// name.
source.ThrowEnumException(typeof(protocol.ActionError), num15);
break; 
} }
obj.error_code = val1;
break; 
} case 2: {
if (obj == null) {
protocol.pExchangeFailedEvent typed_obj = new protocol.pExchangeFailedEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// exchange_id is a plain varint int32. Any value, including 0 or a negative number, is stored
// exactly as read.
int num16 = source.ReadInt32();
obj.exchange_id = num16;
break; 
} case 3: {
if (obj == null) {
protocol.pExchangeFailedEvent typed_obj = new protocol.pExchangeFailedEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
int num17 = source.ReadInt32();
obj.available_inventory_space = num17;
break; 
} default: {
// An unknown field number is kept as extension data on obj rather than dropped, so writing the
// same object again emits it unchanged.
if (obj == null) {
protocol.pExchangeFailedEvent typed_obj = new protocol.pExchangeFailedEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
// An empty message never enters the loop, so the object is created here instead. The caller
// therefore gets a non-null result even for zero bytes of input.
if (obj == null) {
protocol.pExchangeFailedEvent typed_obj = new protocol.pExchangeFailedEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes a pExchangeSucceededEvent as field 1, followed by any stored extension data.
/// </summary>
private static void Write(protocol.pExchangeSucceededEvent obj, ProtoBuf.ProtoWriter dest) {
// This is an exact type check: a subclass instance throws instead of being written as the base
// type, because no subtype fields are handled here.
if (obj.GetType() != typeof(protocol.pExchangeSucceededEvent)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangeSucceededEvent), obj.GetType());
}
int local1 = obj.exchange_id;
// exchange_id is written unconditionally, so a value of 0 still costs one header byte and one
// value byte.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(local1, dest);
// Appends the unknown fields captured by the default case of the matching Read, which keeps them
// intact across a round trip.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}

/// <summary>
/// Uses the same lazy-create-and-merge loop as the other Read overloads, with field 1 as the only
/// known field.
/// </summary>
private static protocol.pExchangeSucceededEvent Read(protocol.pExchangeSucceededEvent obj, ProtoBuf.ProtoReader source) {
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
if (obj == null) {
protocol.pExchangeSucceededEvent typed_obj = new protocol.pExchangeSucceededEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
int num13 = source.ReadInt32();
obj.exchange_id = num13;
break; 
} default: {
if (obj == null) {
protocol.pExchangeSucceededEvent typed_obj = new protocol.pExchangeSucceededEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
if (obj == null) {
protocol.pExchangeSucceededEvent typed_obj = new protocol.pExchangeSucceededEvent();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes id every time, auth_key whenever it is not null, and device_id and facebook_id only when
/// they are non-empty.
/// </summary>
private static void Write(protocol.pFacebookLoginCredentials obj, ProtoBuf.ProtoWriter dest) {
if (obj.GetType() != typeof(protocol.pFacebookLoginCredentials)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFacebookLoginCredentials), obj.GetType());
}
long local1 = obj.id;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
// id is written as a varint. A negative id is sign-extended and therefore takes ten bytes.
ProtoBuf.ProtoWriter.WriteInt64(local1, dest);
string local2 = obj.auth_key;
// Only null is skipped here. An empty auth_key is sent as field 2 with length 0 and reads back as
// an empty string, unlike device_id below.
if (local2  !=  null) {
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local2, dest);
}
string local3 = obj.device_id;
// Both null and empty are skipped here. On read, an empty device_id therefore looks the same as an
// absent one, and the target keeps its prior value.
if (!((  local3  ==  null ) || (  local3  ==  "" ))) {
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local3, dest);
}
string local4 = obj.facebook_id;
if (!((  local4  ==  null ) || (  local4  ==  "" ))) {
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local4, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}

/// <summary>
/// Reads pFacebookLoginCredentials fields 1 to 4 into obj. Each string is assigned only when
/// ReadString returns non-null; otherwise the existing value stays.
/// </summary>
private static protocol.pFacebookLoginCredentials Read(protocol.pFacebookLoginCredentials obj, ProtoBuf.ProtoReader source) {
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
if (obj == null) {
protocol.pFacebookLoginCredentials typed_obj = new protocol.pFacebookLoginCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// Reads the varint back as a 64-bit value to match the WriteInt64 used on the write side.
long num18 = source.ReadInt64();
obj.id = num18;
break; 
} case 2: {
if (obj == null) {
protocol.pFacebookLoginCredentials typed_obj = new protocol.pFacebookLoginCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val2 = source.ReadString();
if (val2 != null) {
obj.auth_key = val2; }
break; 
} case 3: {
if (obj == null) {
protocol.pFacebookLoginCredentials typed_obj = new protocol.pFacebookLoginCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val3 = source.ReadString();
if (val3 != null) {
obj.device_id = val3; }
break; 
} case 4: {
if (obj == null) {
protocol.pFacebookLoginCredentials typed_obj = new protocol.pFacebookLoginCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val4 = source.ReadString();
if (val4 != null) {
obj.facebook_id = val4; }
break; 
} default: {
if (obj == null) {
protocol.pFacebookLoginCredentials typed_obj = new protocol.pFacebookLoginCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// Unknown fields are kept here, so they survive a round trip through the matching Write.
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
if (obj == null) {
protocol.pFacebookLoginCredentials typed_obj = new protocol.pFacebookLoginCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes pFacebookRegisterCredentials. device_id, facebook_id and access_token are sent whenever
/// they are not null, even when empty, while nickname is dropped when it is null or empty.
/// </summary>
private static void Write(protocol.pFacebookRegisterCredentials obj, ProtoBuf.ProtoWriter dest) {
if (obj.GetType() != typeof(protocol.pFacebookRegisterCredentials)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFacebookRegisterCredentials), obj.GetType());
}
string local1 = obj.device_id;
if (local1  !=  null) {
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local1, dest);
}
string local2 = obj.nickname;
// Because nickname is skipped when empty, the reader sees an empty nickname as absent and leaves
// the target's nickname unchanged.
if (!((  local2  ==  null ) || (  local2  ==  "" ))) {
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local2, dest);
}
string local3 = obj.facebook_id;
if (local3  !=  null) {
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local3, dest);
}
string local4 = obj.access_token;
if (local4  !=  null) {
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local4, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}

/// <summary>
/// Reads pFacebookRegisterCredentials fields 1 to 4 as strings into the matching members. The merge
/// and null rules are the same as in the login credentials reader.
/// </summary>
private static protocol.pFacebookRegisterCredentials Read(protocol.pFacebookRegisterCredentials obj, ProtoBuf.ProtoReader source) {
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
if (obj == null) {
protocol.pFacebookRegisterCredentials typed_obj = new protocol.pFacebookRegisterCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val19 = source.ReadString();
if (val19 != null) {
obj.device_id = val19; }
break; 
} case 2: {
if (obj == null) {
protocol.pFacebookRegisterCredentials typed_obj = new protocol.pFacebookRegisterCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val20 = source.ReadString();
if (val20 != null) {
obj.nickname = val20; }
break; 
} case 3: {
if (obj == null) {
protocol.pFacebookRegisterCredentials typed_obj = new protocol.pFacebookRegisterCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val21 = source.ReadString();
if (val21 != null) {
obj.facebook_id = val21; }
break; 
} case 4: {
if (obj == null) {
protocol.pFacebookRegisterCredentials typed_obj = new protocol.pFacebookRegisterCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val22 = source.ReadString();
if (val22 != null) {
obj.access_token = val22; }
break; 
} default: {
if (obj == null) {
protocol.pFacebookRegisterCredentials typed_obj = new protocol.pFacebookRegisterCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
if (obj == null) {
protocol.pFacebookRegisterCredentials typed_obj = new protocol.pFacebookRegisterCredentials();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes fall_height as a 32-bit float, and writes landing_position as a nested length-delimited
/// message when it is set.
/// </summary>
private static void Write(protocol.pFallDownAction obj, ProtoBuf.ProtoWriter dest) {
if (obj.GetType() != typeof(protocol.pFallDownAction)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFallDownAction), obj.GetType());
}
float local1 = obj.fall_height;
// With Fixed32, the float always takes exactly four bytes after its header, and the field is
// written even when it is 0.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
ProtoBuf.ProtoWriter.WriteSingle(local1, dest);
// A null landing_position is left out entirely, and a reader merging into an existing object then
// keeps its current position.
if (obj.landing_position  !=  null ) {
protocol.pMapPosition local2 = obj.landing_position;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
// StartSubItem and EndSubItem must share this token so the writer can record the nested message
// length. The pMapPosition overload of Write runs between them.
ProtoBuf.SubItemToken listItemToken2 = ProtoBuf.ProtoWriter.StartSubItem(local2, dest);
Write(local2, dest);
ProtoBuf.ProtoWriter.EndSubItem(listItemToken2, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}

/// <summary>
/// Reads pFallDownAction, merging a nested landing_position into the target.
/// </summary>
private static protocol.pFallDownAction Read(protocol.pFallDownAction obj, ProtoBuf.ProtoReader source) {
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
if (obj == null) {
protocol.pFallDownAction typed_obj = new protocol.pFallDownAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// ReadSingle matches the Fixed32 header that Write uses for this field.
float num23 = source.ReadSingle();
obj.fall_height = num23;
break; 
} case 2: {
if (obj == null) {
protocol.pFallDownAction typed_obj = new protocol.pFallDownAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// The current landing_position is passed into the nested Read, so a partial nested message merges
// into it instead of replacing it with a fresh object.
protocol.pMapPosition val24 = obj.landing_position;
// StartSubItem limits the reader to the nested message's length, so the nested field loop stops at
// that boundary. EndSubItem then returns the reader to the outer message.
ProtoBuf.SubItemToken listItemToken3 = ProtoBuf.ProtoReader.StartSubItem(source);
val24 = Read(val24, source);
ProtoBuf.ProtoReader.EndSubItem(listItemToken3, source);
// The existing position is replaced only when the nested read produced an object.
if (val24 != null) {
obj.landing_position = val24; }
break; 
} default: {
if (obj == null) {
protocol.pFallDownAction typed_obj = new protocol.pFallDownAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
if (obj == null) {
protocol.pFallDownAction typed_obj = new protocol.pFallDownAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes pFurnace's two pProcess members as nested messages in fields 1 and 2. A null process is
/// omitted.
/// </summary>
private static void Write(protocol.pFurnace obj, ProtoBuf.ProtoWriter dest) {
if (obj.GetType() != typeof(protocol.pFurnace)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFurnace), obj.GetType());
}
if (obj.fuel_burning_process  !=  null ) {
protocol.pProcess local2 = obj.fuel_burning_process;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
// Each nested process gets its own token, and that token must be closed before the next field
// starts.
ProtoBuf.SubItemToken listItemToken5 = ProtoBuf.ProtoWriter.StartSubItem(local2, dest);
Write(local2, dest);
ProtoBuf.ProtoWriter.EndSubItem(listItemToken5, dest);
}
if (obj.item_burning_process  !=  null ) {
protocol.pProcess local3 = obj.item_burning_process;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken listItemToken6 = ProtoBuf.ProtoWriter.StartSubItem(local3, dest);
Write(local3, dest);
ProtoBuf.ProtoWriter.EndSubItem(listItemToken6, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}

/// <summary>
/// Reads pFurnace, merging each nested pProcess into the instance the target already holds, if
/// there is one.
/// </summary>
private static protocol.pFurnace Read(protocol.pFurnace obj, ProtoBuf.ProtoReader source) {
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
if (obj == null) {
protocol.pFurnace typed_obj = new protocol.pFurnace();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// As with landing_position in pFallDownAction, the existing fuel_burning_process is the merge
// target for the nested Read.
protocol.pProcess val30 = obj.fuel_burning_process;
ProtoBuf.SubItemToken listItemToken8 = ProtoBuf.ProtoReader.StartSubItem(source);
val30 = Read(val30, source);
ProtoBuf.ProtoReader.EndSubItem(listItemToken8, source);
if (val30 != null) {
obj.fuel_burning_process = val30; }
break; 
} case 2: {
if (obj == null) {
protocol.pFurnace typed_obj = new protocol.pFurnace();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// item_burning_process follows the same merge rule in field 2.
protocol.pProcess val31 = obj.item_burning_process;
ProtoBuf.SubItemToken listItemToken9 = ProtoBuf.ProtoReader.StartSubItem(source);
val31 = Read(val31, source);
ProtoBuf.ProtoReader.EndSubItem(listItemToken9, source);
if (val31 != null) {
obj.item_burning_process = val31; }
break; 
} default: {
if (obj == null) {
protocol.pFurnace typed_obj = new protocol.pFurnace();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
if (obj == null) {
protocol.pFurnace typed_obj = new protocol.pFurnace();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes pGetPortalStatusAction's direction as field 1 every time, including when it has its
/// default value.
/// </summary>
private static void Write(protocol.pGetPortalStatusAction obj, ProtoBuf.ProtoWriter dest) {
if (obj.GetType() != typeof(protocol.pGetPortalStatusAction)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pGetPortalStatusAction), obj.GetType());
}
protocol.pDirection local1 = obj.direction;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
// Wire numbers are fixed here: NORTH 1, WEST 2, SOUTH 3, EAST 4, the enum's numeric values, and
// the read side must use the same table.
switch (local1) {case (protocol.pDirection)1: {
ProtoBuf.ProtoWriter.WriteInt32(1, dest);
break; 
} case (protocol.pDirection)2: {
ProtoBuf.ProtoWriter.WriteInt32(2, dest);
break; 
} case (protocol.pDirection)3: {
ProtoBuf.ProtoWriter.WriteInt32(3, dest);
break; 
} case (protocol.pDirection)4: {
ProtoBuf.ProtoWriter.WriteInt32(4, dest);
break; 
} default: {
// A direction outside 1 to 4, including the default 0, throws here before anything after the
// header is written.
ProtoBuf.ProtoWriter.ThrowEnumException(dest, local1);
break; 
} }

ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}

/// <summary>
/// Reads pGetPortalStatusAction, checking the direction against the same four values that Write
/// accepts.
/// </summary>
private static protocol.pGetPortalStatusAction Read(protocol.pGetPortalStatusAction obj, ProtoBuf.ProtoReader source) {
protocol.pDirection val39 = default(protocol.pDirection);
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
if (obj == null) {
protocol.pGetPortalStatusAction typed_obj = new protocol.pGetPortalStatusAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
// Accepts only 1 to 4. For example, 3 becomes pDirection 3, while 0 or 5 goes to
// ThrowEnumException.
int num40 = source.ReadInt32();
switch (num40) { case 1: {
val39 = (protocol.pDirection)1;
break; 
} case 2: {
val39 = (protocol.pDirection)2;
break; 
} case 3: {
val39 = (protocol.pDirection)3;
break; 
} case 4: {
val39 = (protocol.pDirection)4;
break; 
} default: {
source.ThrowEnumException(typeof(protocol.pDirection), num40);
break; 
} }
obj.direction = val39;
break; 
} default: {
if (obj == null) {
protocol.pGetPortalStatusAction typed_obj = new protocol.pGetPortalStatusAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
if (obj == null) {
protocol.pGetPortalStatusAction typed_obj = new protocol.pGetPortalStatusAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes receipt as field 1 whenever it is not null, so an empty receipt is still sent with length
/// 0.
/// </summary>
private static void Write(protocol.pGooglePlayPurchaseAction obj, ProtoBuf.ProtoWriter dest) {
if (obj.GetType() != typeof(protocol.pGooglePlayPurchaseAction)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pGooglePlayPurchaseAction), obj.GetType());
}
string local1 = obj.receipt;
if (local1  !=  null) {
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local1, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}

/// <summary>
/// Reads pGooglePlayPurchaseAction. receipt is set only when field 1 arrives with a non-null
/// string, and unknown fields become extension data.
/// </summary>
private static protocol.pGooglePlayPurchaseAction Read(protocol.pGooglePlayPurchaseAction obj, ProtoBuf.ProtoReader source) {
var fieldNumber = source.ReadFieldHeader();
while (fieldNumber > 0) {
switch (fieldNumber) { case 1: {
if (obj == null) {
protocol.pGooglePlayPurchaseAction typed_obj = new protocol.pGooglePlayPurchaseAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
string val46 = source.ReadString();
if (val46 != null) {
obj.receipt = val46; }
break; 
} default: {
if (obj == null) {
protocol.pGooglePlayPurchaseAction typed_obj = new protocol.pGooglePlayPurchaseAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
source.AppendExtensionData(obj);
break; 
} }
fieldNumber = source.ReadFieldHeader();
}
if (obj == null) {
protocol.pGooglePlayPurchaseAction typed_obj = new protocol.pGooglePlayPurchaseAction();
ProtoBuf.ProtoReader.NoteObject(typed_obj, source);
obj = typed_obj;
}
return obj;
}

/// <summary>
/// Writes pGuestLoginCredentials using the login field layout without facebook_id: id every time,
/// auth_key when it is not null, and device_id only when it is non-empty.
/// </summary>
private static void Write(protocol.pGuestLoginCredentials obj, ProtoBuf.ProtoWriter dest) {
if (obj.GetType() != typeof(protocol.pGuestLoginCredentials)) {
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pGuestLoginCredentials), obj.GetType());
}
long local1 = obj.id;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt64(local1, dest);
string local2 = obj.auth_key;
if (local2  !=  null) {
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local2, dest);
}
string local3 = obj.device_id;
// As in the other login writer, an empty device_id is omitted, so it cannot be told apart from a
// missing one when read back.
if (!((  local3  ==  null ) || (  local3  ==  "" ))) {
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(local3, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

}
}
