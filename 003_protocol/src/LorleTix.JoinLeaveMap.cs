/*
 * Converts three protocol messages to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader: a join-failure event that carries an ActionError code, a
 * join-success event with a tick and a nested player info, and a leave action that has no known
 * fields. Each Write first rejects any runtime type other than the exact message type. It then
 * emits the known fields with their headers, and last re-emits any unknown fields captured earlier
 * as extension data. Each Read takes an existing instance or null and loops over field headers
 * until the reader reports the end of the message. It creates the instance only when needed and
 * registers it with the reader through NoteObject. Fields it does not recognise are stored as
 * extension data, and it always returns a non-null object, even for empty input. The success event
 * delegates its nested player info to the LorleTix Write and Read overloads that take pPlayerInfo,
 * inside a length-prefixed sub-item.
 */
using ProtoBuf;
using ProtoBuf.Compiler;
using ProtoBuf.Meta;
using protocol;
using System;

public sealed partial class LorleTix : TypeModel
{
  /// <summary>
  /// Field 1 is written unconditionally, with no skip for a default value. The default ActionError
  /// of 0 has no case, so an event whose error_code was never set throws instead of producing
  /// bytes.
  /// </summary>
  private static void Write(pJoinMapFailedEvent obj, ProtoWriter writer)
  {
    // The check is on the exact runtime type, so a derived instance throws here. Without it, a
    // subclass would be written with only the fields this method knows.
    if (obj.GetType() != typeof (pJoinMapFailedEvent))
      TypeModel.ThrowUnexpectedSubtype(typeof (pJoinMapFailedEvent), obj.GetType());
    // The value is read once, so the switch and the exception report the same value.
    ActionError actionError = obj.error_code;
    // The header goes out before the value. The matching case below then writes the varint payload
    // for that header.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // Each case writes the enum's underlying number unchanged. For example, (ActionError)42
    // becomes varint 42, so the bytes on the wire are 0x08 0x2A (field 1, varint, then 42). The
    // accepted set is 1 to 85 without 6, 24 and 50, and it matches the switch in Read exactly.
    switch (actionError)
    {
      case (ActionError)1:
        ProtoWriter.WriteInt32(1, writer);
        break;
      case (ActionError)2:
        ProtoWriter.WriteInt32(2, writer);
        break;
      case (ActionError)3:
        ProtoWriter.WriteInt32(3, writer);
        break;
      case (ActionError)4:
        ProtoWriter.WriteInt32(4, writer);
        break;
      case (ActionError)5:
        ProtoWriter.WriteInt32(5, writer);
        break;
      case (ActionError)7:
        ProtoWriter.WriteInt32(7, writer);
        break;
      case (ActionError)8:
        ProtoWriter.WriteInt32(8, writer);
        break;
      case (ActionError)9:
        ProtoWriter.WriteInt32(9, writer);
        break;
      case (ActionError)10:
        ProtoWriter.WriteInt32(10, writer);
        break;
      case (ActionError)11:
        ProtoWriter.WriteInt32(11, writer);
        break;
      case (ActionError)12:
        ProtoWriter.WriteInt32(12, writer);
        break;
      case (ActionError)13:
        ProtoWriter.WriteInt32(13, writer);
        break;
      case (ActionError)14:
        ProtoWriter.WriteInt32(14, writer);
        break;
      case (ActionError)15:
        ProtoWriter.WriteInt32(15, writer);
        break;
      case (ActionError)16:
        ProtoWriter.WriteInt32(16, writer);
        break;
      case (ActionError)17:
        ProtoWriter.WriteInt32(17, writer);
        break;
      case (ActionError)18:
        ProtoWriter.WriteInt32(18, writer);
        break;
      case (ActionError)19:
        ProtoWriter.WriteInt32(19, writer);
        break;
      case (ActionError)20:
        ProtoWriter.WriteInt32(20, writer);
        break;
      case (ActionError)21:
        ProtoWriter.WriteInt32(21, writer);
        break;
      case (ActionError)22:
        ProtoWriter.WriteInt32(22, writer);
        break;
      case (ActionError)23:
        ProtoWriter.WriteInt32(23, writer);
        break;
      case (ActionError)25:
        ProtoWriter.WriteInt32(25, writer);
        break;
      case (ActionError)26:
        ProtoWriter.WriteInt32(26, writer);
        break;
      case (ActionError)27:
        ProtoWriter.WriteInt32(27, writer);
        break;
      case (ActionError)28:
        ProtoWriter.WriteInt32(28, writer);
        break;
      case (ActionError)29:
        ProtoWriter.WriteInt32(29, writer);
        break;
      case (ActionError)30:
        ProtoWriter.WriteInt32(30, writer);
        break;
      case (ActionError)31:
        ProtoWriter.WriteInt32(31, writer);
        break;
      case (ActionError)32:
        ProtoWriter.WriteInt32(32, writer);
        break;
      case (ActionError)33:
        ProtoWriter.WriteInt32(33, writer);
        break;
      case (ActionError)34:
        ProtoWriter.WriteInt32(34, writer);
        break;
      case (ActionError)35:
        ProtoWriter.WriteInt32(35, writer);
        break;
      case (ActionError)36:
        ProtoWriter.WriteInt32(36, writer);
        break;
      case (ActionError)37:
        ProtoWriter.WriteInt32(37, writer);
        break;
      case (ActionError)38:
        ProtoWriter.WriteInt32(38, writer);
        break;
      case (ActionError)39:
        ProtoWriter.WriteInt32(39, writer);
        break;
      case (ActionError)40:
        ProtoWriter.WriteInt32(40, writer);
        break;
      case (ActionError)41:
        ProtoWriter.WriteInt32(41, writer);
        break;
      case (ActionError)42:
        ProtoWriter.WriteInt32(42, writer);
        break;
      case (ActionError)43:
        ProtoWriter.WriteInt32(43, writer);
        break;
      case (ActionError)44:
        ProtoWriter.WriteInt32(44, writer);
        break;
      case (ActionError)45:
        ProtoWriter.WriteInt32(45, writer);
        break;
      case (ActionError)46:
        ProtoWriter.WriteInt32(46, writer);
        break;
      case (ActionError)47:
        ProtoWriter.WriteInt32(47, writer);
        break;
      case (ActionError)48:
        ProtoWriter.WriteInt32(48, writer);
        break;
      case (ActionError)49:
        ProtoWriter.WriteInt32(49, writer);
        break;
      case (ActionError)51:
        ProtoWriter.WriteInt32(51, writer);
        break;
      case (ActionError)52:
        ProtoWriter.WriteInt32(52, writer);
        break;
      case (ActionError)53:
        ProtoWriter.WriteInt32(53, writer);
        break;
      case (ActionError)54:
        ProtoWriter.WriteInt32(54, writer);
        break;
      case (ActionError)55:
        ProtoWriter.WriteInt32(55, writer);
        break;
      case (ActionError)56:
        ProtoWriter.WriteInt32(56, writer);
        break;
      case (ActionError)57:
        ProtoWriter.WriteInt32(57, writer);
        break;
      case (ActionError)58:
        ProtoWriter.WriteInt32(58, writer);
        break;
      case (ActionError)59:
        ProtoWriter.WriteInt32(59, writer);
        break;
      case (ActionError)60:
        ProtoWriter.WriteInt32(60, writer);
        break;
      case (ActionError)61:
        ProtoWriter.WriteInt32(61, writer);
        break;
      case (ActionError)62:
        ProtoWriter.WriteInt32(62, writer);
        break;
      case (ActionError)63:
        ProtoWriter.WriteInt32(63, writer);
        break;
      case (ActionError)64:
        ProtoWriter.WriteInt32(64, writer);
        break;
      case (ActionError)65:
        ProtoWriter.WriteInt32(65, writer);
        break;
      case (ActionError)66:
        ProtoWriter.WriteInt32(66, writer);
        break;
      case (ActionError)67:
        ProtoWriter.WriteInt32(67, writer);
        break;
      case (ActionError)68:
        ProtoWriter.WriteInt32(68, writer);
        break;
      case (ActionError)69:
        ProtoWriter.WriteInt32(69, writer);
        break;
      case (ActionError)70:
        ProtoWriter.WriteInt32(70, writer);
        break;
      case (ActionError)71:
        ProtoWriter.WriteInt32(71, writer);
        break;
      case (ActionError)72:
        ProtoWriter.WriteInt32(72, writer);
        break;
      case (ActionError)73:
        ProtoWriter.WriteInt32(73, writer);
        break;
      case (ActionError)74:
        ProtoWriter.WriteInt32(74, writer);
        break;
      case (ActionError)75:
        ProtoWriter.WriteInt32(75, writer);
        break;
      case (ActionError)76:
        ProtoWriter.WriteInt32(76, writer);
        break;
      case (ActionError)77:
        ProtoWriter.WriteInt32(77, writer);
        break;
      case (ActionError)78:
        ProtoWriter.WriteInt32(78, writer);
        break;
      case (ActionError)79:
        ProtoWriter.WriteInt32(79, writer);
        break;
      case (ActionError)80:
        ProtoWriter.WriteInt32(80, writer);
        break;
      case (ActionError)81:
        ProtoWriter.WriteInt32(81, writer);
        break;
      case (ActionError)82:
        ProtoWriter.WriteInt32(82, writer);
        break;
      case (ActionError)83:
        ProtoWriter.WriteInt32(83, writer);
        break;
      case (ActionError)84:
        ProtoWriter.WriteInt32(84, writer);
        break;
      case (ActionError)85:
        ProtoWriter.WriteInt32(85, writer);
        break;
      // Any value without a case reaches this branch and throws, so the rest of the message is not
      // written. That includes 0, 6, 24, 50, negatives and anything above 85.
      default:
        ProtoWriter.ThrowEnumException(writer, (object) actionError);
        break;
    }
    // Unknown fields kept by an earlier Read are appended after the known fields, so a message
    // read and written again keeps data this model does not understand.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// obj may be null, in which case the instance is created lazily on the first field or at the
  /// end. A caller can also pass an existing instance to merge the stream into it.
  /// </summary>
  private static pJoinMapFailedEvent Read(pJoinMapFailedEvent obj, ProtoReader reader)
  {
    // errorCode is only copied to obj inside the field-1 branch. A message without field 1
    // therefore leaves error_code at whatever the instance already held, or at the constructor's
    // value for a new instance.
    ActionError errorCode = default (ActionError);
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which ends
    // the loop.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (fieldNumber == 1)
      {
        // The instance is created and registered with NoteObject before any value is assigned, so
        // the reader already knows about the object while its fields are being filled.
        if (obj == null)
        {
          pJoinMapFailedEvent dto = new pJoinMapFailedEvent();
          ProtoReader.NoteObject((object) dto, reader);
          obj = dto;
        }
        // The value is read as a 32-bit varint. The bytes 0x08 0x2A decode to field 1 with value
        // 42, which the switch maps to (ActionError)42.
        int num1 = reader.ReadInt32();
        // This mirrors the switch in Write, value for value, so anything Write can emit can be
        // read back and nothing else is accepted.
        switch (num1)
        {
          case 1:
            errorCode = (ActionError)1;
            break;
          case 2:
            errorCode = (ActionError)2;
            break;
          case 3:
            errorCode = (ActionError)3;
            break;
          case 4:
            errorCode = (ActionError)4;
            break;
          case 5:
            errorCode = (ActionError)5;
            break;
          case 7:
            errorCode = (ActionError)7;
            break;
          case 8:
            errorCode = (ActionError)8;
            break;
          case 9:
            errorCode = (ActionError)9;
            break;
          case 10:
            errorCode = (ActionError)10;
            break;
          case 11:
            errorCode = (ActionError)11;
            break;
          case 12:
            errorCode = (ActionError)12;
            break;
          case 13:
            errorCode = (ActionError)13;
            break;
          case 14:
            errorCode = (ActionError)14;
            break;
          case 15:
            errorCode = (ActionError)15;
            break;
          case 16:
            errorCode = (ActionError)16;
            break;
          case 17:
            errorCode = (ActionError)17;
            break;
          case 18:
            errorCode = (ActionError)18;
            break;
          case 19:
            errorCode = (ActionError)19;
            break;
          case 20:
            errorCode = (ActionError)20;
            break;
          case 21:
            errorCode = (ActionError)21;
            break;
          case 22:
            errorCode = (ActionError)22;
            break;
          case 23:
            errorCode = (ActionError)23;
            break;
          case 25:
            errorCode = (ActionError)25;
            break;
          case 26:
            errorCode = (ActionError)26;
            break;
          case 27:
            errorCode = (ActionError)27;
            break;
          case 28:
            errorCode = (ActionError)28;
            break;
          case 29:
            errorCode = (ActionError)29;
            break;
          case 30:
            errorCode = (ActionError)30;
            break;
          case 31:
            errorCode = (ActionError)31;
            break;
          case 32:
            errorCode = (ActionError)32;
            break;
          case 33:
            errorCode = (ActionError)33;
            break;
          case 34:
            errorCode = (ActionError)34;
            break;
          case 35:
            errorCode = (ActionError)35;
            break;
          case 36:
            errorCode = (ActionError)36;
            break;
          case 37:
            errorCode = (ActionError)37;
            break;
          case 38:
            errorCode = (ActionError)38;
            break;
          case 39:
            errorCode = (ActionError)39;
            break;
          case 40:
            errorCode = (ActionError)40;
            break;
          case 41:
            errorCode = (ActionError)41;
            break;
          case 42:
            errorCode = (ActionError)42;
            break;
          case 43:
            errorCode = (ActionError)43;
            break;
          case 44:
            errorCode = (ActionError)44;
            break;
          case 45:
            errorCode = (ActionError)45;
            break;
          case 46:
            errorCode = (ActionError)46;
            break;
          case 47:
            errorCode = (ActionError)47;
            break;
          case 48:
            errorCode = (ActionError)48;
            break;
          case 49:
            errorCode = (ActionError)49;
            break;
          case 51:
            errorCode = (ActionError)51;
            break;
          case 52:
            errorCode = (ActionError)52;
            break;
          case 53:
            errorCode = (ActionError)53;
            break;
          case 54:
            errorCode = (ActionError)54;
            break;
          case 55:
            errorCode = (ActionError)55;
            break;
          case 56:
            errorCode = (ActionError)56;
            break;
          case 57:
            errorCode = (ActionError)57;
            break;
          case 58:
            errorCode = (ActionError)58;
            break;
          case 59:
            errorCode = (ActionError)59;
            break;
          case 60:
            errorCode = (ActionError)60;
            break;
          case 61:
            errorCode = (ActionError)61;
            break;
          case 62:
            errorCode = (ActionError)62;
            break;
          case 63:
            errorCode = (ActionError)63;
            break;
          case 64:
            errorCode = (ActionError)64;
            break;
          case 65:
            errorCode = (ActionError)65;
            break;
          case 66:
            errorCode = (ActionError)66;
            break;
          case 67:
            errorCode = (ActionError)67;
            break;
          case 68:
            errorCode = (ActionError)68;
            break;
          case 69:
            errorCode = (ActionError)69;
            break;
          case 70:
            errorCode = (ActionError)70;
            break;
          case 71:
            errorCode = (ActionError)71;
            break;
          case 72:
            errorCode = (ActionError)72;
            break;
          case 73:
            errorCode = (ActionError)73;
            break;
          case 74:
            errorCode = (ActionError)74;
            break;
          case 75:
            errorCode = (ActionError)75;
            break;
          case 76:
            errorCode = (ActionError)76;
            break;
          case 77:
            errorCode = (ActionError)77;
            break;
          case 78:
            errorCode = (ActionError)78;
            break;
          case 79:
            errorCode = (ActionError)79;
            break;
          case 80:
            errorCode = (ActionError)80;
            break;
          case 81:
            errorCode = (ActionError)81;
            break;
          case 82:
            errorCode = (ActionError)82;
            break;
          case 83:
            errorCode = (ActionError)83;
            break;
          case 84:
            errorCode = (ActionError)84;
            break;
          case 85:
            errorCode = (ActionError)85;
            break;
          // An unlisted number throws instead of being stored as a raw enum value. A stream
          // holding, say, 6 or 0 in field 1 fails here.
          default:
            reader.ThrowEnumException(typeof (ActionError), num1);
            break;
        }
        // If field 1 appears more than once, each occurrence overwrites the previous one, so the
        // last value wins.
        obj.error_code = errorCode;
        continue;
      }
      // Every field number other than 1 is treated as unknown, but the instance must still exist
      // to hold it.
      if (obj == null)
      {
        pJoinMapFailedEvent dto = new pJoinMapFailedEvent();
        ProtoReader.NoteObject((object) dto, reader);
        obj = dto;
      }
      // The current field's payload is consumed and kept on obj, so the next Write re-emits it and
      // the loop can move on to the next header.
      reader.AppendExtensionData((IExtensible) obj);
    }
    // Empty input, where the first ReadFieldHeader returns 0, still yields a fresh registered
    // instance instead of null.
    if (obj == null)
    {
      pJoinMapFailedEvent dto = new pJoinMapFailedEvent();
      ProtoReader.NoteObject((object) dto, reader);
      obj = dto;
    }
    return obj;
  }

