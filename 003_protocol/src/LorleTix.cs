/*
 * Validates and serializes four enum types for protobuf-net inside a TypeModel subclass, writing
 * each as the varint field number 1. Each enum has one range check that both its Write and Read
 * call, so writing and reading accept exactly the same numbers. Write emits the field header, then
 * either the number or the library's enum exception. Read takes a reader already positioned on the
 * value, reads an Int32, and either casts it back or raises the enum exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel {
    
    /// <summary>
    /// Static and readonly, so one map from Type to int is shared by the whole class and its
    /// reference is fixed once the type is initialized.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;

    private static bool IsDefinedActionError(int value) {
        // Accepts 1 through 85 with gaps: 5 and 7 pass, while 6, 24, 50, 0 and 86 all fail.
        return value >= 1 && value <= 85 && value != 6 && value != 24 && value != 50;
    }

    private static bool IsDefinedExchangeType(int value) {
        // Zero is rejected here, unlike HandGesture and MovementType, whose ranges start at 0.
        return value >= 1 && value <= 4;
    }

    private static bool IsDefinedHandGesture(int value) {
        return value >= 0 && value <= 3;
    }

    private static bool IsDefinedMovementType(int value) {
        return value >= 0 && value <= 6;
    }

    private static void Write(protocol.ActionError value, ProtoBuf.ProtoWriter writer) {
        // The header goes out before the value is checked, so an invalid value raises the
        // exception after its header is already in the output.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        int number = (int)value;
        if (IsDefinedActionError(number)) {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    private static protocol.ActionError Read(protocol.ActionError value, ProtoBuf.ProtoReader reader) {
        int number = reader.ReadInt32();
        if (IsDefinedActionError(number)) {
            return (protocol.ActionError)number;
        }
        // The default return after this call only satisfies the compiler's rule that every path
        // returns a value.
        reader.ThrowEnumException(typeof(protocol.ActionError), number);
        return default(protocol.ActionError);
    }

    private static void Write(protocol.ExchangeType value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        int number = (int)value;
        if (IsDefinedExchangeType(number)) {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    private static protocol.ExchangeType Read(protocol.ExchangeType value, ProtoBuf.ProtoReader reader) {
        int number = reader.ReadInt32();
        if (IsDefinedExchangeType(number)) {
            return (protocol.ExchangeType)number;
        }
        reader.ThrowEnumException(typeof(protocol.ExchangeType), number);
        return default(protocol.ExchangeType);
    }

    private static void Write(protocol.HandGesture value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        int number = (int)value;
        if (IsDefinedHandGesture(number)) {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    private static protocol.HandGesture Read(protocol.HandGesture value, ProtoBuf.ProtoReader reader) {
        int number = reader.ReadInt32();
        if (IsDefinedHandGesture(number)) {
            return (protocol.HandGesture)number;
        }
        reader.ThrowEnumException(typeof(protocol.HandGesture), number);
        return default(protocol.HandGesture);
    }

    private static void Write(protocol.MovementType value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        int number = (int)value;
        if (IsDefinedMovementType(number)) {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    private static protocol.MovementType Read(protocol.MovementType value, ProtoBuf.ProtoReader reader) {
        int number = reader.ReadInt32();
        if (IsDefinedMovementType(number)) {
            return (protocol.MovementType)number;
        }
        // Same check as Write: 0 to 6 are cast back directly, while 7 or -1 reach this call.
        reader.ThrowEnumException(typeof(protocol.MovementType), number);
        return default(protocol.MovementType);
    }
}
