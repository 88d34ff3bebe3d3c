using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
using System;
using System.Collections.Generic;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Reads pChunkExtraData. Field 1 holds pBlockEntity items and field 2 holds pMapEntity items.
    /// Any other field number is kept as extension data. An instance is created lazily, so a null
    /// argument is allowed and an empty message still yields a new object.
    /// </summary>
    private static global::protocol.pChunkExtraData Read(global::protocol.pChunkExtraData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new global::protocol.pChunkExtraData();
                            // The object is registered with the reader as soon as it exists,
                            // before any nested item is read, so reference tracking sees the
                            // parent first.
                            ProtoReader.NoteObject(instance, source);
                        }
                        List<global::protocol.pBlockEntity> list = instance.block_entity;
                        if (list == null)
                            list = new List<global::protocol.pBlockEntity>();
                        // The field number is captured so that the loop below reads a whole run of
                        // back-to-back repeats of this field in one pass. TryReadFieldHeader only
                        // consumes the next header when it carries the same number. A different
                        // number is left for the outer loop.
                        int num = source.FieldNumber;
                        do
                        {
                            List<global::protocol.pBlockEntity> obj = list;
                            // Each entity is a length-prefixed sub-message. StartSubItem and
                            // EndSubItem bound the nested Read to that length, so a nested reader
                            // cannot run past its own bytes into the next field.
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            // A null instance is passed, so every element is a fresh object, never
                            // one reused from an earlier item.
                            global::protocol.pBlockEntity instance1 = LorleTix.Read((global::protocol.pBlockEntity)null, source);
                            ProtoReader.EndSubItem(token, source);
                            obj.Add(instance1);
                        }
                        while (source.TryReadFieldHeader(num));
                        // continue returns to the outer loop, whose ReadFieldHeader picks up the
                        // header that ended the run.
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new global::protocol.pChunkExtraData();
                            ProtoReader.NoteObject(instance, source);
                        }
                        List<global::protocol.pMapEntity> list = instance.map_entity;
                        if (list == null)
                            list = new List<global::protocol.pMapEntity>();
                        // The same run-of-repeats pattern as field 1. A field 2 run that is split
                        // by other fields enters this case again for each run.
                        int num = source.FieldNumber;
                        do
                        {
                            List<global::protocol.pMapEntity> obj = list;
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            global::protocol.pMapEntity instance1 = LorleTix.Read((global::protocol.pMapEntity)null, source);
                            ProtoReader.EndSubItem(token, source);
                            obj.Add(instance1);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    }
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkExtraData();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Unknown fields are stored on the instance rather than skipped, so a later
                    // Write can emit them again after the known fields.
                    source.AppendExtensionData(instance);
                    continue;
            }
        // Reached when the message has no fields at all. The caller still gets a non-null,
        // registered object, never null.
        if (instance == null)
        {
            instance = new global::protocol.pChunkExtraData();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a chunk position as two zigzag varints, x as field 1 and z as field 2. Both fields
    /// are always written, even when zero. The output for a zero position is therefore never empty.
    /// </summary>
    private static void Write(global::protocol.pChunkPosition instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived class would carry fields this writer does not
        // know, so it is rejected instead of being written partially.
        if (instance.GetType() != typeof(global::protocol.pChunkPosition))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pChunkPosition), instance.GetType());
        int x = instance.x;
        // SignedVariant means zigzag encoding, so small negative coordinates stay short. For
        // example, -1 goes on the wire as 1, 1 as 2, and -3 as 5, each in one byte. Plain varints
        // would spend ten bytes on any negative value.
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(x, dest);
        int z = instance.z;
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(z, dest);
        // Extension data captured on read is appended after the known fields, so unknown fields
        // survive a read and write round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a chunk position. A missing x or z leaves that member at whatever value the instance
    /// already held, which for a new instance is the constructor value.
    /// </summary>
    private static global::protocol.pChunkPosition Read(global::protocol.pChunkPosition instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // A field number of 0 marks the end, so the loop stops at the sub-item boundary set by the
        // caller.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // Creation is lazy, the same in every branch, so whichever field arrives first
                    // builds and registers the object.
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkPosition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The hint must match the writer's SignedVariant. Without it, the varint would
                    // be read unzigzagged, and -1 (sent as 1) would come back as 1.
                    source.Hint(WireType.SignedVariant);
                    // A field that repeats overwrites the earlier value, so the last occurrence
                    // wins.
                    int num1 = source.ReadInt32();
                    instance.x = num1;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkPosition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Same zigzag hint as for x. The two coordinates must be encoded the same way
                    // on both sides.
                    source.Hint(WireType.SignedVariant);
                    int num2 = source.ReadInt32();
                    instance.z = num2;
                    continue;
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pChunkPosition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            instance = new global::protocol.pChunkPosition();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the cleanup action. Each chunk position is written as its own field 1 entry, one
    /// length-delimited sub-message per element, in list order. A null list writes no entries, and
    /// an empty list writes none either, so on the wire the two cases cannot be told apart.
    /// </summary>
    private static void Write(global::protocol.pCleanupRentedChunksAction instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::protocol.pCleanupRentedChunksAction))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pCleanupRentedChunksAction), instance.GetType());
        // The list is read once up front. Changing it while the write is running would disturb the
        // enumeration.
        List<global::protocol.pChunkPosition> list = instance.chunk_positions;
        if (list != null)
            foreach (global::protocol.pChunkPosition instance1 in list)
            {
                // WireType.String is the length-delimited wire type used for nested messages. It
                // must match the reader's StartSubItem, which expects a length prefix.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The token records where the length prefix goes. EndSubItem must be called with
                // the same token after the nested Write so the prefix receives the nested
                // message's size.
                SubItemToken token = ProtoWriter.StartSubItem(instance1, dest);
                LorleTix.Write(instance1, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the cleanup action. Each field 1 run is decoded element by element into chunk
    /// positions, and every other field is kept as extension data.
    /// </summary>
    private static global::protocol.pCleanupRentedChunksAction Read(global::protocol.pCleanupRentedChunksAction instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The loop ends at the end of this message's bytes, including when the message is empty.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new global::protocol.pCleanupRentedChunksAction();
                            ProtoReader.NoteObject(instance, source);
                        }
                        List<global::protocol.pChunkPosition> list = instance.chunk_positions;
                        if (list == null)
                            list = new List<global::protocol.pChunkPosition>();
                        // The loop reads consecutive field 1 entries in one pass. Positions that
                        // are interleaved with other fields come through several passes of the
                        // outer loop.
                        int num = source.FieldNumber;
                        do
                        {
                            List<global::protocol.pChunkPosition> obj = list;
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each position gets a fresh instance, and its x and z are decoded
                            // with the zigzag hint inside that Read.
                            global::protocol.pChunkPosition instance1 = LorleTix.Read((global::protocol.pChunkPosition)null, source);
                            ProtoReader.EndSubItem(token, source);
                            obj.Add(instance1);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    }
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pCleanupRentedChunksAction();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        if (instance == null)
        {
            instance = new global::protocol.pCleanupRentedChunksAction();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the failure event. The only field is the error code, written as field 1, a plain
    /// varint.
    /// </summary>
    private static void Write(global::protocol.pCleanupRentedChunksFailedEvent instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::protocol.pCleanupRentedChunksFailedEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pCleanupRentedChunksFailedEvent), instance.GetType());
        // Each ActionError member is mapped to a fixed wire number rather than written as its
        // numeric enum value. The numbers form the contract with the peer, and the reader below
        // must use the identical table. Changing one number on one side silently decodes a
        // different error.
        var prop = instance.error_code;
        // The header is written before the value is checked. An unmapped value therefore throws
        // after the header is already in the output, so the destination should be discarded on
        // failure.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // The wire numbers skip 6, 24 and 50. No member here maps to them, and the reader rejects
        // them as unknown.
        switch (prop)
        {
            case ActionError.RentOutOfRange:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case ActionError.RentNoFreeChunks:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case ActionError.RentUnknownFailure:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case ActionError.RentOutOfMemory:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case ActionError.RentPoolNotApproved:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case ActionError.GetChunkInvalidRentalId:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case ActionError.GetChunkOutOfBounds:
                ProtoWriter.WriteInt32(8, dest);
                break;
            case ActionError.GetChunkUnknownFailure:
                ProtoWriter.WriteInt32(9, dest);
                break;
            case ActionError.GetChunkDifferentVersion:
                ProtoWriter.WriteInt32(10, dest);
                break;
            case ActionError.GetChunkTooManyRequests:
                ProtoWriter.WriteInt32(11, dest);
                break;
            case ActionError.UpdateChunkInvalidRentalId:
                ProtoWriter.WriteInt32(12, dest);
                break;
            case ActionError.UpdateChunkOutOfBounds:
                ProtoWriter.WriteInt32(13, dest);
                break;
            case ActionError.UpdateChunkUnknownFailure:
                ProtoWriter.WriteInt32(14, dest);
                break;
            case ActionError.UpdateChunkDifferentVersion:
                ProtoWriter.WriteInt32(15, dest);
                break;
            case ActionError.UpdateChunkTooManyRequests:
                ProtoWriter.WriteInt32(16, dest);
                break;
            case ActionError.DowngradePoolOutOfRange:
                ProtoWriter.WriteInt32(17, dest);
                break;
            case ActionError.DowngradePoolUnknownFailure:
                ProtoWriter.WriteInt32(18, dest);
                break;
            case ActionError.DowngradePoolNotApproved:
                ProtoWriter.WriteInt32(19, dest);
                break;
            case ActionError.DowngradePoolTooManyRequests:
                ProtoWriter.WriteInt32(20, dest);
                break;
            case ActionError.SwapChunksBufferNotEmpty:
                ProtoWriter.WriteInt32(21, dest);
                break;
            case ActionError.SwapChunksUnknownFailure:
                ProtoWriter.WriteInt32(22, dest);
                break;
            case ActionError.SwapChunksTooManyRequests:
                ProtoWriter.WriteInt32(23, dest);
                break;
            case ActionError.CleanupChunksUnknownFailure:
                ProtoWriter.WriteInt32(25, dest);
                break;
            case ActionError.CleanupChunksDifferentServer:
                ProtoWriter.WriteInt32(26, dest);
                break;
            case ActionError.CleanupChunksFailsafeMode:
                ProtoWriter.WriteInt32(27, dest);
                break;
            case ActionError.CreateRoomTooManyRequests:
                ProtoWriter.WriteInt32(28, dest);
                break;
            case ActionError.CreateRoomUnknownServerError:
                ProtoWriter.WriteInt32(29, dest);
                break;
            case ActionError.CreateRoomInvalidRentalId:
                ProtoWriter.WriteInt32(30, dest);
                break;
            case ActionError.CreateRoomAlreadyExists:
                ProtoWriter.WriteInt32(31, dest);
                break;
            case ActionError.GetHeightMapUnknownFailure:
                ProtoWriter.WriteInt32(32, dest);
                break;
            case ActionError.GetHeightMapOutOfBounds:
                ProtoWriter.WriteInt32(33, dest);
                break;
            case ActionError.GetHeightMapTooManyRequests:
                ProtoWriter.WriteInt32(34, dest);
                break;
            case ActionError.GetHeightMapInvalidRentalId:
                ProtoWriter.WriteInt32(35, dest);
                break;
            case ActionError.SwapChunksSameRental:
                ProtoWriter.WriteInt32(36, dest);
                break;
            case ActionError.SwapChunksInsufficientCapacity:
                ProtoWriter.WriteInt32(37, dest);
                break;
            case ActionError.SavePoolRentalOutOfMemory:
                ProtoWriter.WriteInt32(38, dest);
                break;
            case ActionError.SavePoolRentalUnknownFailure:
                ProtoWriter.WriteInt32(39, dest);
                break;
            case ActionError.SavePoolRentalTooManyRequests:
                ProtoWriter.WriteInt32(40, dest);
                break;
            case ActionError.GetRoomsUnknownFailure:
                ProtoWriter.WriteInt32(41, dest);
                break;
            case ActionError.GetRoomsTooManyRequests:
                ProtoWriter.WriteInt32(42, dest);
                break;
            case ActionError.RoomsDeleteRoomTooManyRequests:
                ProtoWriter.WriteInt32(43, dest);
                break;
            case ActionError.RoomsDeleteRoomUnknownServerError:
                ProtoWriter.WriteInt32(44, dest);
                break;
            case ActionError.RoomsDeleteRoomInvalidRentalId:
                ProtoWriter.WriteInt32(45, dest);
                break;
            case ActionError.LightMapNotFound:
                ProtoWriter.WriteInt32(46, dest);
                break;
            case ActionError.SuppressChunkUpdateTooManyRequests:
                ProtoWriter.WriteInt32(47, dest);
                break;
            case ActionError.ResumeChunkUpdateTooManyRequests:
                ProtoWriter.WriteInt32(48, dest);
                break;
            case ActionError.ResumeChunkUpdateAlreadyResumed:
                ProtoWriter.WriteInt32(49, dest);
                break;
            case ActionError.GetRoomMetaInvalidArguments:
                ProtoWriter.WriteInt32(51, dest);
                break;
            case ActionError.GetRoomMetaInvalidRoomId:
                ProtoWriter.WriteInt32(52, dest);
                break;
            case ActionError.GetRoomMetaUnknownFailure:
                ProtoWriter.WriteInt32(53, dest);
                break;
            case ActionError.SetRoomMetaInvalidArguments:
                ProtoWriter.WriteInt32(54, dest);
                break;
            case ActionError.SetRoomMetaInvalidRoomId:
                ProtoWriter.WriteInt32(55, dest);
                break;
            case ActionError.SetRoomMetaForbidden:
                ProtoWriter.WriteInt32(56, dest);
                break;
            case ActionError.SetRoomMetaUnknownFailure:
                ProtoWriter.WriteInt32(57, dest);
                break;
            case ActionError.RemoveRoomMetaInvalidArguments:
                ProtoWriter.WriteInt32(58, dest);
                break;
            case ActionError.RemoveRoomMetaInvalidRoomId:
                ProtoWriter.WriteInt32(59, dest);
                break;
            case ActionError.RemoveRoomMetaUnknownFailure:
                ProtoWriter.WriteInt32(60, dest);
                break;
            case ActionError.GetRoomAccessRoomNotSynced:
                ProtoWriter.WriteInt32(61, dest);
                break;
            case ActionError.GetRoomAccessUnknownFailure:
                ProtoWriter.WriteInt32(62, dest);
                break;
            case ActionError.GrantRoomAccessRoomNotSynced:
                ProtoWriter.WriteInt32(63, dest);
                break;
            case ActionError.GrantRoomAccessTargetAlreadyHasRoleInRoom:
                ProtoWriter.WriteInt32(64, dest);
                break;
            case ActionError.GrantRoomAccessForbidden:
                ProtoWriter.WriteInt32(65, dest);
                break;
            case ActionError.GrantRoomAccessUnknownFailure:
                ProtoWriter.WriteInt32(66, dest);
                break;
            case ActionError.RevokeRoomAccessRoomNotSynced:
                ProtoWriter.WriteInt32(67, dest);
                break;
            case ActionError.RevokeRoomAccessForbidden:
                ProtoWriter.WriteInt32(68, dest);
                break;
            case ActionError.RevokeRoomAccessTargetDoesNotHaveRoleInRoom:
                ProtoWriter.WriteInt32(69, dest);
                break;
            case ActionError.RevokeRoomAccessUnknownFailure:
                ProtoWriter.WriteInt32(70, dest);
                break;
            case ActionError.RoomsAddRoomTooManyRequests:
                ProtoWriter.WriteInt32(71, dest);
                break;
            case ActionError.RoomsAddRoomUnknownServerError:
                ProtoWriter.WriteInt32(72, dest);
                break;
            case ActionError.RoomsAddRoomInvalidRentalId:
                ProtoWriter.WriteInt32(73, dest);
                break;
            case ActionError.RoomsAddRoomAlreadyExists:
                ProtoWriter.WriteInt32(74, dest);
                break;
            case ActionError.GetRoomOwnersCallerDoesNotHaveOwnership:
                ProtoWriter.WriteInt32(75, dest);
                break;
            case ActionError.GetRoomOwnersUnknownFailure:
                ProtoWriter.WriteInt32(76, dest);
                break;
            case ActionError.ClaimRoomOwnershipRoomMetaAlreadySet:
                ProtoWriter.WriteInt32(77, dest);
                break;
            case ActionError.ClaimRoomOwnershipRoomNotSynced:
                ProtoWriter.WriteInt32(78, dest);
                break;
            case ActionError.ClaimRoomOwnershipTargetAlreadyHasRoleInRoom:
                ProtoWriter.WriteInt32(79, dest);
                break;
            case ActionError.ClaimRoomOwnershipForbidden:
                ProtoWriter.WriteInt32(80, dest);
                break;
            case ActionError.ClaimRoomOwnershipUnknownFailure:
                ProtoWriter.WriteInt32(81, dest);
                break;
            case ActionError.GetLocalRoomUnknownAction:
                ProtoWriter.WriteInt32(82, dest);
                break;
            case ActionError.GetLocalRoomForbidden:
                ProtoWriter.WriteInt32(83, dest);
                break;
            case ActionError.GetLocalRoomUnknownServerError:
                ProtoWriter.WriteInt32(84, dest);
                break;
            case ActionError.GetLocalRoomInvalidArguments:
                ProtoWriter.WriteInt32(85, dest);
                break;
            // Any ActionError member not listed, including the enum's default value if it is not
            // one of the cases, makes the write throw rather than send a number the peer cannot
            // decode.
            default:
                ProtoWriter.ThrowEnumException(dest, prop);
                break;
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the failure event. Wire numbers are translated back through the same table the writer
    /// uses, and an unlisted number throws instead of producing an undefined enum value.
    /// </summary>
    private static global::protocol.pCleanupRentedChunksFailedEvent Read(global::protocol.pCleanupRentedChunksFailedEvent instance, global::ProtoBuf.ProtoReader source)
    {
        // Declared outside the loop and overwritten on each field 1. If field 1 never appears,
        // error_code is not assigned here and keeps the instance's own value.
        ActionError actionError = default(ActionError);
        int fieldNumber;
        // The loop ends at the end of the message. Fields other than 1 are preserved, not dropped.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new global::protocol.pCleanupRentedChunksFailedEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // The value is read as a plain varint with no zigzag hint, matching the
                        // writer's Variant wire type. Negative numbers are not valid codes and
                        // reach the default case.
                        int num = source.ReadInt32();
                        switch (num)
                        {
                            case 1:
                                actionError = ActionError.RentOutOfRange;
                                break;
                            case 2:
                                actionError = ActionError.RentNoFreeChunks;
                                break;
                            case 3:
                                actionError = ActionError.RentUnknownFailure;
                                break;
                            case 4:
                                actionError = ActionError.RentOutOfMemory;
                                break;
                            case 5:
                                actionError = ActionError.RentPoolNotApproved;
                                break;
                            case 7:
                                actionError = ActionError.GetChunkInvalidRentalId;
                                break;
                            case 8:
                                actionError = ActionError.GetChunkOutOfBounds;
                                break;
                            case 9:
                                actionError = ActionError.GetChunkUnknownFailure;
                                break;
                            case 10:
                                actionError = ActionError.GetChunkDifferentVersion;
                                break;
                            case 11:
                                actionError = ActionError.GetChunkTooManyRequests;
                                break;
                            case 12:
                                actionError = ActionError.UpdateChunkInvalidRentalId;
                                break;
                            case 13:
                                actionError = ActionError.UpdateChunkOutOfBounds;
                                break;
                            case 14:
                                actionError = ActionError.UpdateChunkUnknownFailure;
                                break;
                            case 15:
                                actionError = ActionError.UpdateChunkDifferentVersion;
                                break;
                            case 16:
                                actionError = ActionError.UpdateChunkTooManyRequests;
                                break;
                            case 17:
                                actionError = ActionError.DowngradePoolOutOfRange;
                                break;
                            case 18:
                                actionError = ActionError.DowngradePoolUnknownFailure;
                                break;
                            case 19:
                                actionError = ActionError.DowngradePoolNotApproved;
                                break;
                            case 20:
                                actionError = ActionError.DowngradePoolTooManyRequests;
                                break;
                            case 21:
                                actionError = ActionError.SwapChunksBufferNotEmpty;
                                break;
                            case 22:
                                actionError = ActionError.SwapChunksUnknownFailure;
                                break;
                            case 23:
                                actionError = ActionError.SwapChunksTooManyRequests;
                                break;
                            case 25:
                                actionError = ActionError.CleanupChunksUnknownFailure;
                                break;
                            case 26:
                                actionError = ActionError.CleanupChunksDifferentServer;
                                break;
                            case 27:
                                actionError = ActionError.CleanupChunksFailsafeMode;
                                break;
                            case 28:
                                actionError = ActionError.CreateRoomTooManyRequests;
                                break;
                            case 29:
                                actionError = ActionError.CreateRoomUnknownServerError;
                                break;
                            case 30:
                                actionError = ActionError.CreateRoomInvalidRentalId;
                                break;
                            case 31:
                                actionError = ActionError.CreateRoomAlreadyExists;
                                break;
                            case 32:
                                actionError = ActionError.GetHeightMapUnknownFailure;
                                break;
                            case 33:
                                actionError = ActionError.GetHeightMapOutOfBounds;
                                break;
                            case 34:
                                actionError = ActionError.GetHeightMapTooManyRequests;
                                break;
                            case 35:
                                actionError = ActionError.GetHeightMapInvalidRentalId;
                                break;
                            case 36:
                                actionError = ActionError.SwapChunksSameRental;
                                break;
                            case 37:
                                actionError = ActionError.SwapChunksInsufficientCapacity;
                                break;
                            case 38:
                                actionError = ActionError.SavePoolRentalOutOfMemory;
                                break;
                            case 39:
                                actionError = ActionError.SavePoolRentalUnknownFailure;
                                break;
                            case 40:
                                actionError = ActionError.SavePoolRentalTooManyRequests;
                                break;
                            case 41:
                                actionError = ActionError.GetRoomsUnknownFailure;
                                break;
                            case 42:
                                actionError = ActionError.GetRoomsTooManyRequests;
                                break;
                            case 43:
                                actionError = ActionError.RoomsDeleteRoomTooManyRequests;
                                break;
                            case 44:
                                actionError = ActionError.RoomsDeleteRoomUnknownServerError;
                                break;
                            case 45:
                                actionError = ActionError.RoomsDeleteRoomInvalidRentalId;
                                break;
                            case 46:
                                actionError = ActionError.LightMapNotFound;
                                break;
                            case 47:
                                actionError = ActionError.SuppressChunkUpdateTooManyRequests;
                                break;
                            case 48:
                                actionError = ActionError.ResumeChunkUpdateTooManyRequests;
                                break;
                            case 49:
                                actionError = ActionError.ResumeChunkUpdateAlreadyResumed;
                                break;
                            case 51:
                                actionError = ActionError.GetRoomMetaInvalidArguments;
                                break;
                            case 52:
                                actionError = ActionError.GetRoomMetaInvalidRoomId;
                                break;
                            case 53:
                                actionError = ActionError.GetRoomMetaUnknownFailure;
                                break;
                            case 54:
                                actionError = ActionError.SetRoomMetaInvalidArguments;
                                break;
                            case 55:
                                actionError = ActionError.SetRoomMetaInvalidRoomId;
                                break;
                            case 56:
                                actionError = ActionError.SetRoomMetaForbidden;
                                break;
                            case 57:
                                actionError = ActionError.SetRoomMetaUnknownFailure;
                                break;
                            case 58:
                                actionError = ActionError.RemoveRoomMetaInvalidArguments;
                                break;
                            case 59:
                                actionError = ActionError.RemoveRoomMetaInvalidRoomId;
                                break;
                            case 60:
                                actionError = ActionError.RemoveRoomMetaUnknownFailure;
                                break;
                            case 61:
                                actionError = ActionError.GetRoomAccessRoomNotSynced;
                                break;
                            case 62:
                                actionError = ActionError.GetRoomAccessUnknownFailure;
                                break;
                            case 63:
                                actionError = ActionError.GrantRoomAccessRoomNotSynced;
                                break;
                            case 64:
                                actionError = ActionError.GrantRoomAccessTargetAlreadyHasRoleInRoom;
                                break;
                            case 65:
                                actionError = ActionError.GrantRoomAccessForbidden;
                                break;
                            case 66:
                                actionError = ActionError.GrantRoomAccessUnknownFailure;
                                break;
                            case 67:
                                actionError = ActionError.RevokeRoomAccessRoomNotSynced;
                                break;
                            case 68:
                                actionError = ActionError.RevokeRoomAccessForbidden;
                                break;
                            case 69:
                                actionError = ActionError.RevokeRoomAccessTargetDoesNotHaveRoleInRoom;
                                break;
                            case 70:
                                actionError = ActionError.RevokeRoomAccessUnknownFailure;
                                break;
                            case 71:
                                actionError = ActionError.RoomsAddRoomTooManyRequests;
                                break;
                            case 72:
                                actionError = ActionError.RoomsAddRoomUnknownServerError;
                                break;
                            case 73:
                                actionError = ActionError.RoomsAddRoomInvalidRentalId;
                                break;
                            case 74:
                                actionError = ActionError.RoomsAddRoomAlreadyExists;
                                break;
                            case 75:
                                actionError = ActionError.GetRoomOwnersCallerDoesNotHaveOwnership;
                                break;
                            case 76:
                                actionError = ActionError.GetRoomOwnersUnknownFailure;
                                break;
                            case 77:
                                actionError = ActionError.ClaimRoomOwnershipRoomMetaAlreadySet;
                                break;
                            case 78:
                                actionError = ActionError.ClaimRoomOwnershipRoomNotSynced;
                                break;
                            case 79:
                                actionError = ActionError.ClaimRoomOwnershipTargetAlreadyHasRoleInRoom;
                                break;
                            case 80:
                                actionError = ActionError.ClaimRoomOwnershipForbidden;
                                break;
                            case 81:
                                actionError = ActionError.ClaimRoomOwnershipUnknownFailure;
                                break;
                            case 82:
                                actionError = ActionError.GetLocalRoomUnknownAction;
                                break;
                            case 83:
                                actionError = ActionError.GetLocalRoomForbidden;
                                break;
                            case 84:
                                actionError = ActionError.GetLocalRoomUnknownServerError;
                                break;
                            case 85:
                                actionError = ActionError.GetLocalRoomInvalidArguments;
                                break;
                            // Rejects 0, negative values, the gaps 6, 24 and 50, and anything
                            // above 85. This keeps a newer peer's codes from being accepted as
                            // some other error.
                            default:
                                source.ThrowEnumException(typeof(ActionError), num);
                                break;
                        }
                        // A repeated field 1 overwrites the earlier value, so the last code wins.
                        instance.error_code = actionError;
                        continue;
                    }
                default:
                    if (instance == null)
                    {
                        instance = new global::protocol.pCleanupRentedChunksFailedEvent();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            instance = new global::protocol.pCleanupRentedChunksFailedEvent();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the success event. It has no fields of its own, so the output is only the extension
    /// data carried over from a read, and it is empty otherwise.
    /// </summary>
    private static void Write(global::protocol.pCleanupRentedChunksSucceededEvent instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The exact-type check still applies even though there are no fields, so derived types are
        // rejected consistently with the other messages.
        if (instance.GetType() != typeof(global::protocol.pCleanupRentedChunksSucceededEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pCleanupRentedChunksSucceededEvent), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the success event. Every field number is unknown to this type, so each field that is
    /// present is stored as extension data. An empty message yields a new, registered instance.
    /// </summary>
    private static global::protocol.pCleanupRentedChunksSucceededEvent Read(global::protocol.pCleanupRentedChunksSucceededEvent instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The instance is created inside the loop only when the first field arrives. The check
            // after the loop covers a message with no fields.
            if (instance == null)
            {
                instance = new global::protocol.pCleanupRentedChunksSucceededEvent();
                ProtoReader.NoteObject(instance, source);
            }
            // AppendExtensionData consumes the current field's value. Without it, the next
            // ReadFieldHeader would start in the middle of that value.
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new global::protocol.pCleanupRentedChunksSucceededEvent();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
