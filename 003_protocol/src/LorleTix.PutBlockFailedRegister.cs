/*
 * Converts two protocol messages, pPutBlockFailedEvent and pRegisterAction, to and from the
 * protobuf wire format by hand, as static Write and Read overloads on the LorleTix type model.
 * Each Write checks the exact runtime type, writes its fields in ascending field number as a
 * header followed by a value, and ends by appending any kept extension data. Each Read loops over
 * field headers until the reader returns zero, dispatching on the field number. Enum fields go
 * through explicit case lists, so any value not listed throws on both write and read. Nested
 * credential messages are sub-items handled by the class's matching overloads, bracketed by paired
 * StartSubItem and EndSubItem calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
  public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Writes exactly one field: error_code as field 1 with varint wire type. For example,
    /// error_code 25 gives the header byte (1 &lt;&lt; 3) | 0 = 0x08 followed by the varint 0x19.
    /// </summary>
    private static void Write(global::protocol.pPutBlockFailedEvent obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact pPutBlockFailedEvent type is accepted. A derived type would have data this
      // method cannot describe, so it is rejected here instead of being written as its base.
      if (obj.GetType() != typeof(global::protocol.pPutBlockFailedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pPutBlockFailedEvent), obj.GetType());
      // The enum is read once into a local so that the switch and the error path both see the same
      // value.
      global::protocol.ActionError val = obj.error_code;
      // The header is written before the value is checked. Field 1 is always emitted, even when
      // error_code is the enum's default, because there is no check that skips it.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // Each accepted value is written as its own integer, so the switch acts as a whitelist, not
      // a conversion. The numbers written must match the case list in Read, value for value, or a
      // message written here will not read back.
      switch (val)
      {
        case (global::protocol.ActionError)1:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case (global::protocol.ActionError)2:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case (global::protocol.ActionError)3:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case (global::protocol.ActionError)4:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case (global::protocol.ActionError)5:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case (global::protocol.ActionError)7:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case (global::protocol.ActionError)8:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case (global::protocol.ActionError)9:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        case (global::protocol.ActionError)10:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        case (global::protocol.ActionError)11:
          global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          break;
        case (global::protocol.ActionError)12:
          global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        case (global::protocol.ActionError)13:
          global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          break;
        case (global::protocol.ActionError)14:
          global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
          break;
        case (global::protocol.ActionError)15:
          global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
          break;
        case (global::protocol.ActionError)16:
          global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
          break;
        case (global::protocol.ActionError)17:
          global::ProtoBuf.ProtoWriter.WriteInt32(17, writer);
          break;
        case (global::protocol.ActionError)18:
          global::ProtoBuf.ProtoWriter.WriteInt32(18, writer);
          break;
        case (global::protocol.ActionError)19:
          global::ProtoBuf.ProtoWriter.WriteInt32(19, writer);
          break;
        case (global::protocol.ActionError)20:
          global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
          break;
        case (global::protocol.ActionError)21:
          global::ProtoBuf.ProtoWriter.WriteInt32(21, writer);
          break;
        case (global::protocol.ActionError)22:
          global::ProtoBuf.ProtoWriter.WriteInt32(22, writer);
          break;
        case (global::protocol.ActionError)23:
          global::ProtoBuf.ProtoWriter.WriteInt32(23, writer);
          break;
        // 25 follows 23 directly. The Read switch has to use the same gap or BANNED_USER
        // will not round-trip.
        case (global::protocol.ActionError)25:
          global::ProtoBuf.ProtoWriter.WriteInt32(25, writer);
          break;
        case (global::protocol.ActionError)26:
          global::ProtoBuf.ProtoWriter.WriteInt32(26, writer);
          break;
        case (global::protocol.ActionError)27:
          global::ProtoBuf.ProtoWriter.WriteInt32(27, writer);
          break;
        case (global::protocol.ActionError)28:
          global::ProtoBuf.ProtoWriter.WriteInt32(28, writer);
          break;
        case (global::protocol.ActionError)29:
          global::ProtoBuf.ProtoWriter.WriteInt32(29, writer);
          break;
        case (global::protocol.ActionError)30:
          global::ProtoBuf.ProtoWriter.WriteInt32(30, writer);
          break;
        case (global::protocol.ActionError)31:
          global::ProtoBuf.ProtoWriter.WriteInt32(31, writer);
          break;
        case (global::protocol.ActionError)32:
          global::ProtoBuf.ProtoWriter.WriteInt32(32, writer);
          break;
        case (global::protocol.ActionError)33:
          global::ProtoBuf.ProtoWriter.WriteInt32(33, writer);
          break;
        case (global::protocol.ActionError)34:
          global::ProtoBuf.ProtoWriter.WriteInt32(34, writer);
          break;
        case (global::protocol.ActionError)35:
          global::ProtoBuf.ProtoWriter.WriteInt32(35, writer);
          break;
        case (global::protocol.ActionError)36:
          global::ProtoBuf.ProtoWriter.WriteInt32(36, writer);
          break;
        case (global::protocol.ActionError)37:
          global::ProtoBuf.ProtoWriter.WriteInt32(37, writer);
          break;
        case (global::protocol.ActionError)38:
          global::ProtoBuf.ProtoWriter.WriteInt32(38, writer);
          break;
        case (global::protocol.ActionError)39:
          global::ProtoBuf.ProtoWriter.WriteInt32(39, writer);
          break;
        case (global::protocol.ActionError)40:
          global::ProtoBuf.ProtoWriter.WriteInt32(40, writer);
          break;
        case (global::protocol.ActionError)41:
          global::ProtoBuf.ProtoWriter.WriteInt32(41, writer);
          break;
        case (global::protocol.ActionError)42:
          global::ProtoBuf.ProtoWriter.WriteInt32(42, writer);
          break;
        case (global::protocol.ActionError)43:
          global::ProtoBuf.ProtoWriter.WriteInt32(43, writer);
          break;
        case (global::protocol.ActionError)44:
          global::ProtoBuf.ProtoWriter.WriteInt32(44, writer);
          break;
        case (global::protocol.ActionError)45:
          global::ProtoBuf.ProtoWriter.WriteInt32(45, writer);
          break;
        case (global::protocol.ActionError)46:
          global::ProtoBuf.ProtoWriter.WriteInt32(46, writer);
          break;
        case (global::protocol.ActionError)47:
          global::ProtoBuf.ProtoWriter.WriteInt32(47, writer);
          break;
        case (global::protocol.ActionError)48:
          global::ProtoBuf.ProtoWriter.WriteInt32(48, writer);
          break;
        case (global::protocol.ActionError)49:
          global::ProtoBuf.ProtoWriter.WriteInt32(49, writer);
          break;
        case (global::protocol.ActionError)51:
          global::ProtoBuf.ProtoWriter.WriteInt32(51, writer);
          break;
        case (global::protocol.ActionError)52:
          global::ProtoBuf.ProtoWriter.WriteInt32(52, writer);
          break;
        case (global::protocol.ActionError)53:
          global::ProtoBuf.ProtoWriter.WriteInt32(53, writer);
          break;
        case (global::protocol.ActionError)54:
          global::ProtoBuf.ProtoWriter.WriteInt32(54, writer);
          break;
        case (global::protocol.ActionError)55:
          global::ProtoBuf.ProtoWriter.WriteInt32(55, writer);
          break;
        case (global::protocol.ActionError)56:
          global::ProtoBuf.ProtoWriter.WriteInt32(56, writer);
          break;
        case (global::protocol.ActionError)57:
          global::ProtoBuf.ProtoWriter.WriteInt32(57, writer);
          break;
        case (global::protocol.ActionError)58:
          global::ProtoBuf.ProtoWriter.WriteInt32(58, writer);
          break;
        case (global::protocol.ActionError)59:
          global::ProtoBuf.ProtoWriter.WriteInt32(59, writer);
          break;
        case (global::protocol.ActionError)60:
          global::ProtoBuf.ProtoWriter.WriteInt32(60, writer);
          break;
        case (global::protocol.ActionError)61:
          global::ProtoBuf.ProtoWriter.WriteInt32(61, writer);
          break;
        case (global::protocol.ActionError)62:
          global::ProtoBuf.ProtoWriter.WriteInt32(62, writer);
          break;
        case (global::protocol.ActionError)63:
          global::ProtoBuf.ProtoWriter.WriteInt32(63, writer);
          break;
        case (global::protocol.ActionError)64:
          global::ProtoBuf.ProtoWriter.WriteInt32(64, writer);
          break;
        case (global::protocol.ActionError)65:
          global::ProtoBuf.ProtoWriter.WriteInt32(65, writer);
          break;
        case (global::protocol.ActionError)66:
          global::ProtoBuf.ProtoWriter.WriteInt32(66, writer);
          break;
        case (global::protocol.ActionError)67:
          global::ProtoBuf.ProtoWriter.WriteInt32(67, writer);
          break;
        case (global::protocol.ActionError)68:
          global::ProtoBuf.ProtoWriter.WriteInt32(68, writer);
          break;
        case (global::protocol.ActionError)69:
          global::ProtoBuf.ProtoWriter.WriteInt32(69, writer);
          break;
        case (global::protocol.ActionError)70:
          global::ProtoBuf.ProtoWriter.WriteInt32(70, writer);
          break;
        case (global::protocol.ActionError)71:
          global::ProtoBuf.ProtoWriter.WriteInt32(71, writer);
          break;
        case (global::protocol.ActionError)72:
          global::ProtoBuf.ProtoWriter.WriteInt32(72, writer);
          break;
        case (global::protocol.ActionError)73:
          global::ProtoBuf.ProtoWriter.WriteInt32(73, writer);
          break;
        case (global::protocol.ActionError)74:
          global::ProtoBuf.ProtoWriter.WriteInt32(74, writer);
          break;
        case (global::protocol.ActionError)75:
          global::ProtoBuf.ProtoWriter.WriteInt32(75, writer);
          break;
        case (global::protocol.ActionError)76:
          global::ProtoBuf.ProtoWriter.WriteInt32(76, writer);
          break;
        case (global::protocol.ActionError)77:
          global::ProtoBuf.ProtoWriter.WriteInt32(77, writer);
          break;
        case (global::protocol.ActionError)78:
          global::ProtoBuf.ProtoWriter.WriteInt32(78, writer);
          break;
        case (global::protocol.ActionError)79:
          global::ProtoBuf.ProtoWriter.WriteInt32(79, writer);
          break;
        case (global::protocol.ActionError)80:
          global::ProtoBuf.ProtoWriter.WriteInt32(80, writer);
          break;
        case (global::protocol.ActionError)81:
          global::ProtoBuf.ProtoWriter.WriteInt32(81, writer);
          break;
        case (global::protocol.ActionError)82:
          global::ProtoBuf.ProtoWriter.WriteInt32(82, writer);
          break;
        case (global::protocol.ActionError)83:
          global::ProtoBuf.ProtoWriter.WriteInt32(83, writer);
          break;
        case (global::protocol.ActionError)84:
          global::ProtoBuf.ProtoWriter.WriteInt32(84, writer);
          break;
        case (global::protocol.ActionError)85:
          global::ProtoBuf.ProtoWriter.WriteInt32(85, writer);
          break;
        // Anything outside the listed cases lands here, for example 0, 6, 24, 50 or anything above
        // 85. The exception comes from ProtoWriter and stops the write with the field header
        // already emitted.
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
          break;
      }
      // Fields that an earlier Read kept as extension data, because it did not recognise them, are
      // written back after the known field. This cast requires the message to implement
      // IExtensible.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Either fills the instance passed in or, when obj is null, creates one. The return value is
    /// the object to use, so callers must take the result and not rely on their argument being
    /// updated.
    /// </summary>
    private static global::protocol.pPutBlockFailedEvent Read(global::protocol.pPutBlockFailedEvent obj, global::ProtoBuf.ProtoReader reader)
    {
      // This holds the last decoded enum value across loop passes. It starts at the enum's
      // default, which is the integer 0 and is not an accepted case.
      global::protocol.ActionError val = default(global::protocol.ActionError);
      int num;
      // ReadFieldHeader returns the next field number, or 0 at the end of the message or the
      // current sub-item, which ends the loop. Fields may arrive in any order and more than once.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          // The object is created and registered with NoteObject before any value is assigned, so
          // the reader tracks it from the moment it exists. Every case uses the same lazy
          // creation, since the first field seen may be any of them.
          case 1:
            if ((object)obj == null)
            {
              obj = new global::protocol.pPutBlockFailedEvent();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // The varint is read as a 32-bit integer and then matched against the same list that
            // Write accepts.
            int num2 = reader.ReadInt32();
            // The case list must stay identical to Write's, including the gaps. A value written by
            // Write but missing here would make the reader throw on a message that is otherwise
            // valid.
            switch (num2)
            {
              case 1: val = (global::protocol.ActionError)1; break;
              case 2: val = (global::protocol.ActionError)2; break;
              case 3: val = (global::protocol.ActionError)3; break;
              case 4: val = (global::protocol.ActionError)4; break;
              case 5: val = (global::protocol.ActionError)5; break;
              case 7: val = (global::protocol.ActionError)7; break;
              case 8: val = (global::protocol.ActionError)8; break;
              case 9: val = (global::protocol.ActionError)9; break;
              case 10: val = (global::protocol.ActionError)10; break;
              case 11: val = (global::protocol.ActionError)11; break;
              case 12: val = (global::protocol.ActionError)12; break;
              case 13: val = (global::protocol.ActionError)13; break;
              case 14: val = (global::protocol.ActionError)14; break;
              case 15: val = (global::protocol.ActionError)15; break;
              case 16: val = (global::protocol.ActionError)16; break;
              case 17: val = (global::protocol.ActionError)17; break;
              case 18: val = (global::protocol.ActionError)18; break;
              case 19: val = (global::protocol.ActionError)19; break;
              case 20: val = (global::protocol.ActionError)20; break;
              case 21: val = (global::protocol.ActionError)21; break;
              case 22: val = (global::protocol.ActionError)22; break;
              case 23: val = (global::protocol.ActionError)23; break;
              case 25: val = (global::protocol.ActionError)25; break;
              case 26: val = (global::protocol.ActionError)26; break;
              case 27: val = (global::protocol.ActionError)27; break;
              case 28: val = (global::protocol.ActionError)28; break;
              case 29: val = (global::protocol.ActionError)29; break;
              case 30: val = (global::protocol.ActionError)30; break;
              case 31: val = (global::protocol.ActionError)31; break;
              case 32: val = (global::protocol.ActionError)32; break;
              case 33: val = (global::protocol.ActionError)33; break;
              case 34: val = (global::protocol.ActionError)34; break;
              case 35: val = (global::protocol.ActionError)35; break;
              case 36: val = (global::protocol.ActionError)36; break;
              case 37: val = (global::protocol.ActionError)37; break;
              case 38: val = (global::protocol.ActionError)38; break;
              case 39: val = (global::protocol.ActionError)39; break;
              case 40: val = (global::protocol.ActionError)40; break;
              case 41: val = (global::protocol.ActionError)41; break;
              case 42: val = (global::protocol.ActionError)42; break;
              case 43: val = (global::protocol.ActionError)43; break;
              case 44: val = (global::protocol.ActionError)44; break;
              case 45: val = (global::protocol.ActionError)45; break;
              case 46: val = (global::protocol.ActionError)46; break;
              case 47: val = (global::protocol.ActionError)47; break;
              case 48: val = (global::protocol.ActionError)48; break;
              case 49: val = (global::protocol.ActionError)49; break;
              case 51: val = (global::protocol.ActionError)51; break;
              case 52: val = (global::protocol.ActionError)52; break;
              case 53: val = (global::protocol.ActionError)53; break;
              case 54: val = (global::protocol.ActionError)54; break;
              case 55: val = (global::protocol.ActionError)55; break;
              case 56: val = (global::protocol.ActionError)56; break;
              case 57: val = (global::protocol.ActionError)57; break;
              case 58: val = (global::protocol.ActionError)58; break;
              case 59: val = (global::protocol.ActionError)59; break;
              case 60: val = (global::protocol.ActionError)60; break;
              case 61: val = (global::protocol.ActionError)61; break;
              case 62: val = (global::protocol.ActionError)62; break;
              case 63: val = (global::protocol.ActionError)63; break;
              case 64: val = (global::protocol.ActionError)64; break;
              case 65: val = (global::protocol.ActionError)65; break;
              case 66: val = (global::protocol.ActionError)66; break;
              case 67: val = (global::protocol.ActionError)67; break;
              case 68: val = (global::protocol.ActionError)68; break;
              case 69: val = (global::protocol.ActionError)69; break;
              case 70: val = (global::protocol.ActionError)70; break;
              case 71: val = (global::protocol.ActionError)71; break;
              case 72: val = (global::protocol.ActionError)72; break;
              case 73: val = (global::protocol.ActionError)73; break;
              case 74: val = (global::protocol.ActionError)74; break;
              case 75: val = (global::protocol.ActionError)75; break;
              case 76: val = (global::protocol.ActionError)76; break;
              case 77: val = (global::protocol.ActionError)77; break;
              case 78: val = (global::protocol.ActionError)78; break;
              case 79: val = (global::protocol.ActionError)79; break;
              case 80: val = (global::protocol.ActionError)80; break;
              case 81: val = (global::protocol.ActionError)81; break;
              case 82: val = (global::protocol.ActionError)82; break;
              case 83: val = (global::protocol.ActionError)83; break;
              case 84: val = (global::protocol.ActionError)84; break;
              case 85: val = (global::protocol.ActionError)85; break;
              // An unknown number, such as 0 or 86, throws through the reader. No fallback value
              // is stored.
              default: reader.ThrowEnumException(typeof(global::protocol.ActionError), num2); break;
            }
            // If field 1 appears more than once, each occurrence overwrites error_code, so the
            // last one on the wire wins.
            obj.error_code = val;
            break;
          // Any field number other than 1 is not skipped. It is kept as extension data on the
          // object, so the Write overload can append it again.
          default:
            if ((object)obj == null)
            {
              obj = new global::protocol.pPutBlockFailedEvent();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // The object was created just above if needed, because the extension data must attach
            // to a real instance.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // An empty message, one whose first header read returns 0, still yields a new, registered
      // instance with default values, never null.
      if ((object)obj == null)
      {
        obj = new global::protocol.pPutBlockFailedEvent();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    /// <summary>
    /// Writes the credential type as field 1, then the guest credentials as field 2 and the
    /// Facebook credentials as field 3, each only when present, then the extension data. Headers
    /// come out as 0x08, 0x12 ((2 &lt;&lt; 3) | 2) and 0x1A ((3 &lt;&lt; 3) | 2).
    /// </summary>
    private static void Write(global::protocol.pRegisterAction obj, global::ProtoBuf.ProtoWriter writer)
    {
      // This is the same exact-type check as for pPutBlockFailedEvent: a subclass is rejected
      // rather than written as its base type.
      if (obj.GetType() != typeof(global::protocol.pRegisterAction)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRegisterAction), obj.GetType());
      global::protocol.pCredentialsType val = obj.type;
      // Field 1 is always written, whatever value type holds.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // Only the values 1 and 2 are accepted. Type 1, for example, is written as the bytes 08 01.
      switch (val)
      {
        case (global::protocol.pCredentialsType)1:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case (global::protocol.pCredentialsType)2:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        // Any other type value, including the default 0, throws after the field 1 header has been
        // written.
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
          break;
      }
      // A null credentials object writes nothing at all for field 2. On read, the field then stays
      // at whatever the new object's default is.
      global::protocol.pGuestRegisterCredentials val2 = obj.guest_register_credentials;
      if (val2 != null)
      {
        // The String wire type marks a length-delimited field, which is how a nested message is
        // framed.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        // StartSubItem opens the length-prefixed frame for the nested message. The token it
        // returns must reach EndSubItem for this same writer, or the frame's length is never
        // finished.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)val2, writer);
        // The call resolves by overload to the Write for pGuestRegisterCredentials in this class,
        // which writes the nested fields inside the open frame.
        Write(val2, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Field 3 follows the same null check and sub-item framing as field 2, but with the Facebook
      // credentials type and its own Write overload.
      global::protocol.pFacebookRegisterCredentials val3 = obj.facebook_register_credentials;
      if (val3 != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem((object)val3, writer);
        Write(val3, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
      }
      // Unrecognised fields kept from an earlier read are written back last, after fields 1 to 3.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 3 and keeps any others as extension data. As with the other Read, it
    /// returns either the instance passed in, now filled, or a new one when obj is null.
    /// </summary>
    private static global::protocol.pRegisterAction Read(global::protocol.pRegisterAction obj, global::ProtoBuf.ProtoReader reader)
    {
      // This holds the decoded type between loop passes. It starts at 0, which is not an accepted
      // value, and stays unassigned to the object unless field 1 appears.
      global::protocol.pCredentialsType val = default(global::protocol.pCredentialsType);
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        // The token is declared once outside the switch because cases 2 and 3 share the switch's
        // scope. Each case assigns it before use and passes it straight to EndSubItem.
        global::ProtoBuf.SubItemToken token;
        switch (num)
        {
          // The object is created lazily, as in every case, so an empty message still reaches the
          // creation after the loop.
          case 1:
            if ((object)obj == null)
            {
              obj = new global::protocol.pRegisterAction();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // Only 1 and 2 are mapped. Anything else throws, mirroring the write side.
            int num2 = reader.ReadInt32();
            switch (num2)
            {
              case 1: val = (global::protocol.pCredentialsType)1; break;
              case 2: val = (global::protocol.pCredentialsType)2; break;
              default: reader.ThrowEnumException(typeof(global::protocol.pCredentialsType), num2); break;
            }
            // A repeated field 1 overwrites type, so the last value read is kept.
            obj.type = val;
            break;
          // The nested guest credentials are read inside a length-delimited frame. ReadFieldHeader
          // inside the nested Read returns 0 at the frame's end, not at the end of the outer
          // message.
          case 2:
            if ((object)obj == null)
            {
              obj = new global::protocol.pRegisterAction();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // Any instance already set on obj is handed to the nested Read, which receives it as
            // its obj argument.
            global::protocol.pGuestRegisterCredentials guest_register_credentials = obj.guest_register_credentials;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // The call resolves by overload to the Read for pGuestRegisterCredentials in this
            // class, while the sub-item frame is open.
            global::protocol.pGuestRegisterCredentials val2 = Read(guest_register_credentials, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // The result replaces the field only when it is not null, so a null return never
            // clears a value that is already set.
            if (val2 != null)
            {
              obj.guest_register_credentials = val2;
            }
            break;
          // The Facebook credentials follow the same steps as case 2, with their own type and Read
          // overload.
          case 3:
            if ((object)obj == null)
            {
              obj = new global::protocol.pRegisterAction();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            global::protocol.pFacebookRegisterCredentials facebook_register_credentials = obj.facebook_register_credentials;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // This must run between StartSubItem and EndSubItem so that the nested reader stops at
            // the frame's end.
            global::protocol.pFacebookRegisterCredentials val3 = Read(facebook_register_credentials, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (val3 != null)
            {
              obj.facebook_register_credentials = val3;
            }
            break;
          // Field numbers above 3, or any number not handled above, are kept as extension data on
          // the object instead of being discarded.
          default:
            if ((object)obj == null)
            {
              obj = new global::protocol.pRegisterAction();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // The data is attached to the current obj, which the lines above ensure is not null.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // If no field header was read at all, a default pRegisterAction is created and registered,
      // so callers always get an object back.
      if ((object)obj == null)
      {
        obj = new global::protocol.pRegisterAction();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
  }