  /// <summary>
  /// The tick is always written as field 2, even when it is 0. Field 3 is written only when
  /// player_info is not null, so a null player info is simply absent on the wire.
  /// </summary>
  private static void Write(pJoinMapSucceededEvent obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (pJoinMapSucceededEvent))
      TypeModel.ThrowUnexpectedSubtype(typeof (pJoinMapSucceededEvent), obj.GetType());
    long tick = obj.tick;
    // The tick is encoded as a plain int64 varint: small positive ticks take few bytes, and a
    // negative tick takes ten bytes.
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(tick, writer);
    pPlayerInfo playerInfo = obj.player_info;
    if (playerInfo != null)
    {
      // WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket the
      // nested message so its length prefix can be produced, and the token returned by
      // StartSubItem must go back to the matching EndSubItem.
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) playerInfo, writer);
      // The nested message's own fields are written by the LorleTix.Write overload that takes
      // pPlayerInfo, between the sub-item markers.
      LorleTix.Write(playerInfo, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// There are two known fields, 2 and 3, and anything else becomes extension data. The
  /// lazy-creation pattern is repeated in every branch, so the instance exists before any
  /// assignment.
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
        // A repeated field 2 overwrites the previous value, so the last tick in the stream wins.
        long num = reader.ReadInt64();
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
        // The current player_info, which may be null, is handed to the nested Read. That Read can
        // continue filling an existing instance rather than always starting a new one.
        pPlayerInfo player_info = obj.player_info;
        // StartSubItem reads the length prefix and limits the reader to that many bytes, so the
        // nested loop sees end-of-message at the sub-item boundary. EndSubItem then restores the
        // outer limit, and the two must be paired.
        SubItemToken token = ProtoReader.StartSubItem(reader);
        pPlayerInfo readInfo = LorleTix.Read(player_info, reader);
        ProtoReader.EndSubItem(token, reader);
        // A null result leaves the previous player_info in place instead of clearing it.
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
  /// No fields of its own are written, only stored extension data. An instance read from an empty
  /// payload therefore writes zero bytes.
  /// </summary>
  private static void Write(pLeaveMapAction obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (pLeaveMapAction))
      TypeModel.ThrowUnexpectedSubtype(typeof (pLeaveMapAction), obj.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Every positive field number is unknown to this message, so each one ends up in extension data.
  /// The loop stops when ReadFieldHeader returns 0 or less.
  /// </summary>
  private static pLeaveMapAction Read(pLeaveMapAction obj, ProtoReader reader)
  {
    while (true)
    {
      // The header is read first. The instance is only created once there is a field to store on
      // it.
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
    // An empty payload still yields a registered instance, and Write produces exactly that payload
    // for an instance with no extension data.
    if (obj == null)
    {
      pLeaveMapAction dto = new pLeaveMapAction();
      ProtoReader.NoteObject((object) dto, reader);
      obj = dto;
    }
    return obj;
  }
}
