/*
 * Converts neighbour, notification and block-entity protocol messages to and from the protocol
 * buffers wire format, as overloads on a TypeModel subclass that call ProtoReader and ProtoWriter
 * directly. Each Write overload rejects instances of derived types, emits known fields in
 * ascending field-number order, and then appends any retained unknown-field data. Each Read
 * overload loops over field headers until the reader reports none left, dispatching on the field
 * number and sending unknown numbers to extension storage. Nested messages are bracketed by
 * StartSubItem/EndSubItem token pairs and handed to the overload for the nested type, which C#
 * picks from the declared field type. Read overloads create their target only when needed,
 * register it with the reader, and never return null.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

  public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills instance from the current message, or from the current sub-message when called between
    /// StartSubItem and EndSubItem, and returns it. A null instance is replaced by a new one when
    /// the first field is read, and one is still created after the loop if the message is empty. A
    /// field number that appears twice overwrites the earlier scalar value, so the last occurrence
    /// wins.
    /// </summary>
    private static protocol.pNeighbourAddedEvent Read(protocol.pNeighbourAddedEvent instance, ProtoBuf.ProtoReader source) {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
      // the loop; a positive value is the field number that selects the case.
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (((int)(num))) {
          case 1:
          {
            // Creating the object lazily rather than before the loop lets a caller pass an
            // existing object to be updated in place. NoteObject registers the new object with the
            // reader before any of its fields are set.
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance, source);
              instance = newInstance;
            }
            // Field 1 is a 64-bit integer, and the decoded value replaces player_id outright.
            long newValue = source.ReadInt64();
            instance.player_id = newValue;
          }
          break;
          case 2:
          {
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance1 = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance1, source);
              instance = newInstance1;
            }
            // Field 2 is a length-prefixed nested message. StartSubItem limits the reader to its
            // bytes, the pMapPosition overload of Read consumes them, and EndSubItem must get the
            // same token to restore the outer limit before the next header is read.
            protocol.pMapPosition oldValue = instance.player_position;
            ProtoBuf.SubItemToken tok = ProtoReader.StartSubItem(source);
            protocol.pMapPosition newValue = Read(oldValue, source);
            ProtoReader.EndSubItem(tok, source);
            // A null result leaves the existing player_position in place rather than clearing it.
            if (
            newValue != null) {
              instance.player_position = newValue;
            }
          }
          break;
          case 3:
          {
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance2 = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance2, source);
              instance = newInstance2;
            }
            // A null string from the reader keeps the previous nickname instead of overwriting it
            // with null.
            string newValue = source.ReadString();
            if (
            newValue != null) {
              instance.player_nickname = newValue;
            }
          }
          break;
          case 4:
          {
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance3 = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance3, source);
              instance = newInstance3;
            }
            // Fields 4 and 5 are 32-bit integers, stored directly with no range check.
            int newValue = source.ReadInt32();
            instance.player_hand_item = newValue;
          }
          break;
          case 5:
          {
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance4 = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance4, source);
              instance = newInstance4;
            }
            int newValue = source.ReadInt32();
            instance.player_skin = newValue;
          }
          break;
          case 6:
          {
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance5 = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance5, source);
              instance = newInstance5;
            }
            // Field 6 follows the same sub-item pattern as field 2. It is delegated to the pArmor
            // overload along with the current armor value, and a null result keeps the old value.
            protocol.pArmor oldValue = instance.armor;
            ProtoBuf.SubItemToken tok = ProtoReader.StartSubItem(source);
            protocol.pArmor newValue = Read(oldValue, source);
            ProtoReader.EndSubItem(tok, source);
            if (
            newValue != null) {
              instance.armor = newValue;
            }
          }
          break;
          case 7:
          {
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance6 = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance6, source);
              instance = newInstance6;
            }
            // Field 7 sets is_alive from the decoded boolean.
            bool newValue = source.ReadBoolean();
            instance.is_alive = newValue;
          }
          break;
          // Field numbers not handled above are not dropped. AppendExtensionData copies the
          // current field into the instance's extension storage, so a later Write can emit it
          // again.
          default: {
            if (instance == null) {
              protocol.pNeighbourAddedEvent newInstance7 = new protocol.pNeighbourAddedEvent();
              ProtoReader.NoteObject(newInstance7, source);
              instance = newInstance7;
            }
            source.AppendExtensionData(instance);
          }
          break;
        }
      }
      // This is reached only when the message held no fields and no instance was passed in. An
      // empty message therefore yields a default-valued object rather than null.
      if (instance == null) {
        protocol.pNeighbourAddedEvent newInstance8 = new protocol.pNeighbourAddedEvent();
        ProtoReader.NoteObject(newInstance8, source);
        instance = newInstance8;
      }
      return instance;
    }
    /// <summary>
    /// Writes a pNeighbourRemovedEvent as field 1 alone, followed by any retained unknown fields.
    /// </summary>
    private static void Write(protocol.pNeighbourRemovedEvent instance, ProtoBuf.ProtoWriter dest) {
      // The runtime type must match exactly. An instance of a derived type makes
      // ThrowUnexpectedSubtype throw before anything is written.
      if (((object)(instance)).GetType() != typeof(protocol.pNeighbourRemovedEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pNeighbourRemovedEvent), ((object)(instance)).GetType());
      long val2 = instance.player_id;
      // player_id is written even when it is 0. The header byte is (1 << 3) | 0 = 0x08. For
      // player_id 300 the varint is 0xAC 0x02, so the field takes three bytes. A negative id
      // written as Int64 takes ten varint bytes.
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt64(val2, dest);
      // Extension data captured by a Read default branch is written after the known fields, so
      // unknown fields survive a read-then-write round trip.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Uses the same loop as the other Read overloads, with a single known field; every other field
    /// number goes to extension data.
    /// </summary>
    private static protocol.pNeighbourRemovedEvent Read(protocol.pNeighbourRemovedEvent instance, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (((int)(num))) {
          case 1:
          {
            if (instance == null) {
              protocol.pNeighbourRemovedEvent newInstance = new protocol.pNeighbourRemovedEvent();
              ProtoReader.NoteObject(newInstance, source);
              instance = newInstance;
            }
            long newValue = source.ReadInt64();
            instance.player_id = newValue;
          }
          break;
          // Any field other than 1 is kept as extension data on the instance.
          default: {
            if (instance == null) {
              protocol.pNeighbourRemovedEvent newInstance1 = new protocol.pNeighbourRemovedEvent();
              ProtoReader.NoteObject(newInstance1, source);
              instance = newInstance1;
            }
            source.AppendExtensionData(instance);
          }
          break;
        }
      }
      // If no fields arrived and no instance was supplied, a default pNeighbourRemovedEvent is
      // still returned.
      if (instance == null) {
        protocol.pNeighbourRemovedEvent newInstance2 = new protocol.pNeighbourRemovedEvent();
        ProtoReader.NoteObject(newInstance2, source);
        instance = newInstance2;
      }
      return instance;
    }
    /// <summary>
    /// Writes both fields unconditionally, in ascending field-number order, then the extension
    /// data.
    /// </summary>
    private static void Write(protocol.pNeighbourStatusChangedEvent instance, ProtoBuf.ProtoWriter dest) {
      if (((object)(instance)).GetType() != typeof(protocol.pNeighbourStatusChangedEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pNeighbourStatusChangedEvent), ((object)(instance)).GetType());
      long val2 = instance.player_id;
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt64(val2, dest);
      bool val3 = instance.is_alive;
      // The field 2 header is (2 << 3) | 0 = 0x10. A false is still written, as a single 0x00 byte
      // after the header.
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteBoolean(val3, dest);
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes field 1 into player_id and field 2 into is_alive. Fields absent from the message
    /// keep whatever value the passed instance already had.
    /// </summary>
    private static protocol.pNeighbourStatusChangedEvent Read(protocol.pNeighbourStatusChangedEvent instance, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (((int)(num))) {
          case 1:
          {
            if (instance == null) {
              protocol.pNeighbourStatusChangedEvent newInstance = new protocol.pNeighbourStatusChangedEvent();
              ProtoReader.NoteObject(newInstance, source);
              instance = newInstance;
            }
            long newValue = source.ReadInt64();
            instance.player_id = newValue;
          }
          break;
          case 2:
          {
            if (instance == null) {
              protocol.pNeighbourStatusChangedEvent newInstance1 = new protocol.pNeighbourStatusChangedEvent();
              ProtoReader.NoteObject(newInstance1, source);
              instance = newInstance1;
            }
            bool newValue = source.ReadBoolean();
            instance.is_alive = newValue;
          }
          break;
          default: {
            if (instance == null) {
              protocol.pNeighbourStatusChangedEvent newInstance2 = new protocol.pNeighbourStatusChangedEvent();
              ProtoReader.NoteObject(newInstance2, source);
              instance = newInstance2;
            }
            source.AppendExtensionData(instance);
          }
          break;
        }
      }
      // An empty message with no supplied instance still produces a fresh object here.
      if (instance == null) {
        protocol.pNeighbourStatusChangedEvent newInstance3 = new protocol.pNeighbourStatusChangedEvent();
        ProtoReader.NoteObject(newInstance3, source);
        instance = newInstance3;
      }
      return instance;
    }
    /// <summary>
    /// Writes the message text as field 1 only when it is non-null. A null message therefore
    /// produces a body holding only extension data, if any.
    /// </summary>
    private static void Write(protocol.pNotificationMessageEvent instance, ProtoBuf.ProtoWriter dest) {
      if (((object)(instance)).GetType() != typeof(protocol.pNotificationMessageEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pNotificationMessageEvent), ((object)(instance)).GetType());
      string val2 = instance.message;
      if (((object)(val2)) != (null))
      {
        // Wire type String means length-delimited: the header byte is (1 << 3) | 2 = 0x0A, then
        // the UTF-8 byte count as a varint, then the bytes. An empty but non-null string is still
        // written, as 0x0A 0x00.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoWriter.WriteString(val2, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static protocol.pNotificationMessageEvent Read(protocol.pNotificationMessageEvent instance, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (((int)(num))) {
          case 1:
          {
            if (instance == null) {
              protocol.pNotificationMessageEvent newInstance = new protocol.pNotificationMessageEvent();
              ProtoReader.NoteObject(newInstance, source);
              instance = newInstance;
            }
            // A null string from the reader keeps the existing message instead of clearing it.
            string newValue = source.ReadString();
            if (
            newValue != null) {
              instance.message = newValue;
            }
          }
          break;
          default: {
            if (instance == null) {
              protocol.pNotificationMessageEvent newInstance1 = new protocol.pNotificationMessageEvent();
              ProtoReader.NoteObject(newInstance1, source);
              instance = newInstance1;
            }
            // Unknown field numbers are kept on the instance so Write can append them again.
            source.AppendExtensionData(instance);
          }
          break;
        }
      }
      // An empty body with no supplied instance still yields a non-null object.
      if (instance == null) {
        protocol.pNotificationMessageEvent newInstance2 = new protocol.pNotificationMessageEvent();
        ProtoReader.NoteObject(newInstance2, source);
        instance = newInstance2;
      }
      return instance;
    }
    /// <summary>
    /// Writes chunk_position as a nested message in field 1, then block_index in field 2.
    /// </summary>
    private static void Write(protocol.pOpenBlockEntityAction instance, ProtoBuf.ProtoWriter dest) {
      if (((object)(instance)).GetType() != typeof(protocol.pOpenBlockEntityAction)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pOpenBlockEntityAction), ((object)(instance)).GetType());
      protocol.pChunkPosition val2 = instance.chunk_position;
      if (((object)(val2)) != (null))
      {
        // Nested messages also use the length-delimited wire type. StartSubItem and EndSubItem
        // bracket the body emitted by the pChunkPosition overload of Write so the length prefix
        // matches it, and the token pair must stay together in this order.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(val2, dest);
        Write(val2, dest);
        ProtoWriter.EndSubItem(tok, dest);
      }
      // block_index is written even when 0, so a reader always sees field 2 after any chunk
      // position.
      int val3 = instance.block_index;
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(val3, dest);
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reverses the Write above. Field 1 is decoded through the pChunkPosition Read overload inside
    /// a sub-item, and field 2 is decoded as a 32-bit integer.
    /// </summary>
    private static protocol.pOpenBlockEntityAction Read(protocol.pOpenBlockEntityAction instance, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (((int)(num))) {
          case 1:
          {
            if (instance == null) {
              protocol.pOpenBlockEntityAction newInstance = new protocol.pOpenBlockEntityAction();
              ProtoReader.NoteObject(newInstance, source);
              instance = newInstance;
            }
            // The current chunk_position is handed to the nested Read. A null result leaves the
            // field unchanged.
            protocol.pChunkPosition oldValue = instance.chunk_position;
            ProtoBuf.SubItemToken tok = ProtoReader.StartSubItem(source);
            protocol.pChunkPosition newValue = Read(oldValue, source);
            ProtoReader.EndSubItem(tok, source);
            if (
            newValue != null) {
              instance.chunk_position = newValue;
            }
          }
          break;
          case 2:
          {
            if (instance == null) {
              protocol.pOpenBlockEntityAction newInstance1 = new protocol.pOpenBlockEntityAction();
              ProtoReader.NoteObject(newInstance1, source);
              instance = newInstance1;
            }
            // The decoded index is stored with no bounds check against any chunk size.
            int newValue = source.ReadInt32();
            instance.block_index = newValue;
          }
          break;
          default: {
            if (instance == null) {
              protocol.pOpenBlockEntityAction newInstance2 = new protocol.pOpenBlockEntityAction();
              ProtoReader.NoteObject(newInstance2, source);
              instance = newInstance2;
            }
            source.AppendExtensionData(instance);
          }
          break;
        }
      }
      if (instance == null) {
        protocol.pOpenBlockEntityAction newInstance3 = new protocol.pOpenBlockEntityAction();
        ProtoReader.NoteObject(newInstance3, source);
        instance = newInstance3;
      }
      return instance;
    }
    /// <summary>
    /// Writes error_code as field 1, but only for the enum values listed in the switch; the integer
    /// written equals the value's own number.
    /// </summary>
    private static void Write(protocol.pOpenBlockEntityFailedEvent instance, ProtoBuf.ProtoWriter dest) {
      if (((object)(instance)).GetType() != typeof(protocol.pOpenBlockEntityFailedEvent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pOpenBlockEntityFailedEvent), ((object)(instance)).GetType());
      protocol.ActionError val2 = instance.error_code;
      // The header is written before the value is checked. When the default branch throws, the
      // destination already holds this header with no value after it.
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // Accepted values are 1 to 5, 7 to 23, 25 to 49 and 51 to 85. For example, error_code 12 is
      // written as header 0x08 followed by varint 0x0C. A value of 0, 6, 24 or 50, any negative
      // value, or anything above 85 reaches the default branch.
      switch (((int)(val2)))
      {
        case 1:
        {
          ProtoWriter.WriteInt32(((int)(1)), dest);
        }
        break;
        case 2:
        {
          ProtoWriter.WriteInt32(((int)(2)), dest);
        }
        break;
        case 3:
        {
          ProtoWriter.WriteInt32(((int)(3)), dest);
        }
        break;
        case 4:
        {
          ProtoWriter.WriteInt32(((int)(4)), dest);
        }
        break;
        case 5:
        {
          ProtoWriter.WriteInt32(((int)(5)), dest);
        }
        break;
        case 7:
        {
          ProtoWriter.WriteInt32(((int)(7)), dest);
        }
        break;
        case 8:
        {
          ProtoWriter.WriteInt32(((int)(8)), dest);
        }
        break;
        case 9:
        {
          ProtoWriter.WriteInt32(((int)(9)), dest);
        }
        break;
        case 10:
        {
          ProtoWriter.WriteInt32(((int)(10)), dest);
        }
        break;
        case 11:
        {
          ProtoWriter.WriteInt32(((int)(11)), dest);
        }
        break;
        case 12:
        {
          ProtoWriter.WriteInt32(((int)(12)), dest);
        }
        break;
        case 13:
        {
          ProtoWriter.WriteInt32(((int)(13)), dest);
        }
        break;
        case 14:
        {
          ProtoWriter.WriteInt32(((int)(14)), dest);
        }
        break;
        case 15:
        {
          ProtoWriter.WriteInt32(((int)(15)), dest);
        }
        break;
        case 16:
        {
          ProtoWriter.WriteInt32(((int)(16)), dest);
        }
        break;
        case 17:
        {
          ProtoWriter.WriteInt32(((int)(17)), dest);
        }
        break;
        case 18:
        {
          ProtoWriter.WriteInt32(((int)(18)), dest);
        }
        break;
        case 19:
        {
          ProtoWriter.WriteInt32(((int)(19)), dest);
        }
        break;
        case 20:
        {
          ProtoWriter.WriteInt32(((int)(20)), dest);
        }
        break;
        case 21:
        {
          ProtoWriter.WriteInt32(((int)(21)), dest);
        }
        break;
        case 22:
        {
          ProtoWriter.WriteInt32(((int)(22)), dest);
        }
        break;
        case 23:
        {
          ProtoWriter.WriteInt32(((int)(23)), dest);
        }
        break;
        case 25:
        {
          ProtoWriter.WriteInt32(((int)(25)), dest);
        }
        break;
        case 26:
        {
          ProtoWriter.WriteInt32(((int)(26)), dest);
        }
        break;
        case 27:
        {
          ProtoWriter.WriteInt32(((int)(27)), dest);
        }
        break;
        case 28:
        {
          ProtoWriter.WriteInt32(((int)(28)), dest);
        }
        break;
        case 29:
        {
          ProtoWriter.WriteInt32(((int)(29)), dest);
        }
        break;
        case 30:
        {
          ProtoWriter.WriteInt32(((int)(30)), dest);
        }
        break;
        case 31:
        {
          ProtoWriter.WriteInt32(((int)(31)), dest);
        }
        break;
        case 32:
        {
          ProtoWriter.WriteInt32(((int)(32)), dest);
        }
        break;
        case 33:
        {
          ProtoWriter.WriteInt32(((int)(33)), dest);
        }
        break;
        case 34:
        {
          ProtoWriter.WriteInt32(((int)(34)), dest);
        }
        break;
        case 35:
        {
          ProtoWriter.WriteInt32(((int)(35)), dest);
        }
        break;
        case 36:
        {
          ProtoWriter.WriteInt32(((int)(36)), dest);
        }
        break;
        case 37:
        {
          ProtoWriter.WriteInt32(((int)(37)), dest);
        }
        break;
        case 38:
        {
          ProtoWriter.WriteInt32(((int)(38)), dest);
        }
        break;
        case 39:
        {
          ProtoWriter.WriteInt32(((int)(39)), dest);
        }
        break;
        case 40:
        {
          ProtoWriter.WriteInt32(((int)(40)), dest);
        }
        break;
        case 41:
        {
          ProtoWriter.WriteInt32(((int)(41)), dest);
        }
        break;
        case 42:
        {
          ProtoWriter.WriteInt32(((int)(42)), dest);
        }
        break;
        case 43:
        {
          ProtoWriter.WriteInt32(((int)(43)), dest);
        }
        break;
        case 44:
        {
          ProtoWriter.WriteInt32(((int)(44)), dest);
        }
        break;
        case 45:
        {
          ProtoWriter.WriteInt32(((int)(45)), dest);
        }
        break;
        case 46:
        {
          ProtoWriter.WriteInt32(((int)(46)), dest);
        }
        break;
        case 47:
        {
          ProtoWriter.WriteInt32(((int)(47)), dest);
        }
        break;
        case 48:
        {
          ProtoWriter.WriteInt32(((int)(48)), dest);
        }
        break;
        case 49:
        {
          ProtoWriter.WriteInt32(((int)(49)), dest);
        }
        break;
        case 51:
        {
          ProtoWriter.WriteInt32(((int)(51)), dest);
        }
        break;
        case 52:
        {
          ProtoWriter.WriteInt32(((int)(52)), dest);
        }
        break;
        case 53:
        {
          ProtoWriter.WriteInt32(((int)(53)), dest);
        }
        break;
        case 54:
        {
          ProtoWriter.WriteInt32(((int)(54)), dest);
        }
        break;
        case 55:
        {
          ProtoWriter.WriteInt32(((int)(55)), dest);
        }
        break;
        case 56:
        {
          ProtoWriter.WriteInt32(((int)(56)), dest);
        }
        break;
        case 57:
        {
          ProtoWriter.WriteInt32(((int)(57)), dest);
        }
        break;
        case 58:
        {
          ProtoWriter.WriteInt32(((int)(58)), dest);
        }
        break;
        case 59:
        {
          ProtoWriter.WriteInt32(((int)(59)), dest);
        }
        break;
        case 60:
        {
          ProtoWriter.WriteInt32(((int)(60)), dest);
        }
        break;
        case 61:
        {
          ProtoWriter.WriteInt32(((int)(61)), dest);
        }
        break;
        case 62:
        {
          ProtoWriter.WriteInt32(((int)(62)), dest);
        }
        break;
        case 63:
        {
          ProtoWriter.WriteInt32(((int)(63)), dest);
        }
        break;
        case 64:
        {
          ProtoWriter.WriteInt32(((int)(64)), dest);
        }
        break;
        case 65:
        {
          ProtoWriter.WriteInt32(((int)(65)), dest);
        }
        break;
        case 66:
        {
          ProtoWriter.WriteInt32(((int)(66)), dest);
        }
        break;
        case 67:
        {
          ProtoWriter.WriteInt32(((int)(67)), dest);
        }
        break;
        case 68:
        {
          ProtoWriter.WriteInt32(((int)(68)), dest);
        }
        break;
        case 69:
        {
          ProtoWriter.WriteInt32(((int)(69)), dest);
        }
        break;
        case 70:
        {
          ProtoWriter.WriteInt32(((int)(70)), dest);
        }
        break;
        case 71:
        {
          ProtoWriter.WriteInt32(((int)(71)), dest);
        }
        break;
        case 72:
        {
          ProtoWriter.WriteInt32(((int)(72)), dest);
        }
        break;
        case 73:
        {
          ProtoWriter.WriteInt32(((int)(73)), dest);
        }
        break;
        case 74:
        {
          ProtoWriter.WriteInt32(((int)(74)), dest);
        }
        break;
        case 75:
        {
          ProtoWriter.WriteInt32(((int)(75)), dest);
        }
        break;
        case 76:
        {
          ProtoWriter.WriteInt32(((int)(76)), dest);
        }
        break;
        case 77:
        {
          ProtoWriter.WriteInt32(((int)(77)), dest);
        }
        break;
        case 78:
        {
          ProtoWriter.WriteInt32(((int)(78)), dest);
        }
        break;
        case 79:
        {
          ProtoWriter.WriteInt32(((int)(79)), dest);
        }
        break;
        case 80:
        {
          ProtoWriter.WriteInt32(((int)(80)), dest);
        }
        break;
        case 81:
        {
          ProtoWriter.WriteInt32(((int)(81)), dest);
        }
        break;
        case 82:
        {
          ProtoWriter.WriteInt32(((int)(82)), dest);
        }
        break;
        case 83:
        {
          ProtoWriter.WriteInt32(((int)(83)), dest);
        }
        break;
        case 84:
        {
          ProtoWriter.WriteInt32(((int)(84)), dest);
        }
        break;
        case 85:
        {
          ProtoWriter.WriteInt32(((int)(85)), dest);
        }
        break;
        // ThrowEnumException reports the unlisted value through the writer and throws, so
        // AppendExtensionData below is not reached for such values.
        default: ProtoWriter.ThrowEnumException(dest, val2); break;
      }
      // Retained unknown fields follow the enum value, as in the other Write overloads.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
  }
