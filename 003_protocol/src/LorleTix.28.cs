using System.Collections.Generic;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges protobuf fields into an existing pTeleportAction, or into a new one if a is null.
    /// Field 1 is the target chunk position (a nested message), field 2 is the target user id
    /// (int64), and field 3 is the portal direction (an enum varint). Any other field is kept as
    /// extension data, so unknown fields survive a read and a later write.
    /// </summary>
    private static protocol.pTeleportAction Read(protocol.pTeleportAction a, ProtoBuf.ProtoReader b)
    {
        // Holds the last decoded direction. Each valid wire value overwrites it, and an invalid
        // value throws before it is assigned.
        protocol.pDirection d = default(protocol.pDirection);
        int num;
        // A field header of zero or less means the end of this message or sub-item, so the loop
        // stops there.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The object is created lazily, only when the first field arrives. NoteObject
                // registers it with the reader so reference tracking can resolve it. The same
                // pattern repeats in every branch.
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pTeleportAction();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // The existing position is passed in so that a repeated field 1 merges into the
                // current value instead of replacing it, following protobuf merge rules.
                protocol.pChunkPosition arg = a.target_chunk_position;
                // StartSubItem and EndSubItem must bracket the nested read. They confine the
                // reader to the length-prefixed bytes of this field, so a nested read cannot run
                // past its own bytes.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                protocol.pChunkPosition pChunkPosition = LorleTix.Read(arg, b);
                ProtoBuf.ProtoReader.EndSubItem(token, b);
                protocol.pChunkPosition pChunkPosition2 = pChunkPosition;
                // The property is overwritten only when the nested read produced an object, so a
                // null result never clears an existing position.
                bool flag2 = pChunkPosition2 != null;
                if (flag2)
                {
                    a.target_chunk_position = pChunkPosition2;
                }
            }
            else
            {
                if (num == 2)
                {
                    bool flag3 = a == null;
                    if (flag3)
                    {
                        a = new protocol.pTeleportAction();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    // A repeated field 2 simply overwrites, so the last value on the wire wins.
                    long target_user_id = b.ReadInt64();
                    a.target_user_id = target_user_id;
                }
                else
                {
                    if (num == 3)
                    {
                        bool flag4 = a == null;
                        if (flag4)
                        {
                            a = new protocol.pTeleportAction();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Wire values map to directions as 1 North, 2 East, 3 West and 4 South.
                        // This numbering must match the writer for pDirection byte for byte. Zero,
                        // negative values and anything above 4 throw through ThrowEnumException
                        // rather than yielding a default direction.
                        int num2 = b.ReadInt32();
                        switch (num2)
                        {
                            case 1:
                                d = protocol.pDirection.North;
                                break;
                            case 2:
                                d = protocol.pDirection.East;
                                break;
                            case 3:
                                d = protocol.pDirection.West;
                                break;
                            case 4:
                                d = protocol.pDirection.South;
                                break;
                            default:
                                b.ThrowEnumException(typeof(protocol.pDirection), num2);
                                break;
                        }
                        protocol.pDirection pDirection = d;
                        a.portal_direction = pDirection;
                    }
                    else
                    {
                        // Covers every field number other than 1 to 3. The raw field is appended
                        // to a's extension data instead of being skipped.
                        bool flag5 = a == null;
                        if (flag5)
                        {
                            a = new protocol.pTeleportAction();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        b.AppendExtensionData(a);
                    }
                }
            }
        }
        // An empty message (no fields at all) still yields a fresh, registered instance, so
        // callers never receive null.
        bool flag6 = a == null;
        if (flag6)
        {
            a = new protocol.pTeleportAction();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Serialises a pTeleportFailedEvent as a single varint field 1 carrying the error code,
    /// followed by any preserved extension data.
    /// </summary>
    private static void Write(protocol.pTeleportFailedEvent a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is accepted. A subclass instance throws, because this writer knows
        // no fields beyond those of the base type.
        bool flag = !(a.GetType() == typeof(protocol.pTeleportFailedEvent));
        if (flag)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pTeleportFailedEvent), a.GetType());
        }
        protocol.ActionError actionError = a.error_code;
        // The header is written before the value is validated. An unmapped enum value therefore
        // throws after the header has already been emitted, and the output stream is not usable
        // after that.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, b);
        protocol.ActionError actionError2 = actionError;
        // Each ActionError member maps to a fixed wire number. The numbers are not contiguous: 6,
        // 24 and 50 are never produced. For example, InstanceLockInviteFriends writes 23 and
        // InstanceLockInvitePlus writes 25. These numbers must stay identical to the cases in the
        // matching Read method, or values will change meaning on a round trip.
        if (actionError2 == protocol.ActionError.InvalidPortal)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
        }
        else if (actionError2 == protocol.ActionError.NoEntryAccess)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
        }
        else if (actionError2 == protocol.ActionError.EntryBanned)
        {
            ProtoBuf.ProtoWriter.WriteInt32(3, b);
        }
        else if (actionError2 == protocol.ActionError.EntryBlocked)
        {
            ProtoBuf.ProtoWriter.WriteInt32(4, b);
        }
        else if (actionError2 == protocol.ActionError.UnknownFailure)
        {
            ProtoBuf.ProtoWriter.WriteInt32(5, b);
        }
        else if (actionError2 == protocol.ActionError.EntryRequirementsUnavailable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(7, b);
        }
        else if (actionError2 == protocol.ActionError.EntryRequirementsAndLocked)
        {
            ProtoBuf.ProtoWriter.WriteInt32(8, b);
        }
        else if (actionError2 == protocol.ActionError.EntryRequirementHiddenAge)
        {
            ProtoBuf.ProtoWriter.WriteInt32(9, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockEvent)
        {
            ProtoBuf.ProtoWriter.WriteInt32(10, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(11, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockGroup)
        {
            ProtoBuf.ProtoWriter.WriteInt32(12, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockInvite)
        {
            ProtoBuf.ProtoWriter.WriteInt32(13, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockInviteFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(14, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockInvitePlus)
        {
            ProtoBuf.ProtoWriter.WriteInt32(15, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockPrivateGroup)
        {
            ProtoBuf.ProtoWriter.WriteInt32(16, b);
        }
        else if (actionError2 == protocol.ActionError.EntryLockPublic)
        {
            ProtoBuf.ProtoWriter.WriteInt32(17, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockHiddenCreator)
        {
            ProtoBuf.ProtoWriter.WriteInt32(18, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(19, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockGroup)
        {
            ProtoBuf.ProtoWriter.WriteInt32(20, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockHidden)
        {
            ProtoBuf.ProtoWriter.WriteInt32(21, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockInvite)
        {
            ProtoBuf.ProtoWriter.WriteInt32(22, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockInviteFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(23, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockInvitePlus)
        {
            ProtoBuf.ProtoWriter.WriteInt32(25, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistent)
        {
            ProtoBuf.ProtoWriter.WriteInt32(26, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentHidden)
        {
            ProtoBuf.ProtoWriter.WriteInt32(27, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(28, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentPlus)
        {
            ProtoBuf.ProtoWriter.WriteInt32(29, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentSelective)
        {
            ProtoBuf.ProtoWriter.WriteInt32(30, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentSelectivePlus)
        {
            ProtoBuf.ProtoWriter.WriteInt32(31, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentSelectiveHidden)
        {
            ProtoBuf.ProtoWriter.WriteInt32(32, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentSelectiveFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(33, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentSelectivePlusFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(34, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPersistentSelectiveHiddenFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(35, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPublicFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(36, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPublicPlus)
        {
            ProtoBuf.ProtoWriter.WriteInt32(37, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPublicSelective)
        {
            ProtoBuf.ProtoWriter.WriteInt32(38, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPublicSelectivePlus)
        {
            ProtoBuf.ProtoWriter.WriteInt32(39, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPublicSelectiveFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(40, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceLockPublicSelectivePlusFriends)
        {
            ProtoBuf.ProtoWriter.WriteInt32(41, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceUserLimitReached)
        {
            ProtoBuf.ProtoWriter.WriteInt32(42, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceUserLimitReachedQueued)
        {
            ProtoBuf.ProtoWriter.WriteInt32(43, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceUserLimitReachedNotify)
        {
            ProtoBuf.ProtoWriter.WriteInt32(44, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceRejoinFailure)
        {
            ProtoBuf.ProtoWriter.WriteInt32(45, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceRejoinHomeFailure)
        {
            ProtoBuf.ProtoWriter.WriteInt32(46, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceRejoinHomeFailureRetry)
        {
            ProtoBuf.ProtoWriter.WriteInt32(47, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceRejoinHomeSecuredFailure)
        {
            ProtoBuf.ProtoWriter.WriteInt32(48, b);
        }
        else if (actionError2 == protocol.ActionError.InstanceRejoinHomeAuthenticationFailure)
        {
            ProtoBuf.ProtoWriter.WriteInt32(49, b);
        }
        else if (actionError2 == protocol.ActionError.RateLimit)
        {
            ProtoBuf.ProtoWriter.WriteInt32(51, b);
        }
        else if (actionError2 == protocol.ActionError.UseRate)
        {
            ProtoBuf.ProtoWriter.WriteInt32(52, b);
        }
        else if (actionError2 == protocol.ActionError.SpawnRate)
        {
            ProtoBuf.ProtoWriter.WriteInt32(53, b);
        }
        else if (actionError2 == protocol.ActionError.WorldCapacity)
        {
            ProtoBuf.ProtoWriter.WriteInt32(54, b);
        }
        else if (actionError2 == protocol.ActionError.ImageSize)
        {
            ProtoBuf.ProtoWriter.WriteInt32(55, b);
        }
        else if (actionError2 == protocol.ActionError.InvitePermission)
        {
            ProtoBuf.ProtoWriter.WriteInt32(56, b);
        }
        else if (actionError2 == protocol.ActionError.InviteMessagePermission)
        {
            ProtoBuf.ProtoWriter.WriteInt32(57, b);
        }
        else if (actionError2 == protocol.ActionError.InviteRespondPermission)
        {
            ProtoBuf.ProtoWriter.WriteInt32(58, b);
        }
        else if (actionError2 == protocol.ActionError.InviteRequestResponsePermission)
        {
            ProtoBuf.ProtoWriter.WriteInt32(59, b);
        }
        else if (actionError2 == protocol.ActionError.InvitePhotoPermission)
        {
            ProtoBuf.ProtoWriter.WriteInt32(60, b);
        }
        else if (actionError2 == protocol.ActionError.StartUpload)
        {
            ProtoBuf.ProtoWriter.WriteInt32(61, b);
        }
        else if (actionError2 == protocol.ActionError.Upload)
        {
            ProtoBuf.ProtoWriter.WriteInt32(62, b);
        }
        else if (actionError2 == protocol.ActionError.Login)
        {
            ProtoBuf.ProtoWriter.WriteInt32(63, b);
        }
        else if (actionError2 == protocol.ActionError.RestoredMetaVector)
        {
            ProtoBuf.ProtoWriter.WriteInt32(64, b);
        }
        else if (actionError2 == protocol.ActionError.AchievementAwardPermission)
        {
            ProtoBuf.ProtoWriter.WriteInt32(65, b);
        }
        else if (actionError2 == protocol.ActionError.EventReward)
        {
            ProtoBuf.ProtoWriter.WriteInt32(66, b);
        }
        else if (actionError2 == protocol.ActionError.InsufficientFunds)
        {
            ProtoBuf.ProtoWriter.WriteInt32(67, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotPurchasable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(68, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotConsumable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(69, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotGiftable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(70, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotSellable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(71, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotResellable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(72, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotDestroyable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(73, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotTransferable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(74, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotAcquirable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(75, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotOfferable)
        {
            ProtoBuf.ProtoWriter.WriteInt32(76, b);
        }
        else if (actionError2 == protocol.ActionError.InventoryActionNotType)
        {
            ProtoBuf.ProtoWriter.WriteInt32(77, b);
        }
        else if (actionError2 == protocol.ActionError.GroupPostRoleNoMatch)
        {
            ProtoBuf.ProtoWriter.WriteInt32(78, b);
        }
        else if (actionError2 == protocol.ActionError.RestoredMetaRole)
        {
            ProtoBuf.ProtoWriter.WriteInt32(79, b);
        }
        else if (actionError2 == protocol.ActionError.OptionalContent)
        {
            ProtoBuf.ProtoWriter.WriteInt32(80, b);
        }
        else if (actionError2 == protocol.ActionError.MissingContent)
        {
            ProtoBuf.ProtoWriter.WriteInt32(81, b);
        }
        else if (actionError2 == protocol.ActionError.UdonGraphContent)
        {
            ProtoBuf.ProtoWriter.WriteInt32(82, b);
        }
        else if (actionError2 == protocol.ActionError.UdonConstructorContent)
        {
            ProtoBuf.ProtoWriter.WriteInt32(83, b);
        }
        else if (actionError2 == protocol.ActionError.ReportPermission)
        {
            ProtoBuf.ProtoWriter.WriteInt32(84, b);
        }
        else if (actionError2 == protocol.ActionError.ReportPermissionImage)
        {
            ProtoBuf.ProtoWriter.WriteInt32(85, b);
        }
        else
        {
            // Any enum value without a mapping (including an undefined cast integer) throws
            // instead of writing a guessed number.
            ProtoBuf.ProtoWriter.ThrowEnumException(b, actionError2);
        }
        // Extension data captured on read is written after the known fields, which keeps unknown
        // fields on a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a pTeleportFailedEvent. Field 1 is decoded through the same number table that the
    /// writer uses, and every other field is stored as extension data.
    /// </summary>
    private static protocol.pTeleportFailedEvent Read(protocol.pTeleportFailedEvent a, ProtoBuf.ProtoReader b)
    {
        // This is the default until a valid field 1 is seen. It is only copied onto a after a
        // successful decode.
        protocol.ActionError error_code = default(protocol.ActionError);
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pTeleportFailedEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // The value is read as a signed 32-bit varint. Numbers outside the table below,
                // including the gaps at 6, 24 and 50, throw rather than producing an undefined
                // enum value.
                int num2 = b.ReadInt32();
                switch (num2)
                {
                    case 1: error_code = protocol.ActionError.InvalidPortal; break;
                    case 2: error_code = protocol.ActionError.NoEntryAccess; break;
                    case 3: error_code = protocol.ActionError.EntryBanned; break;
                    case 4: error_code = protocol.ActionError.EntryBlocked; break;
                    case 5: error_code = protocol.ActionError.UnknownFailure; break;
                    case 7: error_code = protocol.ActionError.EntryRequirementsUnavailable; break;
                    case 8: error_code = protocol.ActionError.EntryRequirementsAndLocked; break;
                    case 9: error_code = protocol.ActionError.EntryRequirementHiddenAge; break;
                    case 10: error_code = protocol.ActionError.EntryLockEvent; break;
                    case 11: error_code = protocol.ActionError.EntryLockFriends; break;
                    case 12: error_code = protocol.ActionError.EntryLockGroup; break;
                    case 13: error_code = protocol.ActionError.EntryLockInvite; break;
                    case 14: error_code = protocol.ActionError.EntryLockInviteFriends; break;
                    case 15: error_code = protocol.ActionError.EntryLockInvitePlus; break;
                    case 16: error_code = protocol.ActionError.EntryLockPrivateGroup; break;
                    case 17: error_code = protocol.ActionError.EntryLockPublic; break;
                    case 18: error_code = protocol.ActionError.InstanceLockHiddenCreator; break;
                    case 19: error_code = protocol.ActionError.InstanceLockFriends; break;
                    case 20: error_code = protocol.ActionError.InstanceLockGroup; break;
                    case 21: error_code = protocol.ActionError.InstanceLockHidden; break;
                    case 22: error_code = protocol.ActionError.InstanceLockInvite; break;
                    case 23: error_code = protocol.ActionError.InstanceLockInviteFriends; break;
                    case 25: error_code = protocol.ActionError.InstanceLockInvitePlus; break;
                    case 26: error_code = protocol.ActionError.InstanceLockPersistent; break;
                    case 27: error_code = protocol.ActionError.InstanceLockPersistentHidden; break;
                    case 28: error_code = protocol.ActionError.InstanceLockPersistentFriends; break;
                    case 29: error_code = protocol.ActionError.InstanceLockPersistentPlus; break;
                    case 30: error_code = protocol.ActionError.InstanceLockPersistentSelective; break;
                    case 31: error_code = protocol.ActionError.InstanceLockPersistentSelectivePlus; break;
                    case 32: error_code = protocol.ActionError.InstanceLockPersistentSelectiveHidden; break;
                    case 33: error_code = protocol.ActionError.InstanceLockPersistentSelectiveFriends; break;
                    case 34: error_code = protocol.ActionError.InstanceLockPersistentSelectivePlusFriends; break;
                    case 35: error_code = protocol.ActionError.InstanceLockPersistentSelectiveHiddenFriends; break;
                    case 36: error_code = protocol.ActionError.InstanceLockPublicFriends; break;
                    case 37: error_code = protocol.ActionError.InstanceLockPublicPlus; break;
                    case 38: error_code = protocol.ActionError.InstanceLockPublicSelective; break;
                    case 39: error_code = protocol.ActionError.InstanceLockPublicSelectivePlus; break;
                    case 40: error_code = protocol.ActionError.InstanceLockPublicSelectiveFriends; break;
                    case 41: error_code = protocol.ActionError.InstanceLockPublicSelectivePlusFriends; break;
                    case 42: error_code = protocol.ActionError.InstanceUserLimitReached; break;
                    case 43: error_code = protocol.ActionError.InstanceUserLimitReachedQueued; break;
                    case 44: error_code = protocol.ActionError.InstanceUserLimitReachedNotify; break;
                    case 45: error_code = protocol.ActionError.InstanceRejoinFailure; break;
                    case 46: error_code = protocol.ActionError.InstanceRejoinHomeFailure; break;
                    case 47: error_code = protocol.ActionError.InstanceRejoinHomeFailureRetry; break;
                    case 48: error_code = protocol.ActionError.InstanceRejoinHomeSecuredFailure; break;
                    case 49: error_code = protocol.ActionError.InstanceRejoinHomeAuthenticationFailure; break;
                    case 51: error_code = protocol.ActionError.RateLimit; break;
                    case 52: error_code = protocol.ActionError.UseRate; break;
                    case 53: error_code = protocol.ActionError.SpawnRate; break;
                    case 54: error_code = protocol.ActionError.WorldCapacity; break;
                    case 55: error_code = protocol.ActionError.ImageSize; break;
                    case 56: error_code = protocol.ActionError.InvitePermission; break;
                    case 57: error_code = protocol.ActionError.InviteMessagePermission; break;
                    case 58: error_code = protocol.ActionError.InviteRespondPermission; break;
                    case 59: error_code = protocol.ActionError.InviteRequestResponsePermission; break;
                    case 60: error_code = protocol.ActionError.InvitePhotoPermission; break;
                    case 61: error_code = protocol.ActionError.StartUpload; break;
                    case 62: error_code = protocol.ActionError.Upload; break;
                    case 63: error_code = protocol.ActionError.Login; break;
                    case 64: error_code = protocol.ActionError.RestoredMetaVector; break;
                    case 65: error_code = protocol.ActionError.AchievementAwardPermission; break;
                    case 66: error_code = protocol.ActionError.EventReward; break;
                    case 67: error_code = protocol.ActionError.InsufficientFunds; break;
                    case 68: error_code = protocol.ActionError.InventoryActionNotPurchasable; break;
                    case 69: error_code = protocol.ActionError.InventoryActionNotConsumable; break;
                    case 70: error_code = protocol.ActionError.InventoryActionNotGiftable; break;
                    case 71: error_code = protocol.ActionError.InventoryActionNotSellable; break;
                    case 72: error_code = protocol.ActionError.InventoryActionNotResellable; break;
                    case 73: error_code = protocol.ActionError.InventoryActionNotDestroyable; break;
                    case 74: error_code = protocol.ActionError.InventoryActionNotTransferable; break;
                    case 75: error_code = protocol.ActionError.InventoryActionNotAcquirable; break;
                    case 76: error_code = protocol.ActionError.InventoryActionNotOfferable; break;
                    case 77: error_code = protocol.ActionError.InventoryActionNotType; break;
                    case 78: error_code = protocol.ActionError.GroupPostRoleNoMatch; break;
                    case 79: error_code = protocol.ActionError.RestoredMetaRole; break;
                    case 80: error_code = protocol.ActionError.OptionalContent; break;
                    case 81: error_code = protocol.ActionError.MissingContent; break;
                    case 82: error_code = protocol.ActionError.UdonGraphContent; break;
                    case 83: error_code = protocol.ActionError.UdonConstructorContent; break;
                    case 84: error_code = protocol.ActionError.ReportPermission; break;
                    case 85: error_code = protocol.ActionError.ReportPermissionImage; break;
                    default:
                        b.ThrowEnumException(typeof(protocol.ActionError), num2);
                        break;
                }
                // A repeated field 1 overwrites the earlier value, so the last one on the wire
                // wins.
                protocol.ActionError error_code2 = error_code;
                a.error_code = error_code2;
            }
            else
            {
                bool flag2 = a == null;
                if (flag2)
                {
                    a = new protocol.pTeleportFailedEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
        }
        // With no fields at all, the result is a new instance whose error_code is the type's
        // default value.
        bool flag3 = a == null;
        if (flag3)
        {
            a = new protocol.pTeleportFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Writes field 1 (the player position, length-delimited) only when it is present. A null
    /// position produces no bytes for that field, and a reader then leaves player_position
    /// untouched.
    /// </summary>
    private static void Write(protocol.pTeleportSucceededEvent a, ProtoBuf.ProtoWriter b)
    {
        // Exact-type check. Subclasses are rejected for the same reason as in the other writers.
        bool flag = !(a.GetType() == typeof(protocol.pTeleportSucceededEvent));
        if (flag)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pTeleportSucceededEvent), a.GetType());
        }
        protocol.pMapPosition player_position = a.player_position;
        bool flag2 = player_position != null;
        if (flag2)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            // StartSubItem reserves the length prefix, and EndSubItem back-fills it once the
            // nested message is written. Both calls must enclose the nested Write.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player_position, b);
            LorleTix.Write(player_position, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a pTeleportSucceededEvent. Field 1 merges into any existing player_position, and other
    /// fields go to extension data.
    /// </summary>
    private static protocol.pTeleportSucceededEvent Read(protocol.pTeleportSucceededEvent a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pTeleportSucceededEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // The current position is passed through so that repeated or split occurrences of
                // field 1 merge into one object.
                protocol.pMapPosition arg = a.player_position;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                protocol.pMapPosition pMapPosition = LorleTix.Read(arg, b);
                ProtoBuf.ProtoReader.EndSubItem(token, b);
                protocol.pMapPosition pMapPosition2 = pMapPosition;
                // A null nested result leaves the existing position in place.
                bool flag2 = pMapPosition2 != null;
                if (flag2)
                {
                    a.player_position = pMapPosition2;
                }
            }
            else
            {
                bool flag3 = a == null;
                if (flag3)
                {
                    a = new protocol.pTeleportSucceededEvent();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
        }
        // An empty input still returns a non-null, registered instance.
        bool flag4 = a == null;
        if (flag4)
        {
            a = new protocol.pTeleportSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Writes each chunk position as its own field 1 entry, in list order (the non-packed repeated
    /// form). A null list writes nothing. An empty list also writes nothing, so a reader cannot
    /// tell the two apart.
    /// </summary>
    private static void Write(protocol.pUnsubscribeChunksAction a, ProtoBuf.ProtoWriter b)
    {
        bool flag = !(a.GetType() == typeof(protocol.pUnsubscribeChunksAction));
        if (flag)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pUnsubscribeChunksAction), a.GetType());
        }
        List<protocol.pChunkPosition> chunk_positions = a.chunk_positions;
        bool flag2 = chunk_positions != null;
        if (flag2)
        {
            List<protocol.pChunkPosition> list = chunk_positions;
            int i = 0;
            // Entries are written one after another with the same field number. The reader's
            // TryReadFieldHeader loop depends on this layout to collect consecutive entries.
            while (i < list.Count)
            {
                protocol.pChunkPosition pChunkPosition = list[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                // Each element gets its own length-prefixed sub-item. A null element reaches
                // StartSubItem and the nested Write as null.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pChunkPosition, b);
                LorleTix.Write(pChunkPosition, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
                i++;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a pUnsubscribeChunksAction. Consecutive field 1 entries are decoded in one pass, and
    /// any other field is kept as extension data.
    /// </summary>
    private static protocol.pUnsubscribeChunksAction Read(protocol.pUnsubscribeChunksAction a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                bool flag = a == null;
                if (flag)
                {
                    a = new protocol.pUnsubscribeChunksAction();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                // Starts from the existing list if there is one, so entries are appended after
                // those already present.
                List<protocol.pChunkPosition> list = a.chunk_positions;
                bool flag2 = list == null;
                if (flag2)
                {
                    list = new List<protocol.pChunkPosition>();
                }
                // The current field number is captured so that the inner loop only keeps consuming
                // headers with that same number.
                int fieldNumber = b.FieldNumber;
                do
                {
                    List<protocol.pChunkPosition> list2 = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Every entry is read into a fresh object (null is passed in), so list
                    // elements never merge with each other.
                    protocol.pChunkPosition item = LorleTix.Read((protocol.pChunkPosition)null, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    list2.Add(item);
                }
                while (b.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                bool flag3 = a == null;
                if (flag3)
                {
                    a = new protocol.pUnsubscribeChunksAction();
                    ProtoBuf.ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
        }
        // No fields at all still yields a new, registered instance.
        bool flag4 = a == null;
        if (flag4)
        {
            a = new protocol.pUnsubscribeChunksAction();
            ProtoBuf.ProtoReader.NoteObject(a, b);
        }
        return a;
    }
}
